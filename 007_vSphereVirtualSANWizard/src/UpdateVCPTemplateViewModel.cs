/*
 * Drives updating vCenter Plugin nodes from a WPF view, backed by a VCPUpdateTemplateController.
 * Test connection and Update both run Connect. Connect writes the host and credentials into the
 * controller's configuration and fills Servers from the node mapping the controller returns.
 * Update then runs the controller's PreUpdate and Update steps. While a command runs, engine
 * action events are routed to the overall UpdateStatus and to the matching node's view model
 * through the parent action's tag. Changing any connection field clears the connected flag, which
 * makes the next Update reconnect first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;
using vSphereVirtualSANWizard.Properties;
using vSphereVirtualSANWizard.ViewModel;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace vSphereVirtualSANWizard
{
    public class UpdateVCPTemplateViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Because this is true, the EULA dialog branch is never taken.
        /// </summary>
        private const bool AcceptEulaAutomaticaly = true;
        private readonly VCPUpdateTemplateController _controller;
        private readonly TemplateProgressController _progressController;
        private bool _testConnectionEnabled = true;
        private UpdateVCPServerViewModel[] _servers;
        private bool _commandRunning;
        private bool _connected;
        private string _server;
        private string _userName;
        private SecureString _password;
        private bool _useDefaultCredentials;
        private double _progressValue;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler OnUpdateStop = delegate { };

        /// <summary>
        /// Setters here raise no change notification; they only clear _connected so Update
        /// reconnects with the new values.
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
        public string _installerVersion { get; set; }
        public string[] PotentialServers { get; set; }

        /// <summary>
        /// Skips the notification when the same array reference is assigned. Connect assigns null
        /// and then a new array, so it notifies twice.
        /// </summary>
        public UpdateVCPServerViewModel[] Servers
        {
            get => _servers;
            private set
            {

                if (_servers == value)
                {
                    return;
                }

                _servers = value;
                OnPropertyChanged(nameof(Servers));
            }
        }

        public bool TestConnectionEnabled
        {
            get { return _testConnectionEnabled; }
            set
            {
                _testConnectionEnabled = value;
                OnPropertyChanged(nameof(TestConnectionEnabled));
            }
        }

        public string InstallerVersion
        {
            get { return _installerVersion; }
            set
            {
                _installerVersion = value;
                OnPropertyChanged(nameof(InstallerVersion));
            }
        }

        public ICommand TestConnectionCommand { get; private set; }
        public IAsyncCommand UpdateCommand { get; private set; }
        public bool CommandRunning
        {
            get { return _commandRunning; }
            private set
            {
                _commandRunning = value;
                OnPropertyChanged(nameof(CommandRunning));
            }
        }

        public IDialogService DialogService { get; set; }
        public IMessageBoxService MessageBoxService { get; set; }

        public StepStatusViewModel UpdateStatus { get; }

        public double ProgressMax { get; private set; }

        public double ProgressValue
        {
            get => _progressValue;
            set
            {
                _progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        /// <summary>
        /// Assigning through the connection property setters also clears _connected. With no saved
        /// credential, default credentials are used and UserName and Password stay null.
        /// </summary>
        public UpdateVCPTemplateViewModel(VCPUpdateTemplateController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException(nameof(controller));
            }

            TestConnectionCommand = new RelayCommand(TestConnection, CanTestConnection);
            UpdateCommand = new RelayAsyncCommand(Update, CanUpdate);
            UpdateStatus = new StepStatusViewModel();

            _controller = controller;
            _controller.EngineController.ActionCompleted += EngineController_ActionCompleted;
            _controller.EngineController.ActionStarting += EngineController_ActionStarting;
            _controller.EulaAcceptanceRequested += _controller_EulaAcceptanceRequested;
            _progressController = new TemplateProgressController(_controller);
            // Fixed once and never notified, so bindings read it when they first attach.
            ProgressMax = 100;
            _progressController.ProgressChanged += _progressController_ProgressChanged;

            Server = _controller.Configuration.NodeConnection?.Host;

            if (_controller.Configuration.NodeConnection?.Credential == null)
            {
                UseDefaultCredentials = true;
            }
            else
            {
                UserName = _controller.Configuration.NodeConnection.Credential.UserName;
                Password = _controller.Configuration.NodeConnection.Credential.SecurePassword;
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns silently when the inputs are incomplete; callers check this first. The connected
        /// flag and server list are cleared before the attempt, so a failure leaves no stale nodes
        /// shown.
        /// </summary>
        private async Task Connect()
        {
            if (!CanConnect())
            {
                return;
            }

            _connected = false;
            Servers = null;
            var connectionData = new StorableConnectionData
            {
                Host = Server
            };
            if (!UseDefaultCredentials)
            {
                connectionData.Credential = new System.Net.NetworkCredential(UserName, Password);
            }
            _controller.Configuration.NodeConnection = connectionData;
            //////////// Fetch Installer Version ////////////////
            InstallerVersion = MainWindow.GetVCPVersion();
            if (InstallerVersion != string.Empty)
            {
                Version installerversion;
                if(Version.TryParse(InstallerVersion, out installerversion))
                    _controller.Configuration.InstallerVersion = installerversion;
            }
            StepRunResult result = await _controller.Connect();
            // A faulted connect is turned into an exception carrying the failed actions' text, and
            // the caller's catch reports it.
            if (result.IsFaulted)
            {
                var exception = new Exception(ConstructMessage(result));

                throw exception;
            }

            _connected = true;

            // Builds one row per mapped node from its hostname and plugin version. A null mapping
            // makes Select throw, which ends in the caller's catch.
            Servers = _controller.Configuration.UpdateVCPServersMapping.Select(n => new UpdateVCPServerViewModel(n.Hostname, n.VCPVersion)).ToArray();
        }

        private bool CanConnect()
        {
            // A null or empty password fails the check, because the null-propagated length does
            // not compare greater than zero.
            return !string.IsNullOrEmpty(Server) && (UseDefaultCredentials || (!string.IsNullOrEmpty(UserName) && Password?.Length > 0));
        }

        /// <summary>
        /// Async void, so every exception is caught here; the finally block always clears
        /// CommandRunning.
        /// </summary>
        private async void TestConnection()
        {
            if (!CanTestConnection())
            {
                return;
            }

            BeginCommand();

            try
            {
                Log.LogInfo($"Connecting [Server={Server} UserName={UserName}]");
                UpdateStatus.SetStatus(StepStatus.Running);
                _progressController.Reset();
                _progressController.CommandCount = 1;
                // Clearing the mapping makes GetActionProvider return null, so connect actions
                // don't update per-node rows.
                _controller.Configuration.UpdateVCPServersMapping = null;
                await Connect();
                UpdateStatus.SetStatus(StepStatus.Passed);
                Log.LogInfo("Connected successfully");
            }
            catch (Exception e)
            {
                Log.LogError($"Connection failed. {e}");
                UpdateStatus.SetStatus(StepStatus.Failed, e.Message);
                ShowError(e.Message, Resources.TestConnection);
            }
            finally
            {
                EndCommand();
            }
        }

        private bool CanTestConnection()
        {
            return CanConnect() && !CommandRunning;
        }

        /// <summary>
        /// OnUpdateStop is raised on every exit, including the early return when the update isn't
        /// allowed.
        /// </summary>
        private async Task Update()
        {
            if (!CanUpdate())
            {
                OnUpdateStop(this, null);
                return;
            }

            BeginCommand();
            try
            {
                Log.LogInfo($"Updating [vCenter Plugin Nodes={(_controller.Configuration.UpdateVCPServersMapping == null ? "" : string.Join(", ", _controller.Configuration.UpdateVCPServersMapping.Select(x => x.Hostname).ToArray()))}]");
                UpdateStatus.SetStatus(StepStatus.Running);
                // Reconnects only if a connection field changed or no connect has succeeded yet.
                if (!_connected)
                {
                    _progressController.Reset();
                    _progressController.CommandCount = 1;
                    await Connect();
                }
                if (!OblaVio.App.IsWizardMode)
                {
                    Log.LogInfo($"Updating [vCenter Plugin Nodes={(_controller.Configuration.UpdateVCPServersMapping == null ? "" : string.Join(", ", _controller.Configuration.UpdateVCPServersMapping.Select(x => x.Hostname).ToArray()))}]");
                }
                _controller.Configuration.InstallerPath = InstallerPath;
                // Progress is reset for two commands, PreUpdate and Update.
                _progressController.Reset();
                _progressController.CommandCount = 2;
                StepRunResult result = await _controller.PreUpdate();

                if (result.IsFaulted)
                {
                    var exception = new Exception(ConstructMessage(result));
                    throw exception;
                }

                result = await _controller.Update();
                if (result.IsFaulted)
                {
                    var exception = new Exception(ConstructMessage(result));
                    // Finds the first failed action and the step/action pair holding that same
                    // object, so the failure can be shown on its node. If no pair matches, First
                    // throws, and the catch reports that exception instead.
                    var action = result.Actions.First(a => a.Result == OperationActionResult.Failed);
                    Tuple<NTree<Step>, NTree<Action>> stepAction = _controller.EngineController.Template.StepActionMap.First(t => t.Item2.Data is OperationAction && t.Item2.Data == action);
                    var provider = GetActionProvider(stepAction.Item2);
                    if (!string.IsNullOrEmpty(provider))
                    {
                        var server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                        server?.SetStatus(StepStatus.Failed, exception.Message);
                    }
                    throw exception;
                }
                UpdateStatus.SetStatus(StepStatus.Passed, null, false);
                Log.LogInfo("vCenter Plugin updated successfully");
            }
            catch (Exception e)
            {
                Log.LogError($"vCenter Plugin update failed. {e}");
                UpdateStatus.SetStatus(StepStatus.Failed, e.Message);
                // Outside wizard mode a failure is only logged and shown in UpdateStatus, with no
                // message box.
                if (OblaVio.App.IsWizardMode)
                {
                    ShowError(e.Message, Resources.Update);
                }
            }
            finally
            {
                // EndCommand runs before OnUpdateStop, so listeners see CommandRunning false.
                EndCommand();
                OnUpdateStop(this, null);
            }
        }

        private bool CanUpdate()
        {
            // A completed template blocks any further update runs.
            return CanConnect() && !CommandRunning && !_controller.TemplateCompleted;
        }

        private void BeginCommand()
        {
            CommandRunning = true;
        }

        /// <summary>
        /// Forces WPF to re-query CanExecute, because changing CommandRunning doesn't tell the
        /// commands to refresh on its own.
        /// </summary>
        private void EndCommand()
        {
            CommandRunning = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Lists each failed action as "Caption: text." The details text is used only when it is
        /// plain and non-empty; otherwise the result name is used. For example, caption "Copy" with
        /// plain details "Access denied." gives "Copy: Access denied.", and the trailing dot is
        /// trimmed before one is added. Empty or non-plain details give "Copy: Failed.".
        /// </summary>
        private string ConstructMessage(StepRunResult result)
        {
            IEnumerable<string> messages =
                from a in result.Actions
                where a.Result == OperationActionResult.Failed
                select $"{a.Caption}: {(string.IsNullOrEmpty(a.Details?.Text) || a.Details.Type != ActionDetailsType.Plain ? a.Result.ToString() : a.Details.Text).TrimEnd('.')}.";
            string message = "Step execution failure.\n" + string.Join("\n", messages);

            return message;
        }

        private MessageBoxResult ShowError(string message, string caption)
        {
            return MessageBoxService.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Stop);
        }

        /// <summary>
        /// Events outside a running command, or for non-operation actions, are ignored. The task is
        /// shown on the overall status and on the node whose hostname matches the provider,
        /// ignoring case.
        /// </summary>
        private void EngineController_ActionStarting(NTree<Action> action)
        {
            if (!CommandRunning)
            {
                return;
            }

            if (!(action.Data is OperationAction oa))
            {
                return;
            }

            UpdateStatus.SetCurrentTask(oa);

            var provider = GetActionProvider(action);

            if (!string.IsNullOrEmpty(provider))
            {
                UpdateVCPServerViewModel server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                if (server != null)
                {
                    server.SetCurrentTask(oa);
                    server.SetStatus(StepStatus.Running, null, false);
                }
            }
        }

        /// <summary>
        /// On completion the per-node status is set from the action's result with the action's
        /// details; the last argument is false only when the action was cancelled.
        /// </summary>
        private void EngineController_ActionCompleted(NTree<Action> action, OperationActionResult result)
        {
            if (!CommandRunning)
            {
                return;
            }

            if (!(action.Data is OperationAction oa))
            {
                return;
            }

            UpdateStatus.CurrentTask = null;

            var provider = GetActionProvider(action);

            if (!string.IsNullOrEmpty(provider))
            {
                UpdateVCPServerViewModel server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                ActionDetails details = (action.Data as OperationAction)?.Details;

                // Failed and Cancelled both show as Failed, and any other result shows as Passed.
                StepStatus status = result == OperationActionResult.Failed || result == OperationActionResult.Cancelled ? StepStatus.Failed : StepStatus.Passed;
                server?.SetStatus(status, details, !(action.Data is OperationAction ba && ba.Result == OperationActionResult.Cancelled));
            }
        }

        /// <summary>
        /// Takes the tag from the parent action and returns the mapped hostname equal to it with
        /// case-sensitive matching, or null. For example, a tag "esx01" with mapping hosts
        /// ["esx01","esx02"] returns "esx01", while "ESX01" returns null.
        /// </summary>
        private string GetActionProvider(NTree<Action> action)
        {
            string tag = action.Parent?.Data?.Tag;
            if (!string.IsNullOrEmpty(tag))
            {
                // Null if the node mapping is null, which is the case while a connect is in
                // progress after TestConnection cleared it.
                var hostNames = _controller.Configuration.UpdateVCPServersMapping?.Select(x => x.Hostname).ToArray();
                if (hostNames != null)
                {
                    string provider = hostNames.FirstOrDefault(t => t.Equals(tag));
                    return provider;
                }
                else return null;
            }
            return null;
        }

        /// <summary>
        /// Leaves the EULA flag untouched when the controller does not allow it to be edited.
        /// </summary>
        private void _controller_EulaAcceptanceRequested()
        {
            if (!_controller.CanEditEulaAcceptance()) return;
            var accepted = AcceptEulaAutomaticaly ? true : DialogService.ShowDialog(null, Resources.EulaTitle, Resources.Eula);
            _controller.Configuration.EulaAccepted = accepted == true;
        }

        /// <summary>
        /// Forwards the progress controller's value as is, on the 0 to ProgressMax scale the view
        /// binds to.
        /// </summary>
        private void _progressController_ProgressChanged(double commandProgress)
        {
            ProgressValue = commandProgress;
        }
    }
}
