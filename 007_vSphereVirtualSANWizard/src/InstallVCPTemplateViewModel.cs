/*
 * Drives a WPF screen that connects to a server with either default or typed credentials and then
 * runs a plugin installation through the injected controller. Setting any connection field clears
 * the connected flag, so an edit made after a test connection makes Install connect again first.
 * TestConnection and Install both wrap their work in BeginCommand and EndCommand. While
 * CommandRunning is true, engine action events update the overall InstallStatus and the server row
 * whose host name matches the parent step's tag. Install runs PreInstall and then Install on the
 * controller, and turns each faulted result into an exception whose text comes from
 * ConstructMessage.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;
using OblaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using vSphereVirtualSANWizard.ViewModel;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Represents the vCenter plugin installation model.
    /// </summary>
    public class InstallVCPTemplateViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Constants & Fields

        private const bool AcceptEulaAutomaticaly = true;

        /// <summary>
        /// Owns the configuration, engine and EULA state; the constructor subscribes to its events,
        /// and every step runs through it.
        /// </summary>
        private readonly VCPTemplateController _controller;
        private readonly TemplateProgressController _progressController;
        private bool _testConnectionEnabled = true;

        /// <summary>
        /// Rows rebuilt by Connect from Configuration.InstallVCPServers; set to null while a
        /// connection is in progress.
        /// </summary>
        private InstallVCPServerViewModel[] _servers;

        /// <summary>
        /// Gates both engine event handlers, so actions that run outside TestConnection or Install
        /// leave the status views untouched.
        /// </summary>
        private bool _commandRunning;
        /// <summary>
        /// Set to true only at the end of a successful Connect; Install skips reconnecting while it
        /// stays true.
        /// </summary>
        private bool _connected;
        private string _server;
        private string _userName;
        private SecureString _password;
        private bool _useDefaultCredentials;
        private double _progressValue;
        #endregion

        #region Properties

        /// <summary>Gets or sets custom dialog service instance.</summary>
        public IDialogService DialogService { get; set; }

        /// <summary>Gets or sets MessageBox service instance.</summary>
        public IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// None of the four connection properties raises PropertyChanged; every assignment, even of
        /// the same value, clears _connected.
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
        /// Gets a value indicating if the command is running.
        /// </summary>
        public bool CommandRunning
        {
            get => _commandRunning;
            private set
            {
                _commandRunning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the available vCS servers.
        /// </summary>
        public InstallVCPServerViewModel[] Servers
        {
            get => _servers;
            private set
            {
                // Only a new array reference raises PropertyChanged, so Connect's reset to null
                // followed by a fresh array refreshes bindings twice.
                if (_servers != value)
                {
                    _servers = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool TestConnectionEnabled
        {
            get => _testConnectionEnabled;
            set
            {
                _testConnectionEnabled = value;
                OnPropertyChanged();
            }
        }

        public string InstallerVersion
        {
            get => _installerVersion;
            set
            {
                _installerVersion = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the TestConnection command.
        /// </summary>
        public ICommand TestConnectionCommand { get; private set; }

        /// <summary>
        /// Gets the Install command.
        /// </summary>
        public IAsyncCommand InstallCommand { get; private set; }

        /// <summary>
        /// Gets the installation status.
        /// </summary>
        public StepStatusViewModel InstallStatus { get; }

        /// <summary>
        /// Gets the progress max value.
        /// </summary>
        public double ProgressMax { get; private set; }

        /// <summary>
        /// Gets the progress current value.
        /// </summary>
        public double ProgressValue
        {
            get => _progressValue;
            set
            {
                _progressValue = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Events
        /// <summary>Occurs when property value changes.</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Starts with an empty handler so Install can invoke it with no subscriber and without a
        /// null check.
        /// </summary>
        public event EventHandler OnUpdateStop = (a, b) => { };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new InstallVCPTemplateViewModel instance.
        /// </summary>
        /// <param name="controller">The vCenter plugin template controller.</param>
        public InstallVCPTemplateViewModel(VCPTemplateController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException(nameof(controller));
            }

            // Each command gets a CanExecute delegate; EndCommand forces WPF to requery those
            // delegates when a run finishes.
            this.TestConnectionCommand = new RelayCommand(this.TestConnection, this.CanTestConnection);
            this.InstallCommand = new RelayAsyncCommand(this.Install, this.CanInstall);
            this.InstallStatus = new StepStatusViewModel();

            _controller = controller;
            // Engine events drive the per-action status updates, filtered by CommandRunning in the
            // handlers.
            _controller.EngineController.ActionCompleted += this.EngineController_ActionCompleted;
            _controller.EngineController.ActionStarting += this.EngineController_ActionStarting;

            _controller.EulaAcceptanceRequested += this._controller_EulaAcceptanceRequested;

            // Progress is reported on a fixed 0–ProgressMax scale; Reset and CommandCount are set
            // again before each connect or install phase.
            _progressController = new TemplateProgressController(_controller);
            ProgressMax = 100;
            _progressController.ProgressChanged += this._progressController_ProgressChanged;

            // Prefills the form from the stored connection; with no stored connection Server is
            // null and default credentials are chosen.
            this.Server = _controller.Configuration.NodeConnection?.Host;
            // A stored connection without a credential is the same state Connect writes when
            // default credentials are used, so it maps back to UseDefaultCredentials.
            if (_controller.Configuration.NodeConnection?.Credential == null)
            {
                this.UseDefaultCredentials = true;
            }
            else
            {
                this.UserName = _controller.Configuration.NodeConnection.Credential.UserName;
                this.Password = _controller.Configuration.NodeConnection.Credential.SecurePassword;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the form's connection data in the configuration, asks the controller to connect,
        /// and on success rebuilds the server rows and reads the installer version. Faults surface
        /// as exceptions for the caller to report.
        /// </summary>
        private async Task Connect()
        {
            // Returns quietly when the inputs are incomplete; both callers check this condition
            // first through their Can methods.
            if (!this.CanConnect())
            {
                return;
            }

            _connected = false;
            this.Servers = null;

            StorableConnectionData connectionData = new StorableConnectionData
            {
                Host = this.Server
            };
            // The credential is attached only for typed credentials; with default credentials it
            // stays null.
            if (!this.UseDefaultCredentials)
            {
                connectionData.Credential = new  NetworkCredential(this.UserName, this.Password);
            }

            // Written before connecting, so the controller uses these values and they are
            // prefilled next time.
            _controller.Configuration.NodeConnection = connectionData;
            StepRunResult result = await _controller.Connect();

            if (result.IsFaulted)
            {
                Exception ex = new Exception(this.ConstructMessage(result));
                throw ex;
            }

            _connected = true;
            // Each host name in the configuration becomes a row that the engine handlers later
            // match by HostName.
            this.Servers = _controller.Configuration.InstallVCPServers
                .Select(n => new InstallVCPServerViewModel(n))
                .ToArray();
            InstallerVersion = MainWindow.GetVCPVersion();
            if (App.IsWizardMode && _controller.Configuration.AlreadyInstalledVCPServers.Count() > 0)
            { 
                // For hosts a and b this yields "'a', 'b'", which is inserted into the detection
                // message.
                string alreadyInstalledVCPServers = String.Join(", ", _controller.Configuration.AlreadyInstalledVCPServers.Select(server => "'" + server + "'"));
                string message = string.Format(Properties.Resources.VCPDetectedMessage, alreadyInstalledVCPServers);
                this.ShowMessage(message, Properties.Resources.VCPDetected, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Needs a server plus either default credentials or a user name and a non-empty password;
        /// a null password makes Password?.Length &gt; 0 evaluate to false.
        /// </summary>
        private bool CanConnect() => !string.IsNullOrEmpty(this.Server) && (this.UseDefaultCredentials || (!string.IsNullOrEmpty(this.UserName) && this.Password?.Length > 0));

        /// <summary>
        /// Being async void, nothing can observe its exceptions, so every failure from Connect is
        /// caught, logged, shown in the status and displayed in an error box.
        /// </summary>
        private async void TestConnection()
        {
            if (!this.CanTestConnection())
            {
                return;
            }

            this.BeginCommand();
            try
            {
                Log.LogInfo($"Connecting [Server={this.Server} UserName={this.UserName}]");
                this.InstallStatus.SetStatus(StepStatus.Running, null, true);
                _progressController.Reset();
                // A connection counts as a single command for progress reporting.
                _progressController.CommandCount = 1;
                // Cleared so the server list reflects only what this connection produces.
                _controller.Configuration.InstallVCPServers = null;
                await this.Connect();
                this.InstallStatus.SetStatus(StepStatus.Passed, null, true);
                Log.LogInfo($"Connected successfully");
            }
            catch (Exception e)
            {
                Log.LogError(string.Format("Connection failed. {0}", e));
                this.InstallStatus.SetStatus(StepStatus.Failed, e.Message, true);
                this.ShowError(e.Message, Properties.Resources.TestConnection);
            }
            finally
            {
                this.EndCommand();
            }
        }

        private bool CanTestConnection() => this.CanConnect() && !this.CommandRunning;

        /// <summary>
        /// Installs on the selected or configured hosts, connecting first if needed, then runs
        /// PreInstall and Install as two progress commands. A failure is logged, shown in
        /// InstallStatus and the matching server row, and reported in a dialog only in wizard mode.
        /// </summary>
        private async Task Install()
        {
            if (!CanInstall())
            {
                // Listeners are told the run stopped even when it never started.
                OnUpdateStop(this, null);
                return;
            }

            this.BeginCommand();
            try
            {
                if (App.IsWizardMode)
                {
                    // In wizard mode the checked rows replace the configured host list; with no
                    // rows the list becomes null.
                    _controller.Configuration.InstallVCPServers = Servers?.Where(x => x.InstallVCP).Select(x => x.HostName).ToArray();
                }
                Log.LogInfo($"Installing vCenter Plugin on [EvveVex Nodes={(_controller.Configuration.InstallVCPServers == null ? "" : string.Join(", ", _controller.Configuration.InstallVCPServers))}]");
                this.InstallStatus.SetStatus(StepStatus.Running, null, true);

                // An edited connection field, or no prior test connection, forces a reconnect
                // before installing.
                if (!_connected)
                {
                    _progressController.Reset();
                    _progressController.CommandCount = 1;
                    await this.Connect();
                }

                if (!App.IsWizardMode)
                {
                    Log.LogInfo($"Installing vCenter Plugin on [EvveVex Nodes={(_controller.Configuration.InstallVCPServers == null ? "" : string.Join(", ", _controller.Configuration.InstallVCPServers))}]");
                }

                _controller.Configuration.InstallerPath = this.InstallerPath;

                _progressController.Reset();
                // PreInstall and Install are counted as the two commands of this phase.
                _progressController.CommandCount = 2;
                StepRunResult result = await _controller.PreInstall();
                if (result.IsFaulted)
                {
                    Exception ex = new Exception(this.ConstructMessage(result));
                    throw ex;
                }

                result = await _controller.Install();
                if (result.IsFaulted)
                {
                    Exception ex = new Exception(this.ConstructMessage(result));

                    // Locates the first failed action, finds its tree node in StepActionMap by
                    // reference, and uses the parent step's tag to mark that host's row as failed.
                    OperationAction action = result.Actions.First(a => a.Result == OperationActionResult.Failed);
                    Tuple<NTree<Step>, NTree<Action>> stepAction = _controller.EngineController.Template.StepActionMap.Where(t => t.Item2.Data is OperationAction).First(a => a.Item2.Data == action);
                    string provider = this.GetActionProvider(stepAction.Item2);

                    if (!string.IsNullOrEmpty(provider))
                    {
                        InstallVCPServerViewModel server = this.Servers.FirstOrDefault(
                            s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                        server?.SetStatus(StepStatus.Failed, ex.Message, true);
                    }

                    throw ex;
                }
                // Passing keeps existing details (overrideDetails false), whereas failures replace
                // them.
                this.InstallStatus.SetStatus(StepStatus.Passed, null, false);
                Log.LogInfo($"vCenter Plugin Installed successfully");
            }
            catch (Exception e)
            {
                Log.LogError(string.Format("vCenter Plugin Install failed. {0}", e));
                this.InstallStatus.SetStatus(StepStatus.Failed, e.Message, true);
                // Outside wizard mode the failure is reported only through the log and
                // InstallStatus.
                if (App.IsWizardMode)
                {
                    this.ShowError(e.Message, Properties.Resources.Update);
                }
            }
            finally
            {
                this.EndCommand();
                // Raised after CommandRunning is cleared, so listeners see the command state
                // already reset.
                OnUpdateStop(this, null);
            }
        }

        /// <summary>
        /// Also blocked once the controller reports the template completed, so a finished install
        /// cannot be started again.
        /// </summary>
        private bool CanInstall() => this.CanConnect() && !this.CommandRunning && !_controller.TemplateCompleted;

        private void BeginCommand()
        {
            this.CommandRunning = true;
        }

        private void EndCommand()
        {
            this.CommandRunning = false;
            // WPF does not re-evaluate CanExecute by itself when CommandRunning changes, so the
            // buttons are refreshed here.
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Builds one line per failed action under a fixed header. An action captioned Copy with
        /// decoded details "Disk full." gives "Copy: Disk full.", and with no decoded details gives
        /// "Copy: Failed.", because only failed actions are selected.
        /// </summary>
        private string ConstructMessage(StepRunResult result)
        {
            IEnumerable<string> ns = result.Actions
                .Where(a => a.Result == OperationActionResult.Failed)
                .Select(a =>
                {
                    // If there's no details, result is the best thing to show
                    string msg = string.IsNullOrEmpty(a.Details?.Text) || a.Details.Type != ActionDetailsType.Decoded ? a.Result.ToString() : a.Details.Text;

                    // Remove fullstop and then add one to avoid any discrepancies
                    return $"{a.Caption}: {msg.TrimEnd(new char[] { '.' })}.";
                });
            string msg2 = "Step execution failure.\n" + string.Join("\n", ns);
            return msg2;
        }

        /// <summary>
        /// MessageBoxService must be assigned before any message is shown; informational messages
        /// use the asterisk icon.
        /// </summary>
        private MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
        {
            return this.MessageBoxService.Show(message, caption, button, MessageBoxImage.Asterisk);
        }

        private MessageBoxResult ShowError(string message, string caption)
        {
            return this.MessageBoxService.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Shows the starting operation as the current task overall and on the host row resolved
        /// from the parent step's tag.
        /// </summary>
        private void EngineController_ActionStarting(NTree<Action> action)
        {
            if (!this.CommandRunning)
            {
                return;
            }

            if (!(action.Data is OperationAction operationAction))
            {
                return;
            }

            this.InstallStatus.SetCurrentTask(operationAction);

            string provider = this.GetActionProvider(action);
            if (!string.IsNullOrEmpty(provider))
            {
                InstallVCPServerViewModel server = this.Servers.FirstOrDefault(
                    s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                if (server != null)
                {
                    server.SetCurrentTask(operationAction);
                    server.SetStatus(StepStatus.Running, null, false);
                }
            }
        }

        /// <summary>
        /// Clears the overall current task and sets the host row to Failed for a failed action or
        /// Passed otherwise. A cancelled action is marked Passed and keeps its earlier details
        /// because overrideDetails is false.
        /// </summary>
        private void EngineController_ActionCompleted(NTree<Action> action, OperationActionResult result)
        {
            if (!this.CommandRunning)
            {
                return;
            }

            if (!(action.Data is OperationAction operationAction))
            {
                return;
            }

            this.InstallStatus.CurrentTask = null;

            string provider = this.GetActionProvider(action);
            if (!string.IsNullOrEmpty(provider))
            {
                InstallVCPServerViewModel server = this.Servers.FirstOrDefault(
                    s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
                ActionDetails details = (action.Data as OperationAction)?.Details;
                server?.SetStatus(
                    result == OperationActionResult.Failed ? StepStatus.Failed : StepStatus.Passed,
                    details,
                    result != OperationActionResult.Cancelled);
            }
        }

        /// <summary>
        /// Returns the configured host string equal to the parent node's Tag, or null when there is
        /// no tag or no host matches. This match is case-sensitive, while the row lookups are
        /// case-insensitive.
        /// </summary>
        private string GetActionProvider(NTree<Action> action)
        {
            string tag = action.Parent?.Data?.Tag;
            return !string.IsNullOrEmpty(tag) ? _controller.Configuration.InstallVCPServers?.FirstOrDefault(t => t.Equals(tag)) : null;
        }

        private void _controller_EulaAcceptanceRequested()
        {
            // Accepts the EULA only when the controller allows the acceptance to be edited;
            // otherwise the request is ignored.
            if (!_controller.CanEditEulaAcceptance())
            {
                return;
            }

            _controller.Configuration.EulaAccepted = true;
        }

        /// <summary>
        /// Forwards progress so the bound progress bar updates through PropertyChanged.
        /// </summary>
        private void _progressController_ProgressChanged(double commandProgress)
        {
            this.ProgressValue = commandProgress;
        }
        #endregion
    }
}
