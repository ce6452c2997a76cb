/*
 * Drives the template update: it connects to a server group, lists its servers in an editable
 * order, then runs the update steps through the controller. Connect, PrepareUpdate,
 * ConfigureAdditionalServices, one UpdateServer call per server in list order, and PostUpdate run
 * in sequence. A faulted step stops the rest. CommandRunning is set by BeginCommand and cleared by
 * EndCommand. It gates every command and makes the engine event handlers ignore actions raised
 * outside a command. Those handlers show the current task on the overall status and, while
 * _reportingType is Update, on the row of the server being updated. Changing any connection field
 * clears _connected, so the next Update reconnects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Telemetry.Common;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Update;
using vSphereVirtualSANWizard.Model;
using vSphereVirtualSANWizard.Telemetry;
using vSphereVirtualSANWizard.ViewModel;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;
using Resources = vSphereVirtualSANWizard.Properties.Resources;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Only some properties raise PropertyChanged; Server, UserName, Password and
    /// UseDefaultCredentials change silently and just reset the connection flag.
    /// </summary>
    public class UpdateTemplateViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Constant true, so the EULA handler below accepts on the controller's behalf without
        /// showing any dialog.
        /// </summary>
        private const bool AcceptEulaAtomaticaly = true;

        private readonly UpdateTemplateController _controller;
        private readonly TemplateProgressController _progressController;

        /// <summary>
        /// Tells the engine event handlers whether the per-server phase is running; it is Update
        /// only around the server loop in Update.
        /// </summary>
        private enum ReportingType
        {
            None,
            Update
        }

        public ICommand TestConnectionCommand { get; private set; }
        public IAsyncCommand UpdateCommand { get; private set; }
        public ICommand UpCommand { get; private set; }
        public ICommand DownCommand { get; private set; }

        public bool TestConnectionEnabled
        {
            get { return _testConnectionEnabled; }
            set { _testConnectionEnabled = value; OnPropertyChanged("TestConnectionEnabled"); }
        }
        /// <summary>
        /// The private setter is reached only through BeginCommand and EndCommand; every Can*
        /// predicate requires it to be false.
        /// </summary>
        public bool CommandRunning
        {
            get { return _commandRunning; }
            private set { _commandRunning = value; OnPropertyChanged("CommandRunning"); }
        }

        public IDialogService DialogService { get; set; }
        public IMessageBoxService MessageBoxService { get; set; }

        public StepStatusViewModel UpdateStatus { get; }

        /// <summary>
        /// Each of these four setters clears _connected, so Update reconnects with the new values
        /// instead of reusing an earlier connection.
        /// </summary>
        public string Server
        {
            get { return _server; }
            set { _server = value; _connected = false; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; _connected = false; }
        }

        public SecureString Password
        {
            get { return _password; }
            set { _password = value; _connected = false; }
        }

        public bool UseDefaultCredentials
        {
            get { return _useDefaultCredentials; }
            set { _useDefaultCredentials = value; _connected = false; }
        }

        public string InstallerPath { get; set; }
        public string VCPInstallerPath { get; set; }
        public string _vcpInstallerVersion { get; set; }

        /// <summary>
        /// Filled by Connect from MainWindow.GetVCPVersion; when the text parses as a Version it is
        /// also copied to the controller configuration.
        /// </summary>
        public string VCPInstallerVersion
        {
            get { return _vcpInstallerVersion; }
            set { _vcpInstallerVersion = value; OnPropertyChanged("VCPInstallerVersion"); }
        }

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check; Update raises it
        /// on every exit, including when CanUpdate fails.
        /// </summary>
        public event EventHandler OnUpdateStop = delegate { };

        public string[] PotentialServers { get; set; }

        /// <summary>
        /// Fixed at 100 in the constructor; ProgressValue is fed directly by the progress
        /// controller's ProgressChanged event.
        /// </summary>
        public double ProgressMax { get; private set; }

        private double _progressValue;
        public double ProgressValue {
            get { return _progressValue; }
            set { _progressValue = value; OnPropertyChanged(nameof(ProgressValue)); }
        }

        private ObservableCollection<ServerViewModel> _servers;
        /// <summary>
        /// Null until a connection succeeds and set to null again at the start of every Connect;
        /// its order is the order Update processes servers in.
        /// </summary>
        public ObservableCollection<ServerViewModel> Servers
        {
            get { return _servers; }
            private set
            {
                if (_servers != value)
                {
                    _servers = value;
                    OnPropertyChanged("Servers");
                }
            }
        }

        private int _selectedServerIndex;
        /// <summary>
        /// Index into Servers; CanReorder treats -1 as no selection.
        /// </summary>
        public int SelectedServerIndex
        {
            get { return _selectedServerIndex; }
            set
            {
                if (_selectedServerIndex != value)
                {
                    _selectedServerIndex = value;
                    OnPropertyChanged("SelectedServerIndex");
                }
            }
        }


        private bool _testConnectionEnabled = true;

        private bool _commandRunning;
        private bool _connected;
        private string _server;
        private string _userName;
        private SecureString _password;
        private bool _useDefaultCredentials;
        private ReportingType _reportingType;
        private const string TmyLogName = "WriteTmyLog";

        /// <summary>
        /// Wires each command to its Can* predicate, subscribes to engine, controller and progress
        /// events, then seeds the connection fields from the configuration's InitialServer.
        /// </summary>
        public UpdateTemplateViewModel(UpdateTemplateController controller)
        {
            if (controller == null) { throw new ArgumentNullException(nameof(controller)); }

            TestConnectionCommand = new RelayCommand(TestConnection, CanTestConnection);
            UpdateCommand = new RelayAsyncCommand(Update, CanUpdate);
            UpCommand = new RelayCommand(() => Reorder(-1), () => CanReorder(-1));
            DownCommand = new RelayCommand(() => Reorder(1), () => CanReorder(1));

            UpdateStatus = new StepStatusViewModel();

            _controller = controller;
            _controller.EngineController.ActionCompleted += EngineController_ActionCompleted;
            _controller.EngineController.ActionStarting += EngineController_ActionStarting;
            // A second ActionStarting handler, used only to write telemetry when the action named
            // by TmyLogName starts.
            _controller.EngineController.ActionStarting += EngineController_ActionStarting_ForTelemetryPlugin;
            _controller.EulaAcceptanceRequested += _controller_EulaAcceptanceRequested;
            _controller.RalnezoAdminPasswordRequested += _controller_RalnezoAdminPasswordRequested;

            _progressController = new TemplateProgressController(_controller);

            ProgressMax = 100;
            _progressController.ProgressChanged += _progressController_ProgressChanged;

            // With no initial server, or one without a credential, default credentials are used;
            // the setters run here too, so _connected starts false.
            Server = _controller.Configuration.InitialServer?.Host;
            if (_controller.Configuration.InitialServer?.Credential == null)
            {
                UseDefaultCredentials = true;
            }
            else
            {
                UserName = _controller.Configuration.InitialServer.Credential.UserName;
                Password = _controller.Configuration.InitialServer.Credential.SecurePassword;
            }
        }

        /// <summary>
        /// Writes a "Wizard finished" telemetry event with an empty parameter list when an action
        /// whose name equals TmyLogName starts. It does this only while a command is running.
        /// </summary>
        private void EngineController_ActionStarting_ForTelemetryPlugin(NTree<Action> action)
        {
            if (CommandRunning == false) { return; } // only report to telemetry when template is running
            
            if (TmyLogName.Equals(action.Data.Name))
            {
                var store = TelemetryStore.GetStore();
                var x = new TmyEventData
                {
                    Application = "VDW",
                    Component = EvveVex.SmartDeployment.Telemetry.Common.Clients.Constants.UI_COMPONENT_NAME,
                    Event = new EvveVex.SmartDeployment.Telemetry.Common.Event
                    {
                        EventType = "Wizard finished",
                        Time = DateTime.UtcNow
                    },
                    Params = new TmyEventParam[]
                    {
                    }
                };

                store.Write(x);
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the host, the optional credential and the installer path and version in the
        /// controller configuration before calling the controller. On success it rebuilds Servers
        /// from the configuration's server list. When CanConnect fails it returns without changing
        /// anything. Callers guard against that case through their own Can* checks.
        /// </summary>
        private async Task Connect()
        {
            if (CanConnect() == false)
            {
                return;
            }

            // Cleared before the attempt, so a failure leaves neither a stale connected flag nor a
            // stale server list.
            _connected = false;
            Servers = null;

            StorableConnectionData connectionData = new StorableConnectionData()
            {
                Host = Server
            };

            // With default credentials the Credential stays unset in the stored connection data.
            if (UseDefaultCredentials == false)
            {
                connectionData.Credential = new NetworkCredential(UserName, Password);
            }

            _controller.Configuration.InitialServer = connectionData;

            // A relative path in the setting is resolved against the process's current directory.
            VCPInstallerPath = Path.GetFullPath(Properties.Settings.Default.VCenterPluginInstallerPath);
            _controller.Configuration.VCPInstallerPath = VCPInstallerPath;

            VCPInstallerVersion = MainWindow.GetVCPVersion();
            // An empty version is skipped, and text that fails to parse is skipped without error.
            // In both cases the configuration's version stays untouched.
            if (VCPInstallerVersion != string.Empty)
            {
                if (Version.TryParse(VCPInstallerVersion, out Version installerversion))
                {
                    _controller.Configuration.VCPInstallerVersion = installerversion;
                }
            }

            var result = await _controller.Connect();
            // A faulted result becomes an exception whose message lists the failed actions. Its
            // Data holds a telemetry message under a fixed key. Every step in Update follows the
            // same pattern.
            if (result.IsFaulted)
            {
                Exception exception = new Exception(this.ConstructMessage(result));
                exception.Data["{512E0F45-27F9-43B0-B484-38E23DDF4D73}"] = Resources.TmyLogUpdateMessageConnectionToServerGroupFailed;
                throw exception;
            }

            _connected = true;
            Servers = new ObservableCollection<ServerViewModel>
                (_controller.Configuration.Servers.Select(s => new ServerViewModel(s)));
        }

        /// <summary>
        /// Needs a server plus either default credentials or a user name and a non-empty password.
        /// A null Password makes Password?.Length null, and null &gt; 0 is false.
        /// </summary>
        private bool CanConnect()
        {
            return !string.IsNullOrEmpty(Server)
                && (UseDefaultCredentials || (!string.IsNullOrEmpty(UserName) && Password?.Length > 0));
        }

        /// <summary>
        /// async void so it can back a RelayCommand; failures inside the try are logged, shown on
        /// the status and reported in an error dialog rather than rethrown.
        /// </summary>
        private async void TestConnection()
        {
            if (CanTestConnection() == false) return;

            BeginCommand();
            try
            {
                Log.LogInfo($"Connecting [Server={Server} UserName={UserName}]");
                UpdateStatus.SetStatus(StepStatus.Running, null, true);

                _progressController.Reset();
                // The connection alone counts as the single progress command here.
                _progressController.CommandCount = 1;

                await Connect();

                UpdateStatus.SetStatus(StepStatus.Passed, null, true);
                Log.LogInfo("Connected successfully");
            }
            catch (Exception e)
            {
                Log.LogError($"Connection failed. {e.ToString()}");
                UpdateStatus.SetStatus(StepStatus.Failed, e.Message, true);
                ShowError(e.Message, Resources.TestConnection);
            }
            finally
            {
                // Runs even after a failure, so buttons are re-enabled either way.
                EndCommand();
            }
        }

        /// <summary>
        /// Also requires the controller to still allow editing the initial server.
        /// </summary>
        private bool CanTestConnection()
        {
            return CanConnect()
                && CommandRunning == false
                && _controller.CanEditInitialServer();
        }

        /// <summary>
        /// Runs the update steps in a fixed order; the first faulted step throws and the rest are
        /// skipped. The catch logs the failure, writes an "Update stopped" telemetry event with the
        /// exception data and marks the overall status failed. The finally block always ends the
        /// command and raises OnUpdateStop.
        /// </summary>
        private async Task Update()
        {
            if (CanUpdate() == false)
            {
                // Raised even when nothing runs, so listeners are still told the update has
                // stopped.
                OnUpdateStop(this, null);
                return;
            }

            BeginCommand();
            try
            {
                Log.LogInfo($"Updating [Server Group={_controller.Configuration.ServerGroupAlias}]");
                UpdateStatus.SetStatus(StepStatus.Running, null, true);

                // Reconnects only if no connection succeeded yet or a connection field changed
                // since.
                if (_connected == false)
                {
                    _progressController.Reset();
                    _progressController.CommandCount = 1;

                    await Connect();
                }

                // When Connect just ran, VCPInstallerPath holds the settings path it resolved.
                _controller.Configuration.InstallerPath = InstallerPath;
                _controller.Configuration.VCPInstallerPath = VCPInstallerPath;

                // Reset and prepare progress controller for the update process.
                _progressController.Reset();
                // Prepare, additional services and post-update count as three commands, plus one
                // per server; for example, four servers give seven.
                _progressController.CommandCount = 3 + Servers.Count;

                // Preapre deployment.
                var result = await _controller.PrepareUpdate();
                if (result.IsFaulted)
                {
                    Exception exception = new Exception(this.ConstructMessage(result));
                    exception.Data["{512E0F45-27F9-43B0-B484-38E23DDF4D73}"] = Resources.TmyLogUpdateMessageFailedToPrepareInstallation;
                    throw exception;
                }

                try
                {
                    // Gathers the results of every action named CheckSMMCompatibility. A Warning
                    // among them shows a warning dialog but does not stop the update. Any
                    // exception in this check is only logged.
                    var SSMResult = result.Actions.Where(e => e.Name == "CheckSMMCompatibility").Select(a => a.Result);
                    if (SSMResult.Contains(OperationActionResult.Warning))
                    {
                        ShowWarning(Resources.SystemManagedMirroringMappingNotEnabled, "System Managed Mirroring Enabled is required");
                    }
                }
                catch (Exception ex)
                {
                    Log.LogError("An exception occured in receiving System Managed Mirroring Enabled.");
                }

                result = await _controller.ConfigureAdditionalServices();
                if (result.IsFaulted)
                {
                    Exception exception = new Exception(this.ConstructMessage(result));
                    exception.Data["{512E0F45-27F9-43B0-B484-38E23DDF4D73}"] = Resources.TmyLogUpdateMessageFailedToConfigureAdditionalServices;
                    throw exception;
                }

                // From here the engine handlers also route the current task to the row of the
                // server being updated.
                _reportingType = ReportingType.Update;
                // Update servers.
                foreach (var servInfo in Servers.Select((serverViewModel, idx) => new { serverViewModel, idx }))
                {
                    // If we are in wizard mode (the one you see when you run the OVA), instruct the end user to reboot the server manually
                    if (OblaVio.App.IsWizardMode)
                    {
                        // Asks the controller, per server and before its update, whether it was
                        // rebooted; only servers that were not trigger the message.
                        var serverHasBeenRebooted = _controller.IsServerRebooted(servInfo.serverViewModel.Server);

                        if (!serverHasBeenRebooted)
                        {
                            // there's no programmatic way to achieve this, best to let the user know to do it manually
                            ShowMessage(Resources.ServerUpdateHint, String.Format(Resources.ServerUpdate, servInfo.serverViewModel.Name));
                        }
                    }

                    try
                    {
                        servInfo.serverViewModel.SetStatus(StepStatus.Running);

                        result = await _controller.UpdateServer(servInfo.serverViewModel.Server);
                        if (result.IsFaulted)
                        {
                            Exception exception = new Exception(this.ConstructMessage(result));
                            exception.Data["{512E0F45-27F9-43B0-B484-38E23DDF4D73}"] = string.Format(Resources.TmyLogUpdateMessageFormatFailedToUpdateServer, servInfo.idx);
                            throw exception;
                        }

                        servInfo.serverViewModel.SetStatus(StepStatus.Passed);
                    }
                    catch (Exception e)
                    {
                        // Marks the failing row and rethrows, so later servers are not attempted
                        // and their rows keep their earlier status.
                        servInfo.serverViewModel.SetStatus(StepStatus.Failed, e.Message);
                        throw;
                    }
                }

                // Reset before post-update so its actions show only on the overall status.
                _reportingType = ReportingType.None;
                // Post update.
                result = await _controller.PostUpdate();
                if (result.IsFaulted)
                {
                    Exception exception = new Exception(this.ConstructMessage(result));
                    exception.Data["{512E0F45-27F9-43B0-B484-38E23DDF4D73}"] = Resources.TmyLogUpdateMessagePostUpdateStepFailed;
                    throw exception;
                }

                UpdateStatus.SetStatus(StepStatus.Passed, null, true);
                Log.LogInfo("Updated successfully");
            }
            catch (Exception e)
            {
                Log.LogError($"Update failed. {e.ToString()}");

                // send telemetry data
                var store = TelemetryStore.GetStore();

                var x = new TmyEventData
                {
                    Application = "VDW",
                    Component = EvveVex.SmartDeployment.Telemetry.Common.Clients.Constants.UI_COMPONENT_NAME,
                    Event = new EvveVex.SmartDeployment.Telemetry.Common.Event
                    {
                        EventType = "Update stopped",
                        Time = DateTime.UtcNow
                    },
                    Params = new TmyEventParam[]
                    {
                        new TmyEventParam
                        {
                            Name = "Exception",
                            Value = DeploymentProgressWindow.GetExceptionData(e)
                        }
                    }
                };

                store.Write(x);

                // The error dialog appears only in wizard mode; otherwise the failure is reported
                // only through status, log and telemetry.
                UpdateStatus.SetStatus(StepStatus.Failed, e.Message, true);
                if (OblaVio.App.IsWizardMode)
                {
                    ShowError(e.Message, Resources.Update);
                }
            }
            finally
            {
                // Needed again because an exception in the server loop skips the earlier reset.
                _reportingType = ReportingType.None;
                EndCommand();
                OnUpdateStop(this, null);
            }
        }

        /// <summary>
        /// Unlike CanTestConnection, this requires that the template is not yet completed instead
        /// of an editable initial server.
        /// </summary>
        private bool CanUpdate()
        {
            return CanConnect()
                && CommandRunning == false
                && _controller.TemplateCompleted == false;
        }

        /// <summary>
        /// Swaps the selected item with its neighbour in both the configuration's server list and
        /// Servers, keeping the two in step. The selection then moves with the item. For example,
        /// index 2 with offset -1 swaps items 1 and 2 and selects 1.
        /// </summary>
        private void Reorder(int offset)
        {
            if (CanReorder(offset) == false) { return; }

            var idx = SelectedServerIndex;
            // The cast throws InvalidCastException if the configuration's list does not implement
            // IList.
            ReorderList((IList)_controller.Configuration.Servers, idx, offset);
            ReorderList(Servers, idx, offset);
            SelectedServerIndex = idx + offset;
        }

        private bool CanReorder(int offset)
        {
            var idx = SelectedServerIndex;
            var cnt = Servers?.Count;
            // When Servers is null, cnt is null and the comparison with it is false, so nothing
            // moves before a connection. For example, index 0 with offset -1 fails the lower
            // bound.
            var isInRange = idx != -1 && idx + offset >= 0 && idx + offset < cnt;

            return isInRange
                && CommandRunning == false
                && _controller.CanEditUpdateOrder();
        }

        private static void ReorderList(IList list, int index, int offset)
        {
            // A target outside the list leaves it unchanged; the source index itself is not
            // checked here.
            if (index + offset < 0 || index + offset >= list.Count) { return; }

            var swap = list[index + offset];
            list[index + offset] = list[index];
            list[index] = swap;
        }

        private void BeginCommand()
        {
            CommandRunning = true;
        }

        private void EndCommand()
        {
            CommandRunning = false;
            // Makes WPF re-evaluate CanExecute so bound buttons reflect the cleared flag.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Builds one line per action whose result is Error. It uses the details text when present
        /// and of the default details type, and the result name otherwise. Trailing periods are
        /// trimmed and exactly one is added. For example, caption "Copy" with details "Disk full.."
        /// gives "Copy: Disk full.".
        /// </summary>
        private string ConstructMessage(StepRunResult result)
        {
            IEnumerable<string> errorMessages = result.Actions
                .Where(a => a.Result == OperationActionResult.Error)
                .Select(a =>
                {
                    string details = !string.IsNullOrEmpty(a.Details?.Text)
                        && a.Details.Type == default(ActionDetailsType) ? a.Details.Text : a.Result.ToString();

                    return a.Caption + ": " + details.TrimEnd('.') + ".";
                });

            string message = "Step execution failure.\n" + string.Join("\n", errorMessages);
            return message;
        }

        /// <summary>
        /// The three helpers differ only in icon: Asterisk, Hand and Warning give information,
        /// error and warning images.
        /// </summary>
        private MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
        {
            return MessageBoxService.Show(message, caption, button, MessageBoxImage.Asterisk);
        }

        private MessageBoxResult ShowError(string message, string caption)
        {
            return MessageBoxService.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        private MessageBoxResult ShowWarning(string message, string caption)
        {
            return MessageBoxService.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        [SuppressMessage("Style", "IDE0019:Use pattern matching", Justification = "<Pending>")]
        private void EngineController_ActionStarting(NTree<Action> action)
        {
            if (CommandRunning == false) { return; }

            var opAction = action.Data as OperationAction;
            if (opAction == null) { return; }

            UpdateStatus.SetCurrentTask(opAction);
            if (_reportingType == ReportingType.Update)
            {
                // Matching is by reference to the configuration's CurrentServer; First throws if
                // no row holds that exact object.
                var serverViewModel = Servers.First(s => ReferenceEquals(s.Server, _controller.Configuration.CurrentServer));
                serverViewModel.SetCurrentTask(opAction);
            }
        }

        [SuppressMessage("Style", "IDE0019:Use pattern matching", Justification = "<Pending>")]
        private void EngineController_ActionCompleted(NTree<Action> action, OperationActionResult result)
        {
            // Mirrors ActionStarting, clearing the shown task on the overall status and, during
            // the server loop, on the current server's row.
            if (CommandRunning == false) { return; }

            var opAction = action.Data as OperationAction;
            if (opAction == null) { return; }

            UpdateStatus.CurrentTask = null;
            if (_reportingType == ReportingType.Update)
            {
                var serverViewModel = Servers.First(s => ReferenceEquals(s.Server, _controller.Configuration.CurrentServer));
                serverViewModel.UpdateStatus.CurrentTask = null;
            }
        }

        private void _progressController_ProgressChanged(double commandProgress)
        {
            // ProgressMax stays 100, so this value is read on that scale.
            ProgressValue = commandProgress;
        }

        private void _controller_EulaAcceptanceRequested()
        {
            // Because AcceptEulaAtomaticaly is true, the EULA is marked accepted whenever the
            // controller allows editing it, with no user input.
            if (_controller.CanEditEulaAcceptance() == false) { return; }

            bool? dialogResult = null;

            if (AcceptEulaAtomaticaly)
            {
                dialogResult = true;
            }

            if (dialogResult == true)
            {
                _controller.Configuration.EulaAccepted = true;
            }
        }

        private void _controller_RalnezoAdminPasswordRequested()
        {
            // In wizard mode a dialog edits a copy of the settings, and they are saved back only
            // when the dialog returns true. Otherwise the password comes from the unattended
            // update parameters and the skip flag stays as is.
            if (_controller.CanEditRalnezoAdminPassword() == false) { return; }

            // RalnezoAdminPassword dialog box.
            RalnezoAdminConfiguration ralnezoAdminConfiguration = new RalnezoAdminConfiguration()
            {
                RalnezoAdminPassword = _controller.Configuration.RalnezoAdminPassword,
                SkipRalnezoAdminConfiguration = _controller.Configuration.SkipRalnezoAdminConfiguration,
                CanSkipRalnezoAdminConfiguration = _controller.Configuration.CanSkipRalnezoAdminConfiguration
            };

            if (OblaVio.App.IsWizardMode == true)
            {
                RalnezoAdminConfigurationViewModel dcsadminConfigurationViewModel = new RalnezoAdminConfigurationViewModel(ralnezoAdminConfiguration);
                bool? dialogResult = DialogService.ShowDialog(dcsadminConfigurationViewModel);
                bool result = true;
                // If user did not cancel, save data into controller configuration.
                if (dialogResult == result)
                {
                    _controller.Configuration.SkipRalnezoAdminConfiguration = ralnezoAdminConfiguration.SkipRalnezoAdminConfiguration;
                    _controller.Configuration.RalnezoAdminPassword = ralnezoAdminConfiguration.RalnezoAdminPassword;
                }
            }
            else
            {
                // The cast throws InvalidCastException if the wizard's command parameters are not
                // an UnattendedUpdate.
                var op = (UnattendedUpdate)Wizard.GetInstance().CommandParameters;
                _controller.Configuration.RalnezoAdminPassword = op.RalnezoAdminPassword.ToUnsecureString();
            }

        }
    }
}
