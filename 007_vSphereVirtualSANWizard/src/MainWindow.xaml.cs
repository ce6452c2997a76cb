/*
 * Drives a vCenter deployment wizard for both interactive and unattended runs. On load it deletes
 * old log files, logs in to vCenter, picks a datacenter and a scenario template, then downloads
 * the installers and Windows image that scenario needs. Meanwhile it shows either a deployment
 * configuration form or one of four update and plugin views. The Deploy handler checks downloads,
 * installers and inputs before running the active scenario's command or opening the deployment
 * progress window. State is shared through fields: the login and datacenter fields, _config and
 * _prevConfig, a view model per scenario whose being non-null marks it active, and _downloader
 * with mDownloadFinished, which let a download be cancelled and awaited. ConnectToVcenter must set
 * the template and Windows version before DownloadInstallationFilesTrigger runs, and unattended
 * failures end the process with -1.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;
using EvveVex.Executive;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Extensions.Depot;
using EvveVex.SmartDeployment.Extensions.Downloader;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Update;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;
using EvveVex.SmartDeployment.Telemetry.Common;
using EvveVex.SmartDeployment.Telemetry.Common.Clients;
using OblaVio;
using Microsoft.Win32;
using Vim25Api;
using vSphereVirtualSANWizard.Controls;
using vSphereVirtualSANWizard.Model;
using vSphereVirtualSANWizard.Properties;
using vSphereVirtualSANWizard.Telemetry;
using vSphereVirtualSANWizard.ViewModel;

using ExtensionResources = EvveVex.SmartDeployment.Extensions.Properties.Resources;
using Event = EvveVex.SmartDeployment.Telemetry.Common.Event;
using Action = System.Action;
using System.Threading;

#endregion

namespace vSphereVirtualSANWizard
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDialogService, IMessageBoxService
    {
        #region Fields

        /// <summary>
        /// Connection objects copied from the login window after a successful vCenter login in
        /// ShowConnectWindowAndConnect; they stay null in the unattended update, plugin install and
        /// plugin update modes, which never log in. They are handed unchanged to
        /// DeploymentProgressWindow, _vimSupportLib also serves the keep-alive check, and
        /// _vCenterLoginData feeds the status bar and the VASA update connection.
        /// </summary>
        private SvcConnection _svcConnection;
        private VimSupportLib _vimSupportLib;
        private VCenterLoginData _vCenterLoginData;

        /// <summary>
        /// Name and managed object reference of the datacenter being worked on, written together by
        /// SelectDatacenter or FilterOutDatacenters. An empty name means no usable choice was made;
        /// the reference is the key into the Datacenters, PrevConfigs and Networks dictionaries of
        /// the vCenter info.
        /// </summary>
        private string _workingDatacenter;
        private ManagedObjectReference _workingDatacenterMor;

        /// <summary>
        /// Full path of the server installer, set by DeployButton_Click only after it checks that
        /// the file exists, then passed to the update view model and to the deployment progress
        /// window.
        /// </summary>
        private string _ssvInstallerPath;

        /// <summary>
        /// Loop flag for KeepConnectionAliveTask; clearing it stops the loop only after the loop's
        /// current five-minute sleep ends.
        /// </summary>
        private bool _keepSsoAlive;

        /// <summary>
        /// Used only in Window_Loaded, to pull the datacenter name out of an unattended
        /// configuration file when the command line gave none.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DeploymentConfiguration.ConfigurationTemplate));

        /// <summary>
        /// _config is the live configuration for a new deployment or an added node and is replaced
        /// by InitConfig or LoadConfig. _prevConfig is the datacenter's existing configuration,
        /// kept only for the add-node scenario. _configViewModel is rebuilt each time _config or
        /// its section list changes.
        /// </summary>
        private DeploymentConfiguration _config;
        private DeploymentConfiguration _prevConfig;
        private DeploymentConfigurationViewModel _configViewModel;

        /// <summary>
        /// _downloader is non-null only while DownloadFileAsync is handling a file, since its
        /// finally block clears it; DownloadCancelAndWaitForFinish and
        /// DownloadInstallationFilesTrigger read it as the test for a running transfer.
        /// </summary>
        private UpdateTemplateController _updateController;
        private UpdateTemplateViewModel _updateViewModel;
        private IDownloadService _downloader;

        /// <summary>
        /// Controller and view model per scenario. A non-null view model marks that scenario as
        /// active: DeployButton_Click dispatches on it, CopyDimvLogsToVms reads its servers and
        /// credentials, and StopEngine shuts its engine and sets it back to null.
        /// </summary>
        private VasaProviderUpdateTemplateController _vasaUpdateController;
        private VasaProviderUpdateTemplateViewModel _vasaUpdateViewModel;

        private VCPTemplateController _installVCPController;
        private InstallVCPTemplateViewModel _installVCPViewModel;
        private VCPUpdateTemplateController _updateVCPController;
        private UpdateVCPTemplateViewModel _updateVCPViewModel;

        /// <summary>
        /// _currentTemplate is the scenario picked in ConnectToVcenter. The three _taskLoad fields
        /// record the template and Windows type and version of the download batch last started, so
        /// DownloadInstallationFilesTrigger can tell whether a running transfer still matches the
        /// current choice.
        /// </summary>
        private TemplateOptions _currentTemplate;
        private TemplateOptions _taskLoadTemplate = TemplateOptions.VirtualSan;
        private OperatingSystemType _taskLoadWinType = OperatingSystemType.FullGUI;
        private KnownWindowsVersion _taskLoadWinVer = KnownWindowsVersion.Win2022; // Default to Win2022
        /// <summary>
        /// Set just before a download is cancelled on purpose, so that the exception the cancelled
        /// transfer throws is logged as a user cancel instead of offering a retry; the catch in
        /// DownloadInstallationFiles clears it once it has been used.
        /// </summary>
        private bool _isNonFaultCancel;
        /// <summary>
        /// _downloadTitle is the caption of the file being fetched, reused as the caption of
        /// download message boxes. _downloadException holds the failure of the last
        /// DownloadFileAsync call and stays set after the user declines a retry, which makes
        /// DeployButton_Click offer the retry again.
        /// </summary>
        private string _downloadTitle;
        private Exception _downloadException;
        private bool _isConnected;

        /// <summary>
        /// Reset when a download batch starts and set when its retry loop ends;
        /// DownloadCancelAndWaitForFinish blocks on it so a new batch does not start while a
        /// cancelled one is still unwinding.
        /// </summary>
        private ManualResetEvent mDownloadFinished = new ManualResetEvent(false);
       

        #endregion

        #region Properties

        /// <summary>
        /// Null if the DataContext is ever replaced by another type; the constructor sets a
        /// MainWindowViewModel before any handler can run.
        /// </summary>
        private MainWindowViewModel MainWindowDataContext => DataContext as MainWindowViewModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the view model before anything reads MainWindowDataContext, then writes an
        /// "Application started" telemetry event carrying the executing assembly's version. The
        /// store path is set before GetStore is called; InitUpdateScenario later points the update
        /// controller's telemetry source at the same file.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowViewModel();
            var thisAssemb = Assembly.GetExecutingAssembly();
            TelemetryStore.Path = "./tmyData.log";
            var store = TelemetryStore.GetStore();
            var evt = new TmyEventData
            {
                Application = "VDW",
                Component = Constants.UI_COMPONENT_NAME,
                Event = new Event
                {
                    EventType = "Application started",
                    Time = DateTime.UtcNow,
                },
                Params = new[]
                {
                    new TmyEventParam
                    {
                        Name = "Version",
                        Value = thisAssemb.GetName().Version.ToString(),
                    },
                },
            };

            store.Write(evt);
        }

        #endregion

        #region Events

        /// <summary>
        /// Startup sequence: delete stale log files, connect to vCenter, start the downloads for
        /// the chosen scenario, and in any unattended mode press Deploy by code. For unattended
        /// deploy and add node the login data comes from the command parameters instead of the
        /// login form.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var wizard = Wizard.GetInstance();
            Log.LogInfo($"WizardType: {wizard.WizardType}");


            ParseLogs();

            _isConnected = false;
            if (wizard.WizardType == WizardType.UnattendedAddNode ||
                wizard.WizardType == WizardType.UnattendedDeploy)
            {
                // These two wizard types carry UnattendedDeploy parameters; the cast would throw
                // for any other parameter type.
                var config = (UnattendedDeploy)wizard.CommandParameters;
                // Without a datacenter on the command line, the name is read from the Datacenter
                // element of the configuration file. If that element is missing too, DcName stays
                // null and SelectDatacenter treats it as no name given, which with several
                // datacenters opens the selection dialog.
                if (config.DcName == null)
                {
                    DeploymentConfiguration.ConfigurationTemplate xmlTemplate;
                    using (var f = File.OpenRead(config.ConfigPath))
                    {
                        xmlTemplate = (DeploymentConfiguration.ConfigurationTemplate)serializer.Deserialize(f);
                    }
                    if (xmlTemplate.Datacenter != null)
                        config.DcName = xmlTemplate.Datacenter.Name;
                }

                var existingData = new VCenterLoginData
                {
                    VcenterAddress = config.VcAddress,
                    VCenterUsername = config.VcUserName,
                    VCenterPassword = config.VcPassword?.ToUnsecureString()
                };
                _isConnected = await ConnectToVcenter(config.DcName, existingData);
            }
            else
            {
                _isConnected = await ConnectToVcenter();
            }

            if (!_isConnected)
            {
                // The process exits when no connection is made, including when the user cancels
                // the login in wizard mode. The download verb, which never connects, exits with
                // its download's result.
                Environment.Exit(wizard.WizardType == WizardType.UnattendedDownload ? Environment.ExitCode : -1);
            }

            // Runs after the connection so the download batch follows the scenario and Windows
            // version just chosen. It is awaited, and DownloadInstallationFiles only returns after
            // its retry loop, so the unattended Deploy below does not meet DownloadInProgress
            // still set.
            await this.DownloadInstallationFilesTrigger();

            if (wizard.WizardType != WizardType.DefaultUI)
            {
                // Only the deploy and add-node types load a configuration file; the update and
                // plugin types take their settings from command parameters in the Init*Scenario
                // methods. A file that fails to load ends the process with -1.
                if (wizard.WizardType == WizardType.UnattendedDeploy ||
                    wizard.WizardType == WizardType.UnattendedAddNode)
                {
                    var config = (UnattendedDeploy)wizard.CommandParameters;
                    if (!LoadConfig(config.ConfigPath))
                    {
                        Environment.Exit(-1);
                    }
                }

                Log.LogInfo("Unattended Invoke: DeployButton_Click");
                // The null event args are never read by DeployButton_Click.
                DeployButton_Click(this, null);
            }
        }

        /// <summary>
        /// Despite its name, deletes files: every vvolinstall.txt below the vmlogs folder of the
        /// application directory, then every .zip file below the Support folder of the install path
        /// stored in the registry. Per-file failures are logged by LogProcessDeleteFile; a
        /// directory listing error lands in the catch here and skips whatever sweep had not yet
        /// run.
        /// </summary>
        private void ParseLogs()
        {
            try
            {
                string targetDirectory = AppDomain.CurrentDomain.BaseDirectory + @"vmlogs\";

                Log.LogInfo("ParseLogs() " + targetDirectory);
                LogProcessDirectory(targetDirectory, "vvolinstall.txt");
                Log.LogInfo("ParseLogs() Done " + targetDirectory);

                // Empty or null when the key or value is missing, the value is not a string, or
                // the registry read failed; the second sweep is then skipped.
                var sansymphonypath  = ReadKeyFromRegistry("InstallPath");
                if (string.IsNullOrEmpty(sansymphonypath))
                {
                    Log.LogInfo("ParseLogs() No SANsymphony path in registry. Skip.");
                    return;
                }
                var supportFolder = Path.Combine(sansymphonypath, "Support");
                targetDirectory = supportFolder;
                Log.LogInfo("ParseLogs() " + targetDirectory);
                LogProcessDirectory(targetDirectory, "*.zip");
                Log.LogInfo("ParseLogs() Done " + targetDirectory);
            }
            catch (Exception ex)
            {
                Log.LogError("ParseLogs() Error " + ex.Message);
            }
        }

        /// <summary>
        /// Reads a value from the product's key under HKLM. The 64-bit registry view is requested
        /// explicitly, so a 32-bit process reads the same key as a 64-bit one instead of the
        /// redirected 32-bit copy. It returns string.Empty when the key or value is missing or on
        /// error, but null when the value exists and is not a string, because of the 'as' cast;
        /// callers test with IsNullOrEmpty.
        /// </summary>
        private static string ReadKeyFromRegistry(string keyname)
        {
            try
            {
                Log.LogInfo("ReadKeyFromRegistry: Reading key: " + keyname);
                var reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                using (var key = reg.OpenSubKey(@"Software\EvveVex\SANsymphony"))
                {
                    var value = key?.GetValue(keyname);
                    if (value != null)
                    {
                        return value as string;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogError("ReadKeyFromRegistry: Error: " + exc.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Deletes one file and logs the result. Errors such as a locked file are logged, not
        /// thrown, so one bad file does not stop the directory sweep.
        /// </summary>
        public static void LogProcessDeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                Log.LogInfo("LogProcessFile() Done " + path);
            }
            catch (Exception ex)
            {
                Log.LogError("LogProcessFile() " + ex.Message);
            }
        }

        /// <summary>
        /// Depth-first sweep: a missing directory returns at once, subdirectories are handled
        /// before the files of the current directory, and filterfilename is a search pattern, so
        /// "*.zip" matches every zip file while "vvolinstall.txt" matches only that name.
        /// </summary>
        public static void LogProcessDirectory(string targetDirectory, string filterfilename)
        {
            if (!Directory.Exists(targetDirectory))
            {
                return;
            }

            string[] directories = Directory.GetDirectories(targetDirectory);

            foreach (string directory in directories)
            {
                LogProcessDirectory(directory, filterfilename);
            }

            string[] files = Directory.GetFiles(targetDirectory, filterfilename);

            foreach (string file in files)
            {
                LogProcessDeleteFile(file);
            }
        }

        /// <summary>
        /// Chooses the named datacenter out of several. The working fields are cleared first, so
        /// any path that does not reach the final loop leaves the name empty, which the login
        /// callback turns into a failed login. An unhealthy datacenter or one with no hosts only
        /// shows an alert. On success the caller's host inventory is pruned in place to the hosts
        /// of that datacenter.
        /// </summary>
        private void FilterOutDatacenters(ObservableCollection<HostEntity> hostInventory,
            Dictionary<ManagedObjectReference, DatacenterEntity> datacenters, string datacenterName)
        {
            _workingDatacenterMor = null;
            _workingDatacenter = "";

            // Matches the name case-insensitively; SingleOrDefault throws if two datacenters have
            // names that differ only by case, and a null name throws here as well.
            var workingDatacenter =
                datacenters.SingleOrDefault(pair => datacenterName.Equals(pair.Value.Name, StringComparison.OrdinalIgnoreCase)).Value;

            if (workingDatacenter == null)
            {
                throw new Exception("Datacenter not found: " + datacenterName);
            }
            if (!workingDatacenter.Health.IsHealthy)
            {
                MsgBoxHelper.ShowAlertInfo(this, workingDatacenter.Health.ProblemDisplayString,
                    "Unusable datacenter");
            }
            else
            {
                // The server's spelling replaces the given one because the comparisons below are
                // case-sensitive; for example a given "dc1" against a datacenter named "DC1"
                // continues as "DC1", so the host filter and the reference lookup both match.
                datacenterName = workingDatacenter.Name;
                if (hostInventory.Count(a => datacenterName == a.Datacenter.Name) > 0)
                {
                    // ToList copies the hosts to remove before the loop, since removing from the
                    // ObservableCollection while enumerating a query over it would throw.
                    var toBeRemove = hostInventory.Where(a => a.Datacenter.Name != datacenterName);
                    foreach (var removed in toBeRemove.ToList())
                    {
                        hostInventory.Remove(removed);
                    }


                    // Takes the key of the first datacenter with exactly this name; the reference
                    // and the name are set together, which keeps the two working fields
                    // consistent.
                    foreach (var dc in datacenters)
                    {
                        if (dc.Value.Name == datacenterName)
                        {
                            _workingDatacenterMor = dc.Key;
                            _workingDatacenter = datacenterName;
                            break;
                        }
                    }
                }
                else
                {
                    MsgBoxHelper.ShowAlertInfo(this,
                        "There doesn't appear to be any host resources in the selected datacenter. Please select a datacenter with valid resources and try again.",
                        "Empty Datacenter");
                }
            }
        }

        /// <summary>
        /// Decides the Windows edition and version for the deployed VMs and stores them on the
        /// Wizard singleton, where DownloadInstallationFilesTrigger reads them. Wizard mode asks
        /// with a dialog and returns false on cancel; unattended modes copy WinType and WinVer from
        /// the command parameters and always return true.
        /// </summary>
        private bool AskUserForWindowsVersion()
        {
            Log.LogInfo("AskUserForWindowsVersion()");

            OperatingSystemType selectedType;
            KnownWindowsVersion selectedVersion;

            if (App.IsWizardMode)
            {
                var viewModel = new SelectWinVersionViewModel(Properties.Resources.SelectWinVersionDisplayName,
                    $"{Properties.Resources.SelectWinVersionDescription}:");

                var selDialog = new SelectWinVersionWindow
                {
                    DataContext = viewModel,
                    Owner = this
                };

                if (selDialog.ShowDialog() != true)
                {
                    Log.LogInfo("AskUserForWindowsVersion() user cancel dialog");
                    return false;
                }

                // The dialog's choice is cast to the two enum types the download code uses.
                selectedType = (OperatingSystemType)viewModel.SelectedType;
                selectedVersion = (KnownWindowsVersion)viewModel.SelectedOption;
            }
            else
            {
                Log.LogInfo("AskUserForWindowsVersion() using command param winver");
                selectedType = Wizard.GetInstance().CommandParameters.WinType;
                selectedVersion = Wizard.GetInstance().CommandParameters.WinVer;
            }

            Wizard.GetInstance().WindowsType = selectedType;
            Wizard.GetInstance().WindowsVersion = selectedVersion;

            Log.LogInfo(
                $"AskUserForWindowsVersion() selected wintype: {selectedType}, selected winver: {selectedVersion}");

            return true;
        }

        /// <summary>
        ///     Show a connect to vCenter window to user for authentication, also processing
        ///     downloading installation files scenario, etc.
        /// </summary>
        /// <param name="existingData"></param>
        /// <returns>VcenterInfoData with values, or null (error or user cancel), or value with Downloader=true</returns>
        private async Task<VcenterInfoData> ShowConnectWindowAndConnect(VCenterLoginData existingData = null, string existingdatacentername = "")
        {
            // Stays null until a successful login, so the finally block logs the value actually
            // returned and the early returns log null.
            VcenterInfoData vCenterInfo = null;
            try
            {
                Log.LogInfo($"ShowConnectWindowAndConnect() existingData:{existingData}");
                // The callback receives the vCenter info, chooses the datacenter and returns its
                // name. Each exception thrown on this path, including those from SelectDatacenter,
                // carries a short text under the status_bar_msg key of its Data.
                var vimLoginWindow = new VimLoginWindow(vinfo =>
                {
                    SelectDatacenter(vinfo, existingdatacentername);
                    // An unusable or empty choice fails the login here, so the inventory query never
                    // runs over every datacenter and the choice is not asked for a second time.
                    if (string.IsNullOrEmpty(_workingDatacenter))
                    {
                        var ex = new Exception("No usable datacenter selected.");
                        ex.Data["status_bar_msg"] = "No Datacenter Selected";
                        throw ex;
                    }
                    return _workingDatacenter;
                }, existingData)
                {
                    ShowInTaskbar = true,
                    Owner = this
                };
                
                // The download-only mode shows no login form at all and goes straight to the
                // download branch below.
                if (Wizard.GetInstance().WizardType != WizardType.UnattendedDownload)
                {
                    vimLoginWindow.ShowDialog();
                    // Closing the form without logging in and without asking for downloads ends
                    // here with null, which ConnectToVcenter reports as false.
                    if (!vimLoginWindow.LoggedIn && !vimLoginWindow.DownloadFiles)
                        return null;
                }
                else
                {
                    vimLoginWindow.DownloadFiles = true;
                }

                // Download-only path, which never produces a connection: it asks for the Windows
                // version, disables the UI, cancels any running transfer and waits for it to
                // unwind, shows the download page, then closes the main window and returns null.
                if (vimLoginWindow.DownloadFiles)
                {
                    if (!AskUserForWindowsVersion())
                    {
                        return null;
                    }

                    MainWindowDataContext.UiEnabled = false;
                    Log.LogInfo("Begin. Download installation files.");

                    // Passing true makes the exception of a cancelled transfer count as a user
                    // cancel instead of prompting for a retry.
                    await DownloadCancelAndWaitForFinish(true);
                    var downloadWindow = new DownloadPage
                    {
                        Owner = this
                    };

                    await downloadWindow.ShowDialogAsync();
                    Log.LogInfo("End. Download installation files.");

                    // Close raises Window_Closing, which uploads logs and stops engines before the
                    // window goes away.
                    Close();
                    return null;
                }

                // Only a real login reaches this point; the connection objects move from the login
                // window into the fields that later windows and the keep-alive check use.
                _vimSupportLib = vimLoginWindow.VimSupportLib;
                _vCenterLoginData = vimLoginWindow.VCenterLoginData;
                _svcConnection = vimLoginWindow.SvcConnection;
                vCenterInfo = vimLoginWindow.VcenterInfo;
                return vCenterInfo;
            }
            finally
            {
                Log.LogInfo($"ShowConnectWindowAndConnect() return {vCenterInfo}");
            }
        }

        private void UpdateStatusBarConnectionInfo()
        {
            // Only update the statusbar string after we have a valid vCenter connection
            if (_vCenterLoginData != null)
            {
                // Example: user "admin" working in "DC1" shows "Logged in as admin (DC1)".
                StatusBarText.Text = $"Logged in as {_vCenterLoginData.VCenterUsername} ({_workingDatacenter})";
            }
        }

        /// <summary>
        /// Sets the working datacenter from the login result or throws. With several datacenters
        /// the given name is used, or a selection dialog asks for one, and FilterOutDatacenters
        /// checks it. With a single datacenter a given name must match it ignoring case, and the
        /// working datacenter is taken from the first host, so at least one host is required. Each
        /// thrown exception carries a status bar text under status_bar_msg.
        /// </summary>
        private void SelectDatacenter(VcenterInfoData vCenterInfo, string existingdatacentername = "")
        {
            string errmsg;
            if (vCenterInfo.Datacenters == null || vCenterInfo.Datacenters.IsNullOrEmpty())
            {
                errmsg = "No VMware vCenter Datacenters were found.";
                var ex = new Exception(errmsg);
                ex.Data["status_bar_msg"] = "No Datacenters Found";
                throw ex;
            }
            if (vCenterInfo.Datacenters.Count > 1)
            {
                if (string.IsNullOrEmpty(existingdatacentername))
                {
                    var datacenterSelection = new DatacenterSelectionWindow(vCenterInfo.HostInventory,
                        vCenterInfo.Datacenters)
                    {
                        Owner = this
                    };
                    // Cancelling the dialog is an error, so the login fails instead of continuing
                    // without a datacenter.
                    if (datacenterSelection.ShowDialog() == true)
                        existingdatacentername = datacenterSelection.WorkingDatacenter;
                    else
                    {
                        errmsg = "No Datacenter Selected.";
                        var ex = new Exception(errmsg);
                        ex.Data["status_bar_msg"] = "No Datacenter Selected";
                        throw ex;
                    }
                }
                FilterOutDatacenters(vCenterInfo.HostInventory, vCenterInfo.Datacenters, existingdatacentername);
            }
            else
            {
                if (!string.IsNullOrEmpty(existingdatacentername))
                {
                    // Case-insensitive; for example "dc1" is accepted for a datacenter named
                    // "DC1".
                    if (!existingdatacentername.Equals(vCenterInfo.Datacenters.First().Value.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        errmsg = "There doesn't appear to be any datacenters with name = " + existingdatacentername + ".";
                        var ex = new Exception(errmsg);
                        ex.Data["status_bar_msg"] = existingdatacentername + " Not Found";
                        throw ex;
                    }
                }
                // This branch takes the datacenter from the first host's own entity; it checks no
                // health and prunes no hosts, since there is only one datacenter.
                if (vCenterInfo.HostInventory.Count > 0)
                {
                    _workingDatacenter = vCenterInfo.HostInventory[0].Datacenter.Name;
                    _workingDatacenterMor = vCenterInfo.HostInventory[0].Datacenter.Reference;
                }
                else
                {
                    errmsg = "There doesn't appear to be any hosts in the VMware vCenter Datacenter.";
                    var ex = new Exception(errmsg);
                    ex.Data["status_bar_msg"] = "No Hosts Found";
                    throw ex;
                }
            }
        }

        /// <summary>
        ///     Connect to vCenter
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ConnectToVcenter(string existingdatacentername = "", VCenterLoginData existingData = null)
        {
            // Runs the whole connect sequence and returns true only when a scenario view is in
            // place: tear down the previous scenario, log in and choose a datacenter (skipped by
            // the unattended update, plugin install and plugin update modes), pick a template, ask
            // the Windows version where VMs will be deployed, then build the matching view.
            // Exceptions are logged; unattended runs then exit with -1, wizard mode returns false.
            Log.LogInfo($"ConnectToVcenter() existingdatacentername:{existingdatacentername}; existingData:{existingData}");

            DeploymentConfiguration prevConfig = null;
            DatacenterEntity selectedDatacenter = null;
            VcenterInfoData vCenterInfo = null;

            StopEngine(); // Clears deployment scenarios
            // Stopped before reconnecting; the scenarios that need it start it again further down.
            StopKeepConnectionAlive();

            try
            {
                // These three unattended types never log in to vCenter, so vCenterInfo,
                // selectedDatacenter and prevConfig stay null and their scenarios get a null list
                // of potential servers; the target server comes from the command parameters
                // instead.
                if (Wizard.GetInstance().WizardType != WizardType.UnattendedUpdate &&
                    Wizard.GetInstance().WizardType != WizardType.UnattendedInstallVCP &&
                    Wizard.GetInstance().WizardType != WizardType.UnattendedUpdateVCP)
                {
                    vCenterInfo = await ShowConnectWindowAndConnect(existingData, existingdatacentername);            

                    if (vCenterInfo == null)
                    {
                        Log.LogInfo("VcenterInfo == null return false");
                        return false;
                    }

                // Despite its indentation this check sits inside the login branch above, so the
                // modes that do not log in skip it.
                if (_workingDatacenterMor == null)
                {
                    Log.LogError("mWorkingDatacenterMor == null return false");
                    return false;
                }
                    selectedDatacenter = vCenterInfo.Datacenters[_workingDatacenterMor];
                    // A previous configuration for the chosen datacenter enables the add-node
                    // option in SelectTemplate and supplies the target list for the update views.
                    prevConfig = vCenterInfo.PrevConfigs.ContainsKey(_workingDatacenterMor)
                        ? vCenterInfo.PrevConfigs[_workingDatacenterMor]
                        : null;
                }
                UpdateStatusBarConnectionInfo();
                var selectedTemplate = SelectTemplate(prevConfig);

                if (selectedTemplate == null)
                {
                    Log.LogInfo("ConnectToVcenter() user cancelled SelectTemplate dialog.");
                    return false;
                }

                _currentTemplate = selectedTemplate.Value;

                Log.LogInfo($"Scenario selected: {_currentTemplate}");
                RaiseTelemetryScenarioSelected(_currentTemplate);

                // Only the new-deployment and add-node scenarios deploy VMs, so only they need a
                // Windows version and allow loading or saving configuration files.
                if (_currentTemplate != TemplateOptions.VirtualSanUpdate && _currentTemplate != TemplateOptions.VasaUpdate && _currentTemplate != TemplateOptions.InstallVCP && _currentTemplate != TemplateOptions.UpdateVCP)
                {
                    if (!AskUserForWindowsVersion())
                    {
                        return false;
                    }

                    MainWindowDataContext.LoadSaveEnabled = true;
                }

                if (_currentTemplate == TemplateOptions.VirtualSanUpdate)
                {
                    MainWindowDataContext.LoadSaveEnabled = false;
                    // Potential servers are the VM names or addresses of the previous
                    // configuration's target hosts, else every VM name in the datacenter, else
                    // null when neither exists. For example, with no previous configuration and
                    // VMs "a" and "b" in the datacenter, the list is ["a", "b"].
                    var targetHost =
                        prevConfig?.TargetHosts?.Select(h => h.VmNameOrAddress)
                            .ToArray() ?? selectedDatacenter?.VirtualMachineNames;
                    InitUpdateScenario(targetHost);
                    MainView.Content = new UpdateTemplateLayout { DataContext = _updateViewModel };
                }
                else if (_currentTemplate == TemplateOptions.InstallVCP)
                {
                    MainWindowDataContext.LoadSaveEnabled = false;
                    var targetHost =
                        prevConfig?.TargetHosts?.Select(h => h.VmNameOrAddress)
                            .ToArray() ?? selectedDatacenter?.VirtualMachineNames;
                    InitInstallVCPScenario(targetHost);
                    MainView.Content = new InstallVCPTemplateLayout { DataContext = _installVCPViewModel };
                }
                else if (_currentTemplate == TemplateOptions.UpdateVCP)
                {
                    MainWindowDataContext.LoadSaveEnabled = false;
                    var targetHost =
                        prevConfig?.TargetHosts?.Select(h => h.VmNameOrAddress)
                            .ToArray() ?? selectedDatacenter?.VirtualMachineNames;
                    InitUpdateVCPScenario(targetHost);
                    MainView.Content = new UpdateVCPTemplateLayout { DataContext = _updateVCPViewModel };
                }
                else if (_currentTemplate == TemplateOptions.VasaUpdate)
                {
                    MainWindowDataContext.LoadSaveEnabled = false;
                    var targetHost =
                        prevConfig?.TargetHosts?.Select(h => h.VmNameOrAddress)
                            .ToArray() ?? selectedDatacenter?.VirtualMachineNames;
                    InitVasaUpdateScenario(targetHost);
                    MainView.Content = new VasaProviderUpdateTemplateLayout { DataContext = _vasaUpdateViewModel };
                    // Only this view and the configuration view start the keep-alive loop; the
                    // server update and both plugin views do not.
                    StartKeepConnectionAlive();
                }
                else
                {
                    // The previous configuration is kept only when adding a node; a new
                    // deployment, which wizard mode can still offer next to add node, starts from
                    // defaults.
                    _prevConfig = _currentTemplate == TemplateOptions.VirtualSanNode ? prevConfig : null;

                    // Hosts are filtered by name and the network is looked up by reference; both
                    // fields were set together during datacenter selection.
                    var hosts = vCenterInfo.HostInventory.Where(a => a.Datacenter.Name == _workingDatacenter).ToArray();
                    var net = vCenterInfo.Networks[_workingDatacenterMor];
                    InitConfig(hosts, net);
                    // The view model wraps the configuration InitConfig just built and becomes the
                    // data context of the new layout.
                    _configViewModel = new DeploymentConfigurationViewModel(_config);
                    MainView.Content = new ConfigurationLayout { DataContext = _configViewModel };
                    StartKeepConnectionAlive();
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.LogError($"ConnectToVcenter() exception: {ex.Message} {ex.StackTrace}");

                // In unattended mode any failure ends the process with -1 here; wizard mode falls
                // through and returns false.
                if (!App.IsWizardMode)
                {
                    Environment.Exit(-1);
                }
            }

            return false;
        }

        /// <summary>
        /// Writes a "Scenario selected" telemetry event carrying the chosen template's name.
        /// </summary>
        private void RaiseTelemetryScenarioSelected(TemplateOptions template)
        {
            var store = TelemetryStore.GetStore();
            var evt = new TmyEventData
            {
                Application = "VDW",
                Component = Constants.UI_COMPONENT_NAME,
                Event = new Event
                {
                    EventType = "Scenario selected",
                    Time = DateTime.UtcNow,
                },
                Params = new[]
                {
                    new TmyEventParam
                    {
                        Name = "Template",
                        Value = template.ToString(),
                    },
                },
            };

            store.Write(evt);
        }

        /// <summary>
        /// Cancels the running transfer, if any, and waits until DownloadInstallationFiles has left
        /// its retry loop. The flag is set first because the catch in that loop reads it. The wait
        /// on mDownloadFinished runs on a pool thread: the download's continuations resume on the
        /// UI thread, so blocking the UI thread itself would keep the event from being set. With no
        /// transfer running nothing is waited on.
        /// </summary>
        private async Task DownloadCancelAndWaitForFinish(bool isNonFaultCancel)
        {
            Log.LogInfo($"DownloadCancelAndWaitForFinish isNonFaultCancel:{isNonFaultCancel}");
            _isNonFaultCancel = isNonFaultCancel;
            if (_downloader != null)
            {
                _downloader.Cancel();

                await Task.Run(() =>
                {
                    Log.Write("Wait...for isDownloadFinished");
                    mDownloadFinished.WaitOne();
                    Log.Write("Wait...for isDownloadFinished Done");
                });
            }
            Log.LogInfo("DownloadCancelAndWaitForFinish Done");
        }

        /// <summary>
        /// Starts the download batch for the current template and Windows choice. If a transfer is
        /// running with the same three values the call returns; if any value differs that transfer
        /// is cancelled and awaited first. For example, a running VirtualSan, FullGUI, Win2022
        /// batch is cancelled when the user reconnects and picks VirtualSanUpdate, and the new
        /// batch fetches the server installer, its components and the plugin installer. With no
        /// transfer running, a new batch always starts.
        /// </summary>
        private async Task DownloadInstallationFilesTrigger()
        {
            Log.LogInfo("DownloadInstallationFilesTrigger Start");
            if (_downloader != null)
            {
                if (_taskLoadTemplate != _currentTemplate ||
                    _taskLoadWinType != Wizard.GetInstance().WindowsType ||
                    _taskLoadWinVer != Wizard.GetInstance().WindowsVersion)
                {
                    Log.LogInfo("DownloadInstallationFilesTrigger template is different, canceling task");
                    await DownloadCancelAndWaitForFinish(true);
                }
                else
                {
                    return;
                }
            }
            _taskLoadTemplate = _currentTemplate;
            _taskLoadWinType = Wizard.GetInstance().WindowsType;
            _taskLoadWinVer = Wizard.GetInstance().WindowsVersion;

            await DownloadInstallationFiles(_taskLoadTemplate, _taskLoadWinType, _taskLoadWinVer);
            Log.LogInfo("DownloadInstallationFilesTrigger Done");
        }

        /// <summary>
        ///     Downloads installation files
        /// </summary>
        /// <param name="template"></param>
        /// <param name="winType"></param>
        /// <returns></returns>
        private async Task DownloadInstallationFiles(TemplateOptions template, OperatingSystemType winType,
            KnownWindowsVersion winVer)
        {
            // Fetches every file the template needs, in order, with the UI's download flag set for
            // the duration. On failure the user may retry, which restarts the list from its first
            // file; files already present may be skipped inside DownloadFileAsync. A deliberate
            // cancel ends the loop without a prompt. Exceptions from the downloads are caught
            // here, and the finished event is set at the end either way.
            Log.LogInfo($"DownloadInstallationFiles {template} {winVer} {winType}");
            MainWindowDataContext.DownloadInProgress = true;
            mDownloadFinished.Reset();
            
            bool retry;
            do
            {
                retry = false;
                try
                {
                    // File sets: server update needs the server installer, its components and the
                    // plugin installer; VASA update only the VASA installer; plugin install or
                    // update only the plugin installer; new deployment and add node need the
                    // server installer, the VASA installer when App.InstallVasaProvider is set,
                    // the plugin installer and the Windows image.
                    if (template == TemplateOptions.VirtualSanUpdate)
                    {
                        await DownloadHvsanInstallerAsync();
                        await this.DownloadHvsanComponentsAsync();
                        await DownloadVmwarePluginInstallerAsync();
                    }
                    else if (template == TemplateOptions.VasaUpdate)
                    {
                        await DownloadVasaProviderInstallerAsync();
                    }
                    else if (template == TemplateOptions.InstallVCP || template == TemplateOptions.UpdateVCP)
                    {
                        await DownloadVmwarePluginInstallerAsync();
                    }
                    else
                    {
                        if (template != TemplateOptions.VirtualSanUpdate)
                        {
                            await DownloadHvsanInstallerAsync();
                        }

                        if (App.InstallVasaProvider)
                        {
                            await DownloadVasaProviderInstallerAsync();
                        }

                        await DownloadVmwarePluginInstallerAsync();
                        await DownloadHvsanImageAsync(winType, winVer);
                    }
                }
                catch (Exception ex)
                {
                    // A deliberate cancel clears the flag so a later genuine failure is reported
                    // normally.
                    if (_isNonFaultCancel)
                    {
                        _isNonFaultCancel = false;
                        Log.LogInfo("DownloadInstallationFiles canceled by User");
                        retry = false;
                    }
                    else
                    {
                        Log.LogError(ex);

                        string msg = string.Format(ExtensionResources.DownloaderFailed, Environment.NewLine,
                            $"{ex.Message} {ex.InnerException?.Message}");
                        // Choosing No ends the loop with _downloadException still set, so
                        // DeployButton_Click will offer the retry again.
                        MessageBoxResult result =
                            MsgBoxHelper.ShowAlertYesNo(this,
                                msg + Environment.NewLine + ExtensionResources.DownloaderRetry, _downloadTitle);
                        if (result == MessageBoxResult.Yes)
                        {
                            retry = true;
                        }
                    }
                }
            } while (retry);

            Log.LogInfo($"DownloadInstallationFiles {template} Done");
            MainWindowDataContext.DownloadInProgress = false;
            // Releases any DownloadCancelAndWaitForFinish waiting on this batch.
            mDownloadFinished.Set();
        }

        private async Task DownloadHvsanInstallerAsync()
        {
            await DownloadFileAsync(DownloadManager.HvsanInstallerUrl,
                Path.GetFullPath(Settings.Default.EvveVexServerInstallerPath),
                ExtensionResources.DownloaderSSYInstallerTitle);
        }

        /// <summary>
        /// Fetches extra components into the folder of the server installer, each under the file
        /// name taken from the end of its URL. A failing component, including one interrupted by a
        /// cancel, is only logged and the loop moves on, so these files never fail the batch. The
        /// null check covers an installer path with no parent folder.
        /// </summary>
        private async Task DownloadHvsanComponentsAsync()
        {
            string installerPath = Path.GetFullPath(Settings.Default.EvveVexServerInstallerPath);
            string installerDir = Path.GetDirectoryName(installerPath);
            if (installerDir == null)
            {
                return;
            }

            foreach (var url in DownloadManager.HvsanComponentsUrls)
            {
                try
                {
                    string fileName = Path.GetFileName(url);
                    if (fileName != null)
                    {
                        await DownloadFileAsync(url, Path.Combine(installerDir, fileName),
                            ExtensionResources.DownloaderSSYComponentsTitle);
                    }
                }
                catch (Exception ex)
                {
                    Log.LogInfo($"Failed to download SANsymphony component from {url}. {ex}");
                }
            }
        }

        private async Task DownloadVasaProviderInstallerAsync()
        {
            await DownloadFileAsync(DownloadManager.VasaProviderInstallerUrl,
                Path.GetFullPath(Settings.Default.VasaProviderInstallerPath),
                ExtensionResources.DownloaderVasaProviderInstallerTitle);
        }

        private async Task DownloadVmwarePluginInstallerAsync()
        {
            await DownloadFileAsync(DownloadManager.VmwarePluginInstallerUrl,
                Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath),
                ExtensionResources.DownloaderVmwarePluginInstallerTitle);
        }

        /// <summary>
        /// Maps the Windows version and edition to an image URL and a local media path. 2019, 2022
        /// and 2025 each have Server Core and full variants; for example Win2022 with ServerCore
        /// uses Hvsan2022CoreImageUrl and InstallationMediaCore2022. Any other version falls to the
        /// generic image, which has no Server Core variant, so that combination throws with the
        /// Server2016NotSupported text.
        /// </summary>
        private async Task DownloadHvsanImageAsync(OperatingSystemType winType, KnownWindowsVersion winVer)
        {
            string url;
            string media;

            KnownWindowsVersion isoVersion = winVer;

            switch (isoVersion)
            {
                case KnownWindowsVersion.Win2019:
                    url = winType == OperatingSystemType.ServerCore
                        ? DownloadManager.Hvsan2019CoreImageUrl
                        : DownloadManager.Hvsan2019ImageUrl;
                    media = winType == OperatingSystemType.ServerCore
                        ? Settings.Default.InstallationMediaCore2019
                        : Settings.Default.InstallationMedia2019;
                    break;
                case KnownWindowsVersion.Win2022:
                    url = winType == OperatingSystemType.ServerCore
                        ? DownloadManager.Hvsan2022CoreImageUrl
                        : DownloadManager.Hvsan2022ImageUrl;
                    media = winType == OperatingSystemType.ServerCore
                        ? Settings.Default.InstallationMediaCore2022
                        : Settings.Default.InstallationMedia2022;
                    break;
                case KnownWindowsVersion.Win2025:
                    url = winType == OperatingSystemType.ServerCore
                        ? DownloadManager.Hvsan2025CoreImageUrl
                        : DownloadManager.Hvsan2025ImageUrl;
                    media = winType == OperatingSystemType.ServerCore
                        ? Settings.Default.InstallationMediaCore2025
                        : Settings.Default.InstallationMedia2025;
                    break;
                default:

                    if (winType == OperatingSystemType.ServerCore)
                    {
                        Log.LogError(Properties.Resources.Server2016NotSupported);
                        throw new Exception(Properties.Resources.Server2016NotSupported);
                    }

                    url = DownloadManager.HvsanImageUrl;
                    media = Settings.Default.InstallationMedia;
                    break;
            }

            Log.LogInfo($"Using: {isoVersion} HvsanImageDownloadUrl:{url}");

            await DownloadFileAsync(url, Path.GetFullPath(media), ExtensionResources.DownloaderSSYImageTitle);
        }

        /// <summary>
        ///     Downloads file
        /// </summary>
        /// <param name="downloadRemotePath"></param>
        /// <param name="downloadLocalPath"></param>
        /// <returns>The entity containing real remote and local date</returns>
        private async Task DownloadFileAsync(string downloadRemotePath, string downloadLocalPath, string caption)
        {
            // Fetches one file with progress shown in the window. The title first reads as
            // verifying and switches to downloading only when the downloader reports the remote
            // file as new. With PreventDownloadIfLocalFileExists set, an existing local file
            // returns before the progress bar appears. Exceptions from the transfer or from the
            // completed callback are kept in _downloadException and rethrown only after the
            // progress bar is hidden and _downloader cleared.
            Log.LogInfo("DownloadFile() " + downloadRemotePath + "->" + downloadLocalPath);
            _downloadTitle = ExtensionResources.DownloaderVerifying + " " + caption;
            DownloadProgressBarTitle.Text = _downloadTitle;
            DownloaderOnProgressChanged(new DownloadProgress { Progress = 0 });
            // Cleared per file, so after a batch it holds only the last failure.
            _downloadException = null;
            if (Settings.Default.PreventDownloadIfLocalFileExists &&
                File.Exists(downloadLocalPath))
            {
                return;
            }
            DownloadProgressBarTitle.Visibility = Visibility.Visible;
            DownloadProgressBarGrid.Visibility = Visibility.Visible;
            try
            {
                _downloader = DownloadManager.Create(downloadRemotePath, downloadLocalPath);
                var isNewFile = await _downloader.IsNewFileAsync();
                if (isNewFile)
                {
                    _downloadTitle = ExtensionResources.DownloaderDownloading + " " + caption;
                    DownloadProgressBarTitle.Text = _downloadTitle;

                    // check space
                    DriveInfo drive = new DriveInfo(downloadLocalPath);
                    long driveSize = drive.TotalFreeSpace;
                    long remoteFileSize = await _downloader.GetFileSizeAsync();
                    // Free space must exceed the remote size, so equal space also fails. For
                    // example 10 GB free against a 12 GB image throws the not-enough-space
                    // IOException, which reaches the retry prompt in DownloadInstallationFiles.
                    if (driveSize <= remoteFileSize)
                    {
                        throw new IOException(ExtensionResources.DownloaderFailedNotEnoughSpace);
                    }

                    // Handlers are attached to this downloader instance only, which is dropped in
                    // the finally block, so they do not pile up across files.
                    _downloader.DownloadFileCompleted += DownloaderOnDownloadFileCompleted;
                    _downloader.ProgressChanged += DownloaderOnProgressChanged;
                    Log.LogInfo($"DownloadFile() {downloadRemotePath} FileSize: {remoteFileSize}");
                    await _downloader.DownloadFileAsync();
                }
                else
                {
                    // An up-to-date file is not downloaded; the bar is just kept at 0 before being
                    // hidden.
                    DownloaderOnProgressChanged(new DownloadProgress { Progress = 0 });
                }
            }
            catch (Exception ex)
            {
                _downloadException = ex;
            }
            finally
            {
                // Cleared on every exit so the cancel code sees no running transfer between files.
                _downloader = null;
            }

            DownloadProgressBarTitle.Visibility = Visibility.Hidden;
            DownloadProgressBarGrid.Visibility = Visibility.Hidden;

            Log.LogInfo("DownloadFile() Done " + downloadRemotePath + "->" + downloadLocalPath);

            // we have to throw exception, if there is any exception caught in DownloadProgressChanged callback
            if (_downloadException != null)
            {
                throw _downloadException;
            }
        }

        /// <summary>
        /// Shows the percentage with one decimal; for example 42.37 is displayed as "42.4%" in the
        /// current culture's number format.
        /// </summary>
        private void DownloaderOnProgressChanged(DownloadProgress downloadProgress)
        {
            DownloadProgressBarValue.Value = downloadProgress.Progress;
            DownloadProgressBarValueText.Text = $"{DownloadProgressBarValue.Value:N1}%";
        }

        /// <summary>
        /// A null argument means success and leaves any earlier error in place.
        /// </summary>
        private void DownloaderOnDownloadFileCompleted(Exception exception)
        {
            if (exception != null)
                _downloadException = exception;
        }

        /// <summary>
        ///     Selects template scenario
        /// </summary>
        /// <returns>True if select template</returns>
        private TemplateOptions? SelectTemplate(DeploymentConfiguration prevConfig)
        {
            // Returns the chosen scenario, or null when the wizard dialog is cancelled. Wizard
            // mode offers new deployment when the datacenter has no previous configuration,
            // otherwise add node plus new deployment only if AlwaysShowNewHvsanOption is set;
            // server update and both plugin scenarios are always offered and the VASA update never
            // is. Unattended modes map the wizard type to one template, and any unlisted type ends
            // in the ArgumentException.
            if (App.IsWizardMode)
            {
                var options = new List<TemplateOptions>();

                if (prevConfig == null)
                {
                    options.Add(TemplateOptions.VirtualSan);
                }
                else
                {
                    if (Settings.Default.AlwaysShowNewHvsanOption)
                    {
                        // Show anyway
                        options.Add(TemplateOptions.VirtualSan);
                    }

                    options.Add(TemplateOptions.VirtualSanNode);
                }

                options.Add(TemplateOptions.VirtualSanUpdate);
                options.Add(TemplateOptions.InstallVCP);
                options.Add(TemplateOptions.UpdateVCP);

                var viewModel = new TemplateSelectionViewModel(options.ToArray());

                var selDialog = new TemplateSelectionPage
                {
                    DataContext = viewModel,
                    Owner = this
                };

                if (selDialog.ShowDialog() != true)
                    return null;

                return viewModel.SelectedOption;
            }
            else
            {
                if (Wizard.GetInstance().WizardType == WizardType.UnattendedDeploy)
                {
                    return TemplateOptions.VirtualSan;
                }

                if (Wizard.GetInstance().WizardType == WizardType.UnattendedAddNode)
                {
                    // Adding a node needs the datacenter's existing configuration; without one the
                    // exception ends the unattended run through ConnectToVcenter's catch.
                    if (prevConfig == null)
                    {
                        throw new Exception("No existing node found for Add Node scenario");
                    }

                    return TemplateOptions.VirtualSanNode;
                }

                if (Wizard.GetInstance().WizardType == WizardType.UnattendedUpdate)
                {
                    return TemplateOptions.VirtualSanUpdate;
                }
                
                if (Wizard.GetInstance().WizardType == WizardType.UnattendedInstallVCP)
                {
                    return TemplateOptions.InstallVCP;
                }
                
                if (Wizard.GetInstance().WizardType == WizardType.UnattendedUpdateVCP)
                {
                    return TemplateOptions.UpdateVCP;
                }
            }

            throw new ArgumentException("WizardType");
        }

        private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// In unattended mode a close is refused while a download or deployment runs;
        /// QuitIfUnattended and UpdateViewModel_OnUpdateStop clear DeployInProgress before calling
        /// Close, which lets their close through. Wizard mode closes regardless. Logs are uploaded
        /// before StopEngine, which may still cancel the close if the user declines to abort a
        /// running action. The close decision is fixed once the handler reaches its first await, so
        /// the closing window does not wait for the download cancel.
        /// </summary>
        private async void Window_Closing(object sender, CancelEventArgs e)
        {
            Log.LogInfo($"Window_Closing IsWizardMode:{App.IsWizardMode} DownloadInProgress:{MainWindowDataContext.DownloadInProgress} DeployInProgress:{MainWindowDataContext.DeployInProgress}");
            if(!App.IsWizardMode)
            {
                if (MainWindowDataContext.DownloadInProgress || MainWindowDataContext.DeployInProgress)
                {
                    e.Cancel = true;
                    return;
                }
            }
            CopyDimvLogsToVms();

            StopEngine(e);

            await DownloadCancelAndWaitForFinish(true);
        }

        /// <summary>
        /// Zips the application log and InstallLog.txt, where they exist, into a time-stamped file
        /// in the current directory, copies it to each known VM, then deletes the local zip. VM
        /// names come from the configuration's deployment targets and from the servers of any
        /// active update or plugin view model. Every error is logged and swallowed, so it does not
        /// stop the window from closing.
        /// </summary>
        private void CopyDimvLogsToVms()
        {
            try
            {
                // Only the default interactive mode tells the user about the upload first.
                if (Wizard.GetInstance().WizardType == WizardType.DefaultUI)
                    MessageBox.Show(Properties.Resources.UploadDimvZipFileInfo, "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                var logFilePath = Log.LogFileName;
                var installLogPath = "InstallLog.txt";
                string[] filesToArchive = { logFilePath, installLogPath };

                // The name has one-second resolution; ZipFile.Open in Create mode throws if the
                // file already exists, which the outer catch only logs.
                var zipFileName = "dimvlogs-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".zip";
                using (var validateArchive = ZipFile.Open(zipFileName, ZipArchiveMode.Create))
                {
                    foreach (var file in filesToArchive)
                    {
                        if (File.Exists(file))
                        {
                            validateArchive.CreateEntryFromFile(file, file);
                        }
                    }
                }

                var dimvVmNames = new List<string>();
                // Credentials start as the configuration's VM account; each active scenario view
                // model that does not use default credentials overwrites them, so the last one
                // checked wins and one credential serves all VMs. If none applies, null is passed
                // on.
                var networkCredentials = (NetworkCredential)null;

                if (_config != null)
                {
                    // Deployment targets of the current configuration, plus for add node those of
                    // the previous one, so existing nodes receive the logs too.
                    var targetHostVmNames = _config.Inventory?.Where(h => h.IsDeploymentTarget).Select(x => x.VmName).ToList();
                    dimvVmNames.AddRange(targetHostVmNames);

                    if (_currentTemplate == TemplateOptions.VirtualSanNode && _prevConfig != null)
                    {
                        var prevTargetHostVmNames = _prevConfig.Inventory?.Where(h => h.IsDeploymentTarget).Select(x => x.VmName).ToList();
                        dimvVmNames.AddRange(prevTargetHostVmNames);
                    }

                    var username = _config.GetSection<VmConfigurationSection>().UserName;
                    var password = _config.GetSection<VmConfigurationSection>().Password;
                    networkCredentials = new NetworkCredential(username, password);
                }

                if (_updateViewModel != null)
                {
                    // Server list: the potential servers if set, else the DNS names of the listed
                    // servers, else the single server field; the "?." makes the middle step null
                    // when Servers is null, so the chain falls through to the last choice.
                    var servers = _updateViewModel.PotentialServers ?? _updateViewModel.Servers?.Select(x => x.Server.DnsName)
                        .ToArray() ?? new string[] { _updateViewModel.Server };
                    dimvVmNames.AddRange(servers);

                    if (!_updateViewModel.UseDefaultCredentials)
                    {
                        networkCredentials = new NetworkCredential(_updateViewModel.UserName, _updateViewModel.Password);
                    }
                }

                if (_installVCPViewModel != null)
                {
                    var servers = _installVCPViewModel.PotentialServers ?? _installVCPViewModel.Servers?.Select(x => x.HostName)
                        .ToArray() ?? new string[] { _installVCPViewModel.Server };
                    dimvVmNames.AddRange(servers);

                    if (!_installVCPViewModel.UseDefaultCredentials)
                    {
                        networkCredentials = new NetworkCredential(_installVCPViewModel.UserName, _installVCPViewModel.Password);
                    }
                }

                if (_updateVCPViewModel != null)
                {
                    var servers = _updateVCPViewModel.PotentialServers ?? _updateVCPViewModel.Servers?.Select(x => x.HostName)
                        .ToArray() ?? new string[] { _updateVCPViewModel.Server };
                    dimvVmNames.AddRange(servers);

                    if (!_updateVCPViewModel.UseDefaultCredentials)
                    {
                        networkCredentials = new NetworkCredential(_updateVCPViewModel.UserName, _updateVCPViewModel.Password);
                    }
                }

                Log.LogInfo("CopyDimvLogsToVms(): VMs from the ViewModels and configs: " + String.Join(",", dimvVmNames));

                // Parallel.ForEach blocks the calling thread until every VM is done. Names are not
                // de-duplicated, so a VM listed twice receives the zip twice and the second copy
                // overwrites the first.
                Parallel.ForEach(dimvVmNames, VM =>
                {
                    try
                    {
                        // check the connectivity to the remote vm
                        var connectionPrerequisite = new ConnectionPrerequisite
                        {
                            ComputerName = VM,
                            Credential = networkCredentials,
                            DontCheckSmb = true,
                            DontCheckWmi = false,
                        };
                        // SMB is skipped and WMI is checked; only a reachable VM gets the copy,
                        // into the dimvlogs folder under the program directory on that VM,
                        // replacing any file of the same name.
                        var connectionResult = connectionPrerequisite.Execute();

                        if (connectionResult.State == ResultState.Succeeded)
                        {
                            // copy zip to the remote vm's dimvlogs location
                            var newFileInstallAction = new EvveVex.SmartDeployment.Actions.Installation.DistributeFileInstallAction()
                            {
                                ComputerName = VM,
                                Credential = networkCredentials,
                                SourcePath = Path.GetFullPath(zipFileName),
                                DestinationPath = Path.GetFullPath(@"C:\Program Files\EvveVex\dimvlogs\" + zipFileName),
                                SkipIfExists = false,
                                Overwrite = true,
                            };
                            var fileInstallationResult = newFileInstallAction.Execute();

                            if (fileInstallationResult.State == ResultState.Succeeded)
                            {
                                Log.LogInfo("CopyDimvLogsToVms(): Successfully copied the file '" + zipFileName + "' to the remote VM '" + VM + "'");
                            }
                            else
                            {
                                Log.LogError("CopyDimvLogsToVms(): Failed to copy the file '" + zipFileName + "' to the remote VM '" + VM + "'");
                            }
                        }
                        else
                        {
                            Log.LogError("CopyDimvLogsToVms(): Failed to connect to the remote VM '" + VM + "'");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.LogError(ex);
                    }
                });

                // The local zip is deleted only after all copies have finished.
                if (File.Exists(zipFileName))
                {
                    File.Delete(zipFileName);
                }
            }
            catch (Exception ex)
            {
                Log.LogError(ex);
            }
        }

        /// <summary>
        /// Writes _config to an XML template for the current scenario;
        /// isSaveExpertPoolConfigEnabled decides whether expert pool settings go into the file.
        /// Failures are shown in an error box and reported as false.
        /// </summary>
        private bool SaveConfig(string filenameConfig, bool isSaveExpertPoolConfigEnabled)
        {
            Log.LogInfo("SaveConfig " + filenameConfig);

            try
            {
                // Convert target hosts to a variable to store it in xml file(only in new format)
                _config.SaveTargetHostsToXMLVar();

                _config.SaveToXmlTemplate(filenameConfig, _currentTemplate, isSaveExpertPoolConfigEnabled);
                Log.LogInfo("SaveConfig Done " + filenameConfig);
                return true;
            }
            catch (Exception ex)
            {
                var message = "SaveConfig Error: " + ex.Message;
                MsgBoxHelper.ShowAlertError(this, message, ex, "Error");
            }

            return false;
        }

        /// <summary>
        /// Asks for a target file and, when automatic pool creation is on, whether to include
        /// expert pool settings, then saves. Errors thrown outside SaveConfig end in a plain
        /// message box.
        /// </summary>
        private async void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog
                {
                    Filter = "Xml Config files (*.xml)|*.xml",
                    DefaultExt = "xml",
                    AddExtension = true
                };

                if (fileDialog.ShowDialog() == true)
                {
                    bool autoCreatePool = _config.GetSection<VmConfigurationSection>().AutoCreatePool;
                    var isSaveExpertPoolConfigEnabled = false;
                    if (autoCreatePool)
                        isSaveExpertPoolConfigEnabled = MsgBoxHelper.ShowAlertYesNo(this,
                            Properties.Resources.IsSaveExpertPoolConfigUserInput,
                            "Info") == MessageBoxResult.Yes;

                    string filename = fileDialog.FileName;
                    bool res = SaveConfig(filename, isSaveExpertPoolConfigEnabled);
                    if (res)
                    {
                        MessageBox.Show("Configuration saved to " + filename, "Configuration saved",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        MsgBoxHelper.ShowAlertError(this, "Saved config to " + filename + " Error", "Error");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error SaveButton_Click " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces _config with one read from an XML template, keeping from the current
        /// configuration the host inventory, guest configuration sections, passwords, VM name
        /// prefix, backup folder and preferred sizes. In unattended mode a failure ends the process
        /// with -1; in wizard mode a failure after parsing restores the previous configuration and
        /// its view. Returns true only when the new view is in place.
        /// </summary>
        private bool LoadConfig(string filenameConfig)
        {
            Log.LogInfo("LoadConfig " + filenameConfig);
            // Kept so the catch below can put it back.
            DeploymentConfiguration oldConfig = _config;
            try
            {
                if (!File.Exists(filenameConfig))
                {
                    var message = "LoadConfig Error File not exists " + filenameConfig;
                    MsgBoxHelper.ShowAlertError(this, message, "Error");
                    return false;
                }

                DeploymentConfiguration newConfig;
                try
                {
                    newConfig = DeploymentConfiguration.LoadFromXmlTemplate(filenameConfig,
                        _currentTemplate,
                        _config?.Sections?.FirstOrDefault(s => s is NetConfigurationSection) as NetConfigurationSection);
                }
                catch (Exception ex)
                {
                    var message = "LoadConfig Error. Wrong data in configuration file.";
                    // Only schema errors add their own text to the message; other parse errors
                    // show the generic line.
                    if (ex is System.Xml.Schema.XmlSchemaException)
                    {
                        message = message + "\n" + ex.Message;
                    }
                    MsgBoxHelper.ShowAlertError(this, message, ex, "Error");
                    if (!App.IsWizardMode)
                    {
                        Environment.Exit(-1);
                    }
                    return false;
                }
                _config = newConfig;

                // The live vCenter inventory is carried over, then the target hosts stored in the
                // file are applied to it; this is the counterpart of SaveConfig's
                // SaveTargetHostsToXMLVar call.
                _config.Inventory = oldConfig.Inventory;
                _config.RestoreTargetHostsFromXMLVar();

                bool autoCreatePool = _config.GetSection<VmConfigurationSection>().AutoCreatePool;
                bool isLoadExpertPoolConfigEnabled = false;
                // The expert pool question only arises when the loaded configuration enables
                // automatic pool creation and the file contains expert pool settings; wizard mode
                // asks, unattended mode uses the ExpertPool command parameter.
                if (autoCreatePool && newConfig.serverConfiguration.ExpertPoolConfig != null)
                {                   
                    if (App.IsWizardMode)
                    {
                        isLoadExpertPoolConfigEnabled = MsgBoxHelper.ShowAlertYesNo(this,
                                                        Properties.Resources.IsLoadExpertPoolConfigUserInput,
                                                        "Info") == MessageBoxResult.Yes;
                    }
                    else
                    {
                        Log.LogInfo($"Using command param ExpertPool to determine if expert pool settings need to be loaded from the XML.");
                        isLoadExpertPoolConfigEnabled = Wizard.GetInstance().CommandParameters.ExpertPool;
                    }

                    Log.LogInfo($"Loading expert pool configuration from the XML is {(isLoadExpertPoolConfigEnabled ? "enabled" : "disabled")}");
                }

                _config.RestoreServerConfigurationFromXMLVar(isLoadExpertPoolConfigEnabled);

                // Every section is pointed at the new configuration object.
                foreach (var section in _config.Sections)
                {
                    section.Configuration = _config;
                }

                // Guest configuration sections from the file are dropped and the current ones
                // appended, so they end up last in the section order.
                _config.Sections = _config.Sections.Where(s => !(s is GuestConfigurationSection)).ToArray();
                _config.Sections = _config.Sections.Concat(oldConfig.Sections.Where(s => s is GuestConfigurationSection).ToArray()).ToArray();

                _config.GetSection<VmConfigurationSection>().Password =
                    oldConfig.GetSection<VmConfigurationSection>().Password;
                _config.GetSection<VmConfigurationSection>().RalnezoAdminPassword =
                    oldConfig.GetSection<VmConfigurationSection>().RalnezoAdminPassword;
                _config.GetSection<VmConfigurationSection>().GeneratedPassword =
                    oldConfig.GetSection<VmConfigurationSection>().GeneratedPassword;

                // Unattended runs take both passwords from the command line, replacing the values
                // just copied.
                if (!App.IsWizardMode)
                {
                    _config.GetSection<VmConfigurationSection>().Password =
                        Wizard.GetInstance().CommandParameters.VmPassword;
                    _config.GetSection<VmConfigurationSection>().RalnezoAdminPassword =
                        Wizard.GetInstance().CommandParameters.RalnezoAdminPassword;
                }

                _config.GetSection<VmConfigurationSection>().Prefix =
                    oldConfig.GetSection<VmConfigurationSection>().Prefix;

                _config.GetSection<VmConfigurationSection>().StorageBackupFolder =
                    oldConfig.GetSection<VmConfigurationSection>().StorageBackupFolder;

                _config.GetSection<VmConfigurationSection>().PreferedCpuCount =
                    oldConfig.GetSection<VmConfigurationSection>().PreferedCpuCount;
                _config.GetSection<VmConfigurationSection>().PreferedDiskSize =
                    oldConfig.GetSection<VmConfigurationSection>().PreferedDiskSize;
                _config.GetSection<VmConfigurationSection>().PreferedRamSize =
                    oldConfig.GetSection<VmConfigurationSection>().PreferedRamSize;
                _config.RestoreNetworkingConfiguration(_currentTemplate);

                // Keeps the section list consistent with AutoCreatePool, as TogglePoolSection
                // does.
                if (!autoCreatePool)
                    _config.Sections = _config.Sections.Where(x => !(x is PoolSettingConfigurationSection))
                        .ToArray();

                _configViewModel = new DeploymentConfigurationViewModel(_config);
                MainView.Content = new ConfigurationLayout {DataContext = _configViewModel};

                Logging.PrintConfigInfo(_config);

                Log.LogInfo("LoadConfig Done " + filenameConfig);
                return true;
            }
            catch (Exception ex)
            {
                var message = "LoadConfig Error. " + ex.Message;
                MsgBoxHelper.ShowAlertError(this, message, ex, "Error");
                if (!App.IsWizardMode)
                {
                    Environment.Exit(-1);
                }

                Log.LogWarning("LoadConfig Error. Restoring old config");
                _config = oldConfig;
                _configViewModel = new DeploymentConfigurationViewModel(_config);
                MainView.Content = new ConfigurationLayout { DataContext = _configViewModel };
                Log.LogWarning("LoadConfig Error. Restore done");
            }

            return false;
        }

        /// <summary>
        /// Adds one pool settings section at the end when automatic pool creation is on and none
        /// exists, removes every such section when it is off, then rebuilds the view model and
        /// layout so the form shows the new section list.
        /// </summary>
        public void TogglePoolSection()
        {
            var autoCreatePool = _config.GetSection<VmConfigurationSection>().AutoCreatePool;
            if (autoCreatePool)
            {
                if (!Array.Exists(_config.Sections,
                    x => x is PoolSettingConfigurationSection))
                {
                    _config.Sections = _config.Sections.Append(new PoolSettingConfigurationSection(_config)).ToArray();
                }
            }
            else
            {
                _config.Sections = _config.Sections.Where(x => !(x is PoolSettingConfigurationSection)).ToArray();
            }
            _configViewModel = new DeploymentConfigurationViewModel(_config);
            MainView.Content = new ConfigurationLayout { DataContext = _configViewModel };
        }

        /// <summary>
        /// A cancelled file dialog returns silently; load errors were already shown by LoadConfig,
        /// so failure is only logged here.
        /// </summary>
        private async void LoadButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog
                {
                    AddExtension = true,
                    CheckFileExists = true,
                    CheckPathExists = true,
                    DefaultExt = ".xml",
                    Filter = "XML Template|*.xml",
                    Multiselect = false
                };

                string filenameLoad;
                if (fileDialog.ShowDialog() == true)
                {
                    filenameLoad = fileDialog.FileName;
                }
                else
                {
                    return;
                }

                if (LoadConfig(filenameLoad))
                {
                    MsgBoxHelper.ShowAlertInfo(this, "Configuration loaded from " + filenameLoad,
                        "Configuration");
                }
                else
                {
                    Log.LogError("Configuration NOT loaded from " + filenameLoad);
                }
            }
            catch (Exception ex)
            {
                MsgBoxHelper.ShowAlertError(this, "Error LoadButton_Click " + ex.Message, ex, "Error");
            }
        }

        /// <summary>
        /// Reconnects and on success resets the Deploy button to its initial state. The download
        /// trigger runs whatever the outcome, so a failed reconnect still restarts downloads for
        /// the current template.
        /// </summary>
        private async void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            _isConnected = await ConnectToVcenter();
            if (_isConnected)
            {
                MainWindowDataContext.DeployFinished = false;
                MainWindowDataContext.DeployButtonContent = Properties.Resources.DeployElementContent;
                MainWindowDataContext.DeployInProgress = false;
            }
            await this.DownloadInstallationFilesTrigger();
        }

        /// <summary>
        /// Acts only in unattended mode: DeployInProgress is cleared first so Window_Closing lets
        /// the close through, and the exit code is stored before closing.
        /// </summary>
        private void QuitIfUnattended(int exitCode)
        {
            if (!App.IsWizardMode)
            {
                Log.LogInfo("QuitIfUnattended() Quitting");
                MainWindowDataContext.DeployInProgress = false;
                Environment.ExitCode = exitCode;
                Close();
            }
        }

        /// <summary>
        /// Runs the Deploy button, also invoked by code in unattended modes. When the button shows
        /// Finish it closes the window. Otherwise it checks in order that a scenario exists, no
        /// download runs, the last download did not fail and the needed installers exist, then runs
        /// the active update or plugin command or validates, saves and deploys the configuration.
        /// Failed checks end unattended runs with -1, except the input checks of the update and
        /// plugin branches, which only show an error.
        /// </summary>
        private async void DeployButton_Click(object sender, RoutedEventArgs e)
        {
            if (MainWindowDataContext.DeployInProgress)
                return;
            try
            {
                Log.LogInfo("DeployButton_Click()");
                // Set at the start to block re-entry; the finally block clears it on every exit.
                MainWindowDataContext.DeployInProgress = true;
                if (MainWindowDataContext.DeployFinished)
                {
                    Log.LogInfo("FinishButton_Click()");
                    Close();
                    return;
                }

                if (_config == null && _updateViewModel == null && _vasaUpdateViewModel == null && _installVCPViewModel == null && _updateVCPViewModel == null)
                {
                    // actually should never happend
                    Log.LogError("DeployButton_Click() _config == null return");
                    QuitIfUnattended(-1);
                    return;
                }

                if (MainWindowDataContext.DownloadInProgress)
                {
                    Log.LogError("DeployButton_Click() _downloadIsProgress return");
                    MsgBoxHelper.ShowAlertInfo(this, ExtensionResources.DownloaderWaitComplete, _downloadTitle);
                    QuitIfUnattended(-1);
                    return;
                }

                if (_downloadException != null)
                {
                    var message = string.Format(ExtensionResources.DownloaderFailed, Environment.NewLine,
                        $"{_downloadException.Message} {_downloadException.InnerException?.Message}");
                    MessageBoxResult result =
                        MsgBoxHelper.ShowAlertYesNo(this,
                            message + Environment.NewLine + ExtensionResources.DownloaderRetry,
                            _downloadTitle);
                    if (result == MessageBoxResult.Yes)
                    {
                        // Even after a retry the method returns; Deploy must be pressed again once
                        // the new downloads finish.
                        await DownloadInstallationFilesTrigger();
                    }

                    QuitIfUnattended(-1);
                    return;
                }

                // The update scenario installs the server too, so it needs the installer path.
                if (_currentTemplate != TemplateOptions.VasaUpdate &&
                    _currentTemplate != TemplateOptions.InstallVCP &&
                    _currentTemplate != TemplateOptions.UpdateVCP)
                {
                    // Covers new deployment, add node and server update.
                    if (File.Exists(Path.GetFullPath(Settings.Default.EvveVexServerInstallerPath)))
                    {
                        _ssvInstallerPath = Path.GetFullPath(Settings.Default.EvveVexServerInstallerPath);
                    }
                    else
                    {
                        MsgBoxHelper.ShowAlertError(this,
                            Settings.Default.EvveVexServerInstallerPath + " not found.",
                            "No installer found");
                        QuitIfUnattended(-1);
                        return;
                    }
                }

                if (_updateViewModel != null)
                {
                    _updateViewModel.InstallerPath = _ssvInstallerPath;

                    if (string.IsNullOrEmpty(_updateViewModel.Server))
                    {
                        MsgBoxHelper.ShowAlertError(this, "Evvevex server cannot be empty.", "Error");
                        return;
                    }

                    // The plugin installer is optional for a server update; without the file no
                    // plugin path or version is set.
                    if (File.Exists(Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath)))
                    {
                        var vcpInstallerPath = Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath);
                        _updateViewModel.VCPInstallerPath = vcpInstallerPath;
                        _updateViewModel.VCPInstallerVersion = GetVCPVersion();
                    }

                    // If the command cannot run, nothing is reported and the method returns.
                    if (_updateViewModel.UpdateCommand.CanExecute(null))
                    {
                        RaiseTelemetryDeployPressed();
                        await _updateViewModel.UpdateCommand.ExecuteAsync(null);
                    }

                    return;
                }

                if (_vasaUpdateViewModel != null)
                {
                    if (File.Exists(Path.GetFullPath(Settings.Default.VasaProviderInstallerPath)))
                    {
                        var vasaInstallerPath = Path.GetFullPath(Settings.Default.VasaProviderInstallerPath);
                        _vasaUpdateViewModel.InstallerPath = vasaInstallerPath;

                        var errorString = "";

                        // The "?.Length > 0" test fails for a null password as well as an empty
                        // one. Errors are collected so all of them appear in one box.
                        if (!(_vasaUpdateViewModel.RalnezoVasaPassword?.Length > 0))
                        {
                            errorString += "RalnezoVasa password cannot be empty.\r\n";
                        }

                        if (string.IsNullOrEmpty(_vasaUpdateViewModel.Server))
                        {
                            errorString += "VASA provider server cannot be empty.\r\n";
                        }

                        if (!string.IsNullOrEmpty(errorString))
                        {
                            MsgBoxHelper.ShowAlertError(this, errorString, "Error");
                            return;
                        }

                        if (_vasaUpdateViewModel.UpdateCommand.CanExecute(null))
                        {
                            RaiseTelemetryDeployPressed();
                            await _vasaUpdateViewModel.UpdateCommand.ExecuteAsync(null);
                        }
                    }
                    else
                    {
                        MsgBoxHelper.ShowAlertError(this,
                            Settings.Default.VasaProviderInstallerPath + " not found.",
                            "No installer found");
                        QuitIfUnattended(-1);
                    }

                    return;
                }

                if (_installVCPViewModel != null)
                {
                    if (File.Exists(Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath)))
                    {
                        var vcpInstallerPath = Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath);
                        _installVCPViewModel.InstallerPath = vcpInstallerPath;
                        _installVCPViewModel.InstallerVersion = GetVCPVersion();

                        var errorString = "";

                        if (string.IsNullOrEmpty(_installVCPViewModel.Server))
                        {
                            errorString += "EvveVex server cannot be empty.\r\n";
                        }

                        // The checked-server rule applies only to wizard mode; unattended runs
                        // take their server list from the command parameters in
                        // InitInstallVCPScenario.
                        if (App.IsWizardMode)
                        {
                            if (_installVCPViewModel.Servers is null || 
                                !_installVCPViewModel.Servers.Where(x => x.InstallVCP).Any())
                            {
                                errorString += "Atleast one server must be checked for installing vCenter Plugin.\r\n";
                            }
                        }
                        
                        if (!string.IsNullOrEmpty(errorString))
                        {
                            MsgBoxHelper.ShowAlertError(this, errorString, "Error");
                            return;
                        }

                        if (_installVCPViewModel.InstallCommand.CanExecute(null))
                        {
                            RaiseTelemetryDeployPressed();
                            await _installVCPViewModel.InstallCommand.ExecuteAsync(null);
                        }
                    }
                    else
                    {
                        MsgBoxHelper.ShowAlertError(this,
                            Settings.Default.VCenterPluginInstallerPath + " not found.",
                            "No installer found");
                        QuitIfUnattended(-1);
                    }

                    return;
                }

                if (_updateVCPViewModel != null)
                {
                    if (File.Exists(Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath)))
                    {
                        var vcpInstallerPath = Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath);
                        _updateVCPViewModel.InstallerPath = vcpInstallerPath;
                        _updateVCPViewModel.InstallerVersion = GetVCPVersion();

                        var errorString = "";

                        if (string.IsNullOrEmpty(_updateVCPViewModel.Server))
                        {
                            errorString += "EvveVex server cannot be empty.\r\n";
                        }

                        if (!string.IsNullOrEmpty(errorString))
                        {
                            MsgBoxHelper.ShowAlertError(this, errorString, "Error");
                            return;
                        }

                        if (_updateVCPViewModel.UpdateCommand.CanExecute(null))
                        {
                            RaiseTelemetryDeployPressed();
                            await _updateVCPViewModel.UpdateCommand.ExecuteAsync(null);
                        }
                    }
                    else
                    {
                        MsgBoxHelper.ShowAlertError(this,
                            Settings.Default.VCenterPluginInstallerPath + " not found.",
                            "No installer found");
                        QuitIfUnattended(-1);
                    }

                    return;
                }

                // From here on only new deployment or add node remain, so _config is set.
                if (App.InstallVasaProvider)
                {
                    if (!File.Exists(Path.GetFullPath(Settings.Default.VasaProviderInstallerPath)))
                    {
                        MsgBoxHelper.ShowAlertError(this,
                            Settings.Default.VasaProviderInstallerPath + " not found.", "No installer found");
                        QuitIfUnattended(-1);
                        return;
                    }
                }


                // The plugin installer is needed only when at least one host in the inventory is
                // marked for plugin installation.
                var checkIfVCPToBeInstalled = _config.Inventory.Any(x => x.InstallVCP);


                if (checkIfVCPToBeInstalled)
                {
                    if (!File.Exists(Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath)))
                    {
                        MsgBoxHelper.ShowAlertError(this,
                           Settings.Default.VCenterPluginInstallerPath + " not found.", "No installer found");
                        QuitIfUnattended(-1);
                        return;
                    }
                }

                // The error box stays general while the full validation text goes to the log.
                bool valid = _configViewModel.Validate();
                if (!valid)
                {
                    MsgBoxHelper.ShowAlertError(this,
                        "Deployment configuration is invalid. Please correct this issue before proceeding.",
                        Title);
                    Log.LogError($"validationInfo:{Environment.NewLine}{_configViewModel.GetValidationErrorsAsText()}");
                    QuitIfUnattended(-1);
                    return;
                }

                DeploymentConfiguration.Save(_config);

                RaiseTelemetryDeployPressed();

                // Awaited, so DeployInProgress stays set until the progress window closes.
                await ShowDeploymentProgressWindow();
                return;
            }
            catch (Exception ex)
            {
                var message = "Deploy click exception: " + ex.Message;
                MsgBoxHelper.ShowAlertError(this, message, ex, "Error");
                return;
            }
            finally
            {
                MainWindowDataContext.DeployInProgress = false;
            }
        }

        private void RaiseTelemetryDeployPressed()
        {
            var store = TelemetryStore.GetStore();
            var evt = new TmyEventData
            {
                Application = "VDW",
                Component = Constants.UI_COMPONENT_NAME,
                Event = new Event
                {
                    EventType = "Deploy pressed",
                    Time = DateTime.UtcNow,
                },
                Params = new TmyEventParam[0],
            };

            store.Write(evt);
        }

        /// <summary>
        /// Hands the connection, configurations, installer path and datacenter reference to a
        /// DeploymentProgressWindow and shows it only if BeginDeployment reports a start.
        /// Unattended runs let that window close itself when done.
        /// </summary>
        private async Task ShowDeploymentProgressWindow()
        {
            try
            {
                Log.LogInfo("ShowDeploymentProgressWindow()");
                Logging.PrintConfigInfo(_config);

                var deploymentProgressWindow = new DeploymentProgressWindow(_svcConnection, _vimSupportLib,
                    _vCenterLoginData,
                    _ssvInstallerPath, _config, _prevConfig, _workingDatacenterMor);
                // The finish event turns the Deploy button into the Finish button.
                deploymentProgressWindow.OnDeployFinish += Dpw_OnDeployFinish;
                deploymentProgressWindow.CloseWindowOnDone = !App.IsWizardMode;

                var started = deploymentProgressWindow.BeginDeployment();
                if (started)
                {
                    await deploymentProgressWindow.ShowDialogAsync();
                }

                // In unattended mode the app quits with exit code 0, or -1 when BeginDeployment
                // did not start or the deployment stopped on an error.
                if (!App.IsWizardMode)
                {
                    Log.LogInfo("ShowDeploymentProgressWindow() AutoClose");
                    QuitIfUnattended(started && !deploymentProgressWindow.DeploymentFailed ? 0 : -1);
                }
            }
            finally
            {
                Log.LogInfo("ShowDeploymentProgressWindow() Done");
            }
        }

        private void Dpw_OnDeployFinish(object sender, EventArgs e)
        {
            Log.LogInfo("Dpw_OnDeployFinish()");
            // FinishDeploy runs on the UI thread through the dispatcher, and this call waits until
            // it has run; if Dispatcher is null the whole chain is skipped.
            Dispatcher?.BeginInvoke(new Action(FinishDeploy)).Wait();
            Log.LogInfo("Dpw_OnDeployFinish() Done");
        }

        /// <summary>
        /// Opens the release notes PDF from the application directory, or the online help when that
        /// file is missing, through the shell; any failure shows a warning instead.
        /// </summary>
        private void HelpMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string helpFile = AppDomain.CurrentDomain.BaseDirectory + "EvveVexvSphereInstallationManagerReleaseNotes.pdf";
                if (!File.Exists(helpFile))
                {
                    helpFile = @"http://docs.example/SSV-WebHelp/Welcome.htm";
                }
                System.Diagnostics.Process.Start(helpFile);
            }
            catch
            {
                MsgBoxHelper.ShowAlertWarning(this, "Help file cannot be opened. Please open it manually from the installation folder.",
                    "Help file cannot be opened");
            }
        }

        private void Mi_About_OnClick(object sender, RoutedEventArgs e)
        {
            AboutWindow aboutWindow = new AboutWindow();
            aboutWindow.ShowDialog();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the connection to the vCenter Server.
        /// </summary>
        /// <returns>True if the connection is valid, and false otherwise.</returns>
        private bool CheckvCenterConnectionIsAlive()
        {
            try
            {
                // Looks the working datacenter up by name from the inventory root; a null result
                // or any exception counts as a lost connection.
                var datacenterMor = _vimSupportLib.GetDecendentMoRef(null, "Datacenter", _workingDatacenter);
                if (datacenterMor == null)
                {
                    Log.LogInfo("Error getting datacenter reference");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.LogInfo("Error getting datacenter reference: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Start a background task that wil keep the connection to the vCenter Server alive.
        /// </summary>
        private void StartKeepConnectionAlive()
        {
            Log.LogInfo("StartKeepConnectionAlive()");
            _keepSsoAlive = true;
            // The loop runs on a pool thread, checks at once and then every five minutes; a failed
            // check only logs a warning and does not reconnect.
            var task = new Task(KeepConnectionAliveTask);
            task.Start();
        }

        /// <summary>
        /// Stops the task that keeps the connection to the vCenter Server alive.
        /// </summary>
        private void StopKeepConnectionAlive()
        {
            Log.LogInfo("StopKeepConnectionAlive()");
            // The loop sees the cleared flag only after its current sleep, so the task ends up to
            // five minutes later, without another check.
            _keepSsoAlive = false;
        }

        /// <summary>
        /// Task to keep the connection to the vCenter Server alive.
        /// </summary>
        private void KeepConnectionAliveTask()
        {
            while (_keepSsoAlive)
            {
                var connectionIsAlive = CheckvCenterConnectionIsAlive();
                if (!connectionIsAlive)
                {
                    Log.LogWarning("Connection to vCenter has been lost.");
                }
                Thread.Sleep(TimeSpan.FromMinutes(5));
            }
        }

        /// <summary>
        ///     Initialize configuration
        /// </summary>
        private void InitConfig(HostEntity[] hosts, VirtualNetwork network)
        {
            Log.LogInfo("InitConfig()");
            // Starts from the stored defaults for the scenario and the hosts of the working
            // datacenter.
            _config = DeploymentConfiguration.Load(_currentTemplate);
            _config.Inventory = hosts;

            // For add node, hosts already used by the previous configuration are matched by
            // managed object reference value, marked unavailable and given their existing VM
            // names, so the storage step below skips them.
            if (_prevConfig != null)
            {
                foreach (var targetHost in _prevConfig.TargetHosts)
                {
                    var found = _config.Inventory.FirstOrDefault(h => h.Reference.Value == targetHost.Reference.Value);
                    if (found != null)
                    {
                        found.IsNotAvailable = true;
                        found.VmName = targetHost.VmName;
                    }
                }
            }

            // Add node inherits the vCenter registration and automatic pool settings of the
            // existing deployment.
            if (_prevConfig != null)
            {
                _config.GetSection<VmConfigurationSection>().RegisterVCenterAsHost = _prevConfig.GetSection<VmConfigurationSection>().RegisterVCenterAsHost;
                _config.GetSection<VmConfigurationSection>().AutoCreatePool = _prevConfig.GetSection<VmConfigurationSection>().AutoCreatePool;
            }

            var vmSection = _config.GetSection<VmConfigurationSection>();

            Log.LogInfo("InitConfig() Settings");
            // NtpServer
            string ntpVal = "";
            // Add node takes the first non-empty NTP server of the existing hosts; otherwise, or
            // if they have none, the first one found on the available hosts. A value is written
            // only when one is found, so the default stays otherwise.
            if (_prevConfig != null)
                ntpVal = hosts.Where(host => host.IsNotAvailable)
                    .Select(host => host.HostSettings.NtpServers?[0])
                    .FirstOrDefault(ntp => !string.IsNullOrEmpty(ntp));
            var ntps = hosts.Where(host => !host.IsNotAvailable)
                .Select(host => host.HostSettings.NtpServers?[0]);
            if (string.IsNullOrEmpty(ntpVal)) ntpVal = ntps.FirstOrDefault(ntp => !string.IsNullOrEmpty(ntp));
            if (!string.IsNullOrEmpty(ntpVal)) vmSection.NtpServer = ntpVal;

            Log.LogInfo("InitConfig() Storage");
            var storageSection = _config.GetSection<StorageConfigurationSection>();
            // Each available host with at least one datastore gets its first datastore and becomes
            // a deployment target; hosts with no datastores stay unselected.
            foreach (var hostStorage in storageSection.Hosts)
                if ((hostStorage.Datastores?.Count > 0) && !hostStorage.Parent.IsNotAvailable)
                {
                    hostStorage.TargetDatastore = hostStorage.Datastores[0];
                    hostStorage.Parent.IsDeploymentTarget = true;
                }

            Log.LogInfo("InitConfig() Networking");
            var networkingSection = _config.GetSection<NetConfigurationSection>();
            var selectedHostNames = storageSection.Hosts.Where(x => x.Parent.IsDeploymentTarget)
                .Select(x => x.Parent.Name)
                .ToArray();
            // For add node the network is rebuilt from the previous configuration for the selected
            // hosts; if that fails, a warning is logged and the network passed in is used.
            if (_prevConfig != null)
            {
                try
                {
                    var prevNetworkingSection = _prevConfig.GetSection<NetConfigurationSection>();
                    var prevVirtualNetwork = prevNetworkingSection.VirtualNetwork;

                    var networkDiscovery = new NetworkDiscovery(_config.Inventory);
                    network = networkDiscovery.QueryFromPrevious(prevVirtualNetwork, selectedHostNames);
                }
                catch (Exception ex)
                {
                    Log.LogWarning(
                        $"SANsymphony configuration information in datacenter is invalid. Cannot read network configuraion: {ex}");
                }
            }

            networkingSection.VirtualNetwork = network;

            // With automatic pool creation, available hosts that have datastores in the pool
            // section are also marked as deployment targets.
            if (vmSection.AutoCreatePool)
            {
                Log.LogInfo("InitConfig() PoolSetting");
                var setPoolSection = _config.GetSection<PoolSettingConfigurationSection>();
                foreach (var hostPool in setPoolSection.Hosts)
                    if ((hostPool.Datastores?.Count > 0) && !hostPool.Parent.IsNotAvailable)
                    {
                        hostPool.Parent.IsDeploymentTarget = true;
                    }
            }
            // Datacenter selection only accepts a datacenter with at least one host, so First
            // below does not throw.
            Log.LogInfo("InitConfig() Resources");
            // Resources suggestions
            DatacenterEntity datacenter = _config.Inventory.First().Datacenter;

            if (vmSection.RamSize == 0)
            {
                // Worked example: RamSize 16,777,216 gives 16,384 after the division; with
                // PreferedRamSize 8,192 the smaller value, 8,192, is used. Only a zero RamSize is
                // replaced, so a stored value stays.
                long datacenterRamAvailSizeInMb = datacenter.AvailableResources.RamSize / 1024;

                long ramDefSize = datacenterRamAvailSizeInMb < vmSection.PreferedRamSize
                    ? datacenterRamAvailSizeInMb
                    : vmSection.PreferedRamSize;

                vmSection.RamSize = ramDefSize;
            }

            if (vmSection.CpuCount == 0)
            {
                // Same rule for CPUs: 4 available against 8 preferred gives 4.
                vmSection.CpuCount = datacenter.AvailableResources.CpuCount < vmSection.PreferedCpuCount
                    ? datacenter.AvailableResources.CpuCount
                    : vmSection.PreferedCpuCount;
            }

            if (vmSection.DiskSize == 0)
            {
                // Disk size has no datacenter limit and takes the preferred size.
                vmSection.DiskSize = vmSection.PreferedDiskSize;
            }

            GenerateHostToVmMap();

            if (_prevConfig == null)
            {
                // Generate password suggestion
                string generatedPassword;
                // Regenerates until the password passes VmConfigurationSection's validation, then
                // stores it both as the password and as the generated one.
                do
                {
                    generatedPassword = Helper.GeneratePassword();
                } while (!VmConfigurationSection.ValidatePassword(generatedPassword));

                vmSection.Password = generatedPassword.ToSecureString();
                vmSection.GeneratedPassword = generatedPassword.ToSecureString();
            }
            Log.LogInfo("InitConfig() Done");
        }

        /// <summary>
        ///     Generate names for vms
        /// </summary>
        private void GenerateHostToVmMap()
        {
            // Gives every target host without a VM name a unique one. Names are checked
            // case-insensitively against the VMs already in the datacenter and against names
            // handed out earlier in this pass; a clash is replaced by a random name with the same
            // prefix, which is not checked again. Hosts that already have a name only add it to
            // the list.
            Log.LogInfo("GenerateHostToVmMap()");
            var vmSection = _config.GetSection<VmConfigurationSection>();

            // Any host can list the datacenter's VMs; the first target host is used, else the
            // first inventory host. With neither, naming is skipped with a warning.
            var dummyHostEntity = _config.TargetHosts.Any()
                ? _config.TargetHosts[0]
                : _config.Inventory.Any()
                    ? _config.Inventory[0]
                    : null;

            if (dummyHostEntity == null)
            {
                Log.LogWarning("GenerateHostToVmMap: There are no hosts to connect.");
            }
            else
            {
                var vmNamesInDatacenter = dummyHostEntity.HostVmManager.GetDcVirtualMachines(dummyHostEntity.Datacenter.Reference);
                var prevGeneratedVmNames = new List<string>();

                foreach (var host in _config.TargetHosts)
                {
                    if (string.IsNullOrEmpty(host.VmName))
                    {
                        Log.LogInfo("GenerateHostToVmMap() " + host.VmName);
                        var vmName = host.HostVmManager.GenerateVmName(vmSection.Prefix);

                        // Example: if the generated name already exists in the datacenter, or was
                        // given to an earlier host in this loop, a random name with the prefix
                        // replaces it.
                        if (vmNamesInDatacenter.Contains(vmName, StringComparer.OrdinalIgnoreCase))
                        {
                            vmName = HostVirtualMachineManager.GenerateRandomVmName(vmSection.Prefix);
                        }

                        if (prevGeneratedVmNames.Contains(vmName, StringComparer.OrdinalIgnoreCase))
                        {
                            vmName = HostVirtualMachineManager.GenerateRandomVmName(vmSection.Prefix);
                        }

                        prevGeneratedVmNames.Add(vmName);
                        host.VmName = vmName;
                    }
                    else
                    {
                        prevGeneratedVmNames.Add(host.VmName);
                    }

                }

                Log.LogInfo("GenerateHostToVmMap() Done");
            }
        }
 

        #endregion

        #region Interfaces

        bool? IDialogService.ShowDialog(object viewModel)
        {
            Window window = null;
            // Only the RALNEZO admin configuration view model has a dialog. Any other view model
            // throws.
            if (viewModel is RalnezoAdminConfigurationViewModel)
            {
                window = new RalnezoAdminPasswordPage();
            }
            if (window == null)
            {
                throw new Exception(string.Format("Dialog window for {0} not found.", viewModel));
            }
            // The view model becomes the window's data context and the modal result is returned
            // unchanged.
            window.DataContext = viewModel;
            return window.ShowDialog();
        }

        MessageBoxResult IMessageBoxService.Show(string message, string caption)
        {
            return MsgBoxHelper.ShowAlertInfo(this, message, caption);
        }

        /// <summary>
        /// The button argument is not used: Hand maps to the error alert, Exclamation to the
        /// warning alert, anything else to the info alert. MessageBoxImage.Error and Warning have
        /// the same values as Hand and Exclamation, so they map the same way.
        /// </summary>
        MessageBoxResult IMessageBoxService.Show(string message, string caption, MessageBoxButton button,
            MessageBoxImage image)

        {
            if (image == MessageBoxImage.Hand)
            {
                return MsgBoxHelper.ShowAlertError(this, message, caption);
            }

            if (image == MessageBoxImage.Exclamation)
            {
                return MsgBoxHelper.ShowAlertWarning(this, message, caption);
            }

            return MsgBoxHelper.ShowAlertInfo(this, message, caption);
        }

        /// <summary>
        /// Builds the server update scenario: a started engine with the first depot template
        /// selected, an update controller and its view model. Wizard mode preselects the first
        /// potential server; unattended update takes host, credentials and wait delays from the
        /// command parameters. Completion switches the Deploy button to Finish, and stopping the
        /// update calls UpdateViewModel_OnUpdateStop.
        /// </summary>
        private void InitUpdateScenario(string[] potentialServers)
        {
            var depot = new VimTemplateDepot();
            var engine = new WinEngine(depot);
            var engineCtrl = new EngineController(engine);
            engineCtrl.Start();
            var selectionCtrl = new VimTemplateSelectionController(engineCtrl);
            selectionCtrl.Configuration.TemplateId = depot.Templates[0].Id;

            // Task.Run moves the selection off the UI thread, so blocking on Result does not wait
            // for a continuation that needs the UI thread. A faulted result becomes an exception.
            var result = Task.Run(async () => await selectionCtrl.Select())
                .Result;

            if (result.IsFaulted)
            {
                throw new Exception("Failed to select template.");
            }

            // WaitHostsDelay 0 and WaitVirtualDisksDelay 300 apply in wizard mode; unattended
            // update replaces both below.
            _updateController = new UpdateTemplateController(engineCtrl)
            {
                Configuration =
                {
                    IgnoreProductType = true,
                    UploadTmyData = Settings.Default.UploadTmyData,
                    WaitHostsDelay = 0,
                    WaitVirtualDisksDelay = 300
                }
            };

            if (Wizard.GetInstance().WizardType == WizardType.UnattendedUpdate)
            {
                // The setting values are overwritten straight away by the command parameters'
                // delays.
                _updateController.Configuration.WaitHostsDelay = Settings.Default.WaitHostsDelay;
                _updateController.Configuration.WaitVirtualDisksDelay = Settings.Default.WaitVirtualDisksDelay;
                var unattendedParameters = (UnattendedUpdate)Wizard.GetInstance().CommandParameters;
                _updateController.Configuration.WaitHostsDelay = (int)unattendedParameters.WaitHostsDelay;
                _updateController.Configuration.WaitVirtualDisksDelay = (int)unattendedParameters.WaitVirtualDisksDelay;
                _updateController.Configuration.InitialServer = new StorableConnectionData
                {
                    Host = unattendedParameters.HostName,
                    Credential = unattendedParameters.Credential
                };
            }

            // Telemetry events go to the same file the window writes to, which the update
            // controller reads as its source.
            TelemetryStore.Path = "./tmyData.log";
            _updateController.Configuration.TmyDataSourceFilePath = "./tmyData.log";
            _updateController.Configuration.TmyDataDestinationFilePath = Path.Combine(
                @"C:\Program Files\EvveVex\Extensions\TMY\Plugins\SmartDeployment", "SmartDeploymentEvents.json");

            _updateViewModel = new UpdateTemplateViewModel(_updateController)
            {
                PotentialServers = potentialServers,
                MessageBoxService = this,
                DialogService = this,
                TestConnectionEnabled = !(Wizard.GetInstance().WizardType == WizardType.UnattendedUpdate)
            };

            if (App.IsWizardMode)
            {
                _updateViewModel.Server = potentialServers?.FirstOrDefault();
            }

            _updateViewModel.VCPInstallerVersion = GetVCPVersion();

            _updateController.UpdateCompleted += () =>
            {
                // FinishDeploy is marshalled to the UI thread and waited for.
                Dispatcher?.BeginInvoke(new Action(FinishDeploy)).Wait();
            };



            _updateViewModel.OnUpdateStop += UpdateViewModel_OnUpdateStop;
        }
        /// <summary>
        /// Same construction as the server update with the second depot template; the controller
        /// connects to vCenter with the login form's address and credentials.
        /// </summary>
        private void InitVasaUpdateScenario(string[] potentialServers)
        {
            var depot = new VimTemplateDepot();
            var engine = new WinEngine(depot);
            var engineCtrl = new EngineController(engine);
            engineCtrl.Start();
            var selectionCtrl = new VimTemplateSelectionController(engineCtrl);
            selectionCtrl.Configuration.TemplateId = depot.Templates[1].Id;

            var result = Task.Run(async () => await selectionCtrl.Select())
                .Result;

            if (result.IsFaulted)
            {
                throw new Exception("Failed to select template.");
            }

            _vasaUpdateController = new VasaProviderUpdateTemplateController(engineCtrl);
            var vcAddress = new StorableConnectionData
            {
                Host = _vCenterLoginData.VcenterAddress,
                Credential = new NetworkCredential(_vCenterLoginData.VCenterUsername,
                    _vCenterLoginData.VCenterPassword)
            };

            _vasaUpdateController.Configuration.VimConnection = vcAddress;
            // Casting the setting to ushort keeps only its low 16 bits, so the port is meaningful
            // only for values up to 65535.
            _vasaUpdateController.Configuration.Port = (ushort)Settings.Default.VasaProviderPort;

            _vasaUpdateViewModel = new VasaProviderUpdateTemplateViewModel(_vasaUpdateController)
            {
                PotentialServers = potentialServers,
                MessageBoxService = this,
                DialogService = this,
                TestConnectionEnabled = !(Wizard.GetInstance().WizardType == WizardType.UnattendedVasaUpdate)
            };

            if (App.IsWizardMode)
            {
                _vasaUpdateViewModel.Server = potentialServers?.FirstOrDefault();
            }

            _vasaUpdateController.UpdateCompleted += () =>
            {
                Dispatcher?.BeginInvoke(new Action(FinishDeploy)).Wait();
            };



            _vasaUpdateViewModel.OnUpdateStop += UpdateViewModel_OnUpdateStop;
        }

        /// <summary>
        /// Plugin install scenario on the fourth depot template. Unattended runs set the node
        /// connection and the servers to install on from the command parameters; wizard runs rely
        /// on the servers checked in the view, which DeployButton_Click requires.
        /// </summary>
        private void InitInstallVCPScenario(string[] potentialServers)
        {
            var depot = new VimTemplateDepot();
            var engine = new WinEngine(depot);
            var engineCtrl = new EngineController(engine);
            engineCtrl.Start();
            var selectionCtrl = new VimTemplateSelectionController(engineCtrl);
            selectionCtrl.Configuration.TemplateId = depot.Templates[3].Id;

            var result = Task.Run(async () => await selectionCtrl.Select())
                .Result;

            if (result.IsFaulted)
            {
                throw new Exception("Failed to select template.");
            }

            _installVCPController = new VCPTemplateController(engineCtrl);

            if (Wizard.GetInstance().WizardType == WizardType.UnattendedInstallVCP)
            {
                var unattendedParameters = (UnattendedInstallVCP)Wizard.GetInstance().CommandParameters;
                _installVCPController.Configuration.NodeConnection = new StorableConnectionData
                {
                    Host = unattendedParameters.HostName,
                    Credential = unattendedParameters.Credential
                };
                _installVCPController.Configuration.InstallVCPServers = unattendedParameters.InstallVCPServers;
            }
            
            
            _installVCPViewModel = new InstallVCPTemplateViewModel(_installVCPController)
            {
                PotentialServers = potentialServers,
                MessageBoxService = this,
                DialogService = this,
                TestConnectionEnabled = !(Wizard.GetInstance().WizardType == WizardType.UnattendedInstallVCP)
            };

            if (App.IsWizardMode)
            {
                _installVCPViewModel.Server = potentialServers?.FirstOrDefault();
            }

            _installVCPViewModel.InstallerVersion = GetVCPVersion();

            _installVCPController.InstallCompleted += () =>
            {
                Dispatcher?.BeginInvoke(new Action(FinishDeploy)).Wait();
            };



            _installVCPViewModel.OnUpdateStop += UpdateViewModel_OnUpdateStop;
        }

        public static string GetVCPVersion()
        {
            var vcpInstallerPath = Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath);
            if (File.Exists(vcpInstallerPath))
            {
                var versionInfo = FileVersionInfo.GetVersionInfo(vcpInstallerPath);
                return Version.Parse(versionInfo.ProductVersion).ToString();
            }
            else
                return string.Empty;
        }
        /// <summary>
        /// Plugin update scenario on the fifth depot template; unattended runs only set the node
        /// connection.
        /// </summary>
        private void InitUpdateVCPScenario(string[] potentialServers)
        {
            var depot = new VimTemplateDepot();
            var engine = new WinEngine(depot);
            var engineCtrl = new EngineController(engine);
            engineCtrl.Start();
            var selectionCtrl = new VimTemplateSelectionController(engineCtrl);
            selectionCtrl.Configuration.TemplateId = depot.Templates[4].Id;

            var result = Task.Run(async () => await selectionCtrl.Select())
                .Result;

            if (result.IsFaulted)
            {
                throw new Exception("Failed to select template.");
            }

            _updateVCPController = new VCPUpdateTemplateController(engineCtrl);

            if (Wizard.GetInstance().WizardType == WizardType.UnattendedUpdateVCP)
            {
                var unattendedParameters = (UnattendedUpdateVCP)Wizard.GetInstance().CommandParameters;
                _updateVCPController.Configuration.NodeConnection = new StorableConnectionData
                {
                    Host = unattendedParameters.HostName,
                    Credential = unattendedParameters.Credential
                };
            }
            
            _updateVCPViewModel = new UpdateVCPTemplateViewModel(_updateVCPController)
            {
                PotentialServers = potentialServers,
                MessageBoxService = this,
                DialogService = this,
                TestConnectionEnabled = !(Wizard.GetInstance().WizardType == WizardType.UnattendedUpdateVCP)
            };

            if (App.IsWizardMode)
            {
                _updateVCPViewModel.Server = potentialServers?.FirstOrDefault();
            }

            _updateVCPViewModel.InstallerVersion = GetVCPVersion();

            _updateVCPController.UpdateCompleted += () =>
            {
                Dispatcher?.BeginInvoke(new Action(FinishDeploy)).Wait();
            };



            _updateVCPViewModel.OnUpdateStop += UpdateViewModel_OnUpdateStop;
        }
        /// <summary>
        /// Turns the Deploy button into Finish; the next click closes the window through
        /// DeployButton_Click.
        /// </summary>
        private void FinishDeploy()
        {
            MainWindowDataContext.DeployButtonContent = Properties.Resources.DeployButtonContentFinish;
            MainWindowDataContext.DeployFinished = true;
        }

        /// <summary>
        /// Shuts down each active update or plugin scenario in a fixed order. A running command is
        /// aborted only after the user agrees; a refusal cancels a pending window close, returns
        /// false and leaves the remaining scenarios untouched. Otherwise the engine controller
        /// exits, the engine is disposed even if Exit throws, and the view model is cleared, which
        /// marks the scenario inactive. _config and the controller fields are left as they are.
        /// </summary>
        private bool StopEngine(CancelEventArgs e = null)
        {
            if (_updateViewModel != null)
            {
                if (_updateViewModel.CommandRunning &&
                    MsgBoxHelper.ShowAlertYesNo(this, "Action is in progress. Do you want to abort?", "Warning") ==
                    MessageBoxResult.No)
                {
                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    return false;
                }

                try
                {
                    _updateController.EngineController.Exit();
                }
                finally
                {
                    _updateController.EngineController.Engine.Dispose();
                }
                              
                _updateViewModel = null;
            }

            if (_vasaUpdateViewModel != null)
            {
                if (_vasaUpdateViewModel.CommandRunning &&
                    MsgBoxHelper.ShowAlertYesNo(this, "Action is in progress. Do you want to abort?", "Warning") ==
                    MessageBoxResult.No)
                {
                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    return false;
                }

                try
                {
                    _vasaUpdateController.EngineController.Exit();
                }
                finally
                {
                    _vasaUpdateController.EngineController.Engine.Dispose();
                }

                _vasaUpdateViewModel = null;
            }

            if (_installVCPViewModel != null)
            {
                if (_installVCPViewModel.CommandRunning &&
                    MsgBoxHelper.ShowAlertYesNo(this, "Action is in progress. Do you want to abort?", "Warning") ==
                    MessageBoxResult.No)
                {
                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    return false;
                }

                try
                {
                    _installVCPController.EngineController.Exit();
                }
                finally
                {
                    _installVCPController.EngineController.Engine.Dispose();
                }

                _installVCPViewModel = null;
            }

            if (_updateVCPViewModel != null)
            {
                if (_updateVCPViewModel.CommandRunning &&
                    MsgBoxHelper.ShowAlertYesNo(this, "Action is in progress. Do you want to abort?", "Warning") ==
                    MessageBoxResult.No)
                {
                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    return false;
                }

                try
                {
                    _updateVCPController.EngineController.Exit();
                }
                finally
                {
                    _updateVCPController.EngineController.Engine.Dispose();
                }

                _updateVCPViewModel = null;
            }


            return true;
        }

        private void UpdateViewModel_OnUpdateStop(object sender, EventArgs e)
        {
            // By De Morgan the test is true for UnattendedUpdate, UnattendedInstallVCP,
            // UnattendedUpdateVCP and UnattendedVasaUpdate; in every other mode a stopped update
            // leaves the window open.
            if (!(Wizard.GetInstance().WizardType != WizardType.UnattendedUpdate && Wizard.GetInstance().WizardType != WizardType.UnattendedInstallVCP && Wizard.GetInstance().WizardType != WizardType.UnattendedUpdateVCP) || Wizard.GetInstance().WizardType == WizardType.UnattendedVasaUpdate)
            {
                // A failed update, plugin install or plugin update exits with -1, as other unattended failures do.
                var status = (sender as UpdateTemplateViewModel)?.UpdateStatus ?? (sender as InstallVCPTemplateViewModel)?.InstallStatus ??
                    (sender as UpdateVCPTemplateViewModel)?.UpdateStatus ?? (sender as VasaProviderUpdateTemplateViewModel)?.UpdateStatus;
                // A missing status counts as success and gives exit code 0.
                Environment.ExitCode = status?.Status == StepStatus.Failed ? -1 : 0;
                // Cleared before Close so Window_Closing does not refuse the close.
                MainWindowDataContext.DeployInProgress = false;
                Close();
            }
        }

        #endregion
    }
}
