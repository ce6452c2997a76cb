/*
 * A WPF dialog that takes a vCenter address, username and password, connects on a background task
 * and gathers the inventory before closing itself. The Enter key or the Login button calls
 * ValidateAndLogin, which blocks re-entry and checks the fields, and then Login runs the
 * connection and inventory queries off the UI thread. Every change to a control goes through the
 * Dispatcher. On success LoggedIn is set and the window closes, leaving the connection, support
 * library and VcenterInfo readable through its properties. A failure shows an alert and, outside
 * wizard mode, ends the process.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Telemetry.Common.Clients;
using EvveVex.Sms;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Telemetry = vSphereVirtualSANWizard.Telemetry;
using vSphereVirtualSANWizard;
using OblaVio;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for VimLoginWindow.xaml
    /// </summary>
    public partial class VimLoginWindow : Window
    {
        /// <summary>
        /// Created once in the default constructor and reused by every login attempt; the worker
        /// task connects it and reads its SessionCookie, VimService and SMSService.
        /// </summary>
        private SvcConnection mSvc;
        /// <summary>
        /// Set on the UI thread by ValidateAndLogin and cleared by the worker's finally block or by
        /// a failed validation; it blocks a second login and, outside wizard mode, blocks closing.
        /// </summary>
        private bool mLoginInProgress;
        /// <summary>
        /// Stays null until Connect succeeds inside the worker task.
        /// </summary>
        private VimSupportLib mVimSupportLib;
        private VCenterLoginData mVCenterLoginData;

        /// <summary>
        /// Filled by the worker task, first with datacenters and hosts for the selector, then
        /// overwritten with the full query results.
        /// </summary>
        public VcenterInfoData VcenterInfo { get; private set; } = new VcenterInfoData();

        /// <summary>
        /// Optional; when null, no datacenter is chosen and an empty name is passed to
        /// QueryAdditionalInfo.
        /// </summary>
        private Func<VcenterInfoData, string> mDatacenterSelectorAction = null;

        public bool DownloadFiles { get; set; } = false;

        /// <summary>
        /// Chains to the default constructor so the controls exist and the saved settings are
        /// loaded first; existingData then overwrites those fields and starts a login at once.
        /// </summary>
        public VimLoginWindow(  Func<VcenterInfoData, string> datacenterSelectorAction = null, VCenterLoginData existingData = null) : this()
        {            
            // The selector is set before the login below starts, as its worker calls it.
            this.mDatacenterSelectorAction = datacenterSelectorAction;
            if (existingData!=null)
            {
                textBox_vCenterAddress.Text = existingData.VcenterAddress;
                textBox_vCenterUsername.Text = existingData.VCenterUsername;
                passwordBox_vCenterPassword.Password = existingData.VCenterPassword;
                // The handler ignores its arguments, so passing null for the event args is
                // harmless; the status updates are queued on the Dispatcher and show once the
                // window runs its message loop.
                this.button_vCenterLogin_Click(this, null);
            }
        }

        public VimLoginWindow()
        {
            InitializeComponent();
            mVCenterLoginData = new VCenterLoginData();

            mSvc = new SvcConnection();
            mLoginInProgress = false;

            // Only the address and username come from settings; the password field starts empty
            // because Login never saves it.
            textBox_vCenterAddress.Text = Properties.Settings.Default.vCenterAddress;
            textBox_vCenterUsername.Text = Properties.Settings.Default.vCenterUsername;

            // Enter in any of the three fields takes the same path as the Login button.
            textBox_vCenterAddress.KeyDown += this.EnterDown;
            textBox_vCenterUsername.KeyDown += this.EnterDown;
            passwordBox_vCenterPassword.KeyDown += this.EnterDown;
        }

        /// <summary>
        /// ActualWidth and ActualHeight are measured by Loaded, so the centring is done here. For
        /// example, a main window at Left 100 with Width 800 and a dialog 400 wide gives Left = 100
        /// + (800 - 400) / 2 = 300.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var wizWindow = Application.Current;
            var mainWindow = wizWindow.MainWindow;

            this.Left = mainWindow.Left + ((mainWindow.Width - this.ActualWidth) / 2.0);
            this.Top = mainWindow.Top + ((mainWindow.Height - this.ActualHeight) / 2.0);
        }
        #region Public Properties

        /// <summary>
        /// True only after the worker finishes the whole inventory query; the download button sets
        /// it false.
        /// </summary>
        public bool LoggedIn { get; set; }

        public VimSupportLib VimSupportLib
        {
            get { return mVimSupportLib; }
        }

        public VCenterLoginData VCenterLoginData
        {
            get { return mVCenterLoginData; }
        }

        public SvcConnection SvcConnection
        {
            get { return mSvc; }
        }

        private void EnterDown(object sender, KeyEventArgs e)
        {
            // In WPF, Key.Return and Key.Enter share one value, so this catches the Enter key.
            if (e.Key == Key.Return)
            {
                    ValidateAndLogin();

            }
        }
        #endregion

        private void button_downloadFiles_Click(object sender, RoutedEventArgs e)
        {
            // Marks the window as closed for downloading rather than for login, then closes it on
            // the UI thread.
            this.Dispatcher?.BeginInvoke(new Action(() =>       
            {
                this.LoggedIn = false;
                this.DownloadFiles = true;
                this.Close();
            }));
        }

        /// <summary>
        /// Only called when user clicks login, not when enter key pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_vCenterLogin_Click(object sender, RoutedEventArgs e)
        {
                ValidateAndLogin();

        }

        private void ValidateAndLogin()
        {
            // The flag is set before validation, so a repeated Enter while an alert is showing
            // does not start a second check.
            if (mLoginInProgress)
                return;

            mLoginInProgress = true;

            // On success the flag stays set until the worker's finally block clears it.
            if (ValidateFields())
                Login();
            else
                mLoginInProgress = false;

        }

        /// <summary>
        /// Pops up alerts if address, username or password fields are empty.
        /// </summary>
        /// <returns>True if filedlds are not empty, else false.</returns>
        private bool ValidateFields()
        {
            // The fields are checked in order: address, username, password. Only the first empty
            // one is reported.
            if (this.textBox_vCenterAddress.Text.IsNullOrEmpty())
            {
                MsgBoxHelper.ShowAlertError(this, "vCenter address cannot be empty.", "Error");
                 return false;
            }
            else if (this.textBox_vCenterUsername.Text.IsNullOrEmpty())
            {
                MsgBoxHelper.ShowAlertError(this, "vCenter username cannot be empty.", "Error");
                 return false;
            }
            else if (this.passwordBox_vCenterPassword.Password.IsNullOrEmpty())
            {
                MsgBoxHelper.ShowAlertError(this, "vCenter password cannot be empty.", "Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Toggles all the inputs and both buttons together, so nothing can be edited or clicked
        /// while the worker runs.
        /// </summary>
        private void EnableControls(bool isEnable)
        {
            this.button_vCenterLogin.IsEnabled = isEnable;
            this.textBox_vCenterAddress.IsEnabled = isEnable;
            this.textBox_vCenterUsername.IsEnabled = isEnable;
            this.passwordBox_vCenterPassword.IsEnabled = isEnable;
            this.button_downloadFiles.IsEnabled = isEnable;
        }

        /// <summary>
        /// Actual login process.
        /// </summary>
        private void Login()
        {
            // The address and username are saved before connecting, so even an attempt that fails
            // is remembered for the next start.
            Properties.Settings.Default.vCenterAddress = this.textBox_vCenterAddress.Text;
            Properties.Settings.Default.vCenterUsername = this.textBox_vCenterUsername.Text;
            Properties.Settings.Default.Save();

            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                EnableControls(false);
            }));

            Log.LogInfo("vCenter address entered: " + this.textBox_vCenterAddress.Text);
            this.mVCenterLoginData.VcenterAddress = textBox_vCenterAddress.Text.Split(':')[0];
            this.mVCenterLoginData.SvcUrl = "https://" + this.mVCenterLoginData.VcenterAddress + "/sdk";

            Log.LogInfo("vCenter username entered: " + this.textBox_vCenterUsername.Text);
            this.mVCenterLoginData.VCenterUsername = this.textBox_vCenterUsername.Text;

            this.mVCenterLoginData.VCenterPassword = this.passwordBox_vCenterPassword.Password;


            // The task is not awaited. All of its exceptions are handled inside, and its results
            // reach the UI only through Dispatcher calls.
            Task t = Task.Factory.StartNew(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.statusBarText_Status.Text = "Logging in... Please wait.";
                    Log.LogInfo("Logging in... Please wait.");
                    this.progressBar.Visibility = Visibility.Visible;
                    this.progressBar.IsIndeterminate = true;
                }));
                try
                {

                    Log.LogInfo("Calling Connect.");
                    // This must succeed first, because VimSupportLib and VimSoapService below
                    // depend on this connection and its session cookie.
                    mSvc.Connect(this.mVCenterLoginData.SvcUrl, this.mVCenterLoginData.VCenterUsername, this.mVCenterLoginData.VCenterPassword);

                    Log.LogInfo("Creating VIM support Lib instance.");
                    mVimSupportLib = new VimSupportLib(mSvc, this.mVCenterLoginData);

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.statusBarText_Status.Text = "Login successful... Querying inventory.";
                        Log.LogInfo("Login successful... Querying inventory.");

                        this.progressBar.Visibility = Visibility.Visible;
                        this.progressBar.IsIndeterminate = true;
                    }));

                    Log.LogInfo("Quering the inventory.");
                VimSoapService vimSoapService = new VimSoapService(mSvc.SessionCookie, mVCenterLoginData.SvcUrl);                
                var datacenterRetriver = new DatacenterRetriever(mSvc.VimService, mVimSupportLib, vimSoapService, mSvc.SMSService);

                string selectedDatacenter = "";

                    // The first pass runs with an empty datacenter name, before any selection is
                    // made.
                    datacenterRetriver.QueryMasterDatacenterData("");

                    // Datacenters and hosts are copied into VcenterInfo first so the selector can
                    // read them. Dispatcher.Invoke is synchronous, so the worker waits here until
                    // the selector returns its choice on the UI thread.
                    if (mDatacenterSelectorAction !=null)
                    {
                        this.VcenterInfo.Datacenters = datacenterRetriver.Datacenters;
                        this.VcenterInfo.HostInventory = datacenterRetriver.HostInventory;

                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            Log.LogInfo("Datacenter selection action call");
                            selectedDatacenter = mDatacenterSelectorAction(this.VcenterInfo);
                            Log.LogInfo("Datacenter selected: " + selectedDatacenter);
                        }));
                    }

                // Uses the selected name, or an empty string when there is no selector, and then
                // replaces all four VcenterInfo collections with the results.
                datacenterRetriver.QueryAdditionalInfo(selectedDatacenter);
                this.VcenterInfo.HostInventory = datacenterRetriver.HostInventory;
                this.VcenterInfo.Datacenters = datacenterRetriver.Datacenters;
                this.VcenterInfo.Networks = datacenterRetriver.Networks;
                this.VcenterInfo.PrevConfigs = datacenterRetriver.PrevConfigs;

                    Log.LogInfo("Inventory quering done.");

                    // Runs before LoggedIn is set, so an exception here is reported as a login
                    // failure.
                    this.RaiseTelemetryConfiguration();

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // LoggedIn is set on the UI thread just before Close, so any code that runs
                    // when the window closes sees it as true.
                    this.LoggedIn = true;
                        this.Close();

                }));
                }
                catch (Exception exc)
                {
                        this.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            string detl = "";

                            // A thrower can attach a custom status line under the "status_bar_msg"
                            // key in exc.Data; otherwise a generic message is shown.
                            if (exc.Data.Contains("status_bar_msg"))
                                this.statusBarText_Status.Text = Convert.ToString(exc.Data["status_bar_msg"]);
                            else
                                this.statusBarText_Status.Text = "Login failed.";

                            this.progressBar.Visibility = Visibility.Collapsed;
                            this.progressBar.IsIndeterminate = false;

                            // The alert prefers the inner exception's message, which usually
                            // carries the underlying cause.
                            if (exc.InnerException != null)
                                detl = exc.InnerException.Message;
                            else
                                detl = exc.Message;
                            MsgBoxHelper.ShowAlertError(this, detl, "Error");
                            if (!App.IsWizardMode)
                            {                            
                                // Outside wizard mode, a failed login ends the whole process with
                                // exit code -1 once the alert call returns.
                                Environment.Exit(-1);

                            }

                        }));

                }
                finally
                {
                    // Cleared on the worker thread whether the login succeeded or failed;
                    // re-enabling the controls is queued behind any earlier Dispatcher work.
                    mLoginInProgress = false;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EnableControls(true);
                    }));
                }
            });

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Outside wizard mode, the window cannot be closed while a login is running; in wizard
            // mode it can always close.
            if (!App.IsWizardMode)
            {
                if (mLoginInProgress)
                {
                    e.Cancel = true;
                }
            }
        }
        #region Telemetry Configuration methods     
        /// <summary>
        /// Builds a single "Default configuration generated" event with a UTC timestamp and an
        /// empty parameter array, and writes it to the shared telemetry store.
        /// </summary>
        private void RaiseTelemetryConfiguration()
        {
            var teleStore = Telemetry.TelemetryStore.GetStore();
            var eventData = new EvveVex.SmartDeployment.Telemetry.Common.TmyEventData();

            eventData.Application = "VDW";
            eventData.Component = Constants.UI_COMPONENT_NAME;
            eventData.Event = new EvveVex.SmartDeployment.Telemetry.Common.Event
            {
                EventType = "Default configuration generated",
                Time = System.DateTime.UtcNow
            };
            eventData.Params = new EvveVex.SmartDeployment.Telemetry.Common.TmyEventParam[0];
            teleStore.Write(eventData);
        }
        #endregion

    }
}
