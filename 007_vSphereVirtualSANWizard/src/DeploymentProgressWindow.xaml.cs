/*
 * Runs a full deployment of storage server VMs onto vSphere hosts from a WPF progress window and
 * shows its progress. BeginDeployment starts DeploymentTask on a background task. DeploymentTask
 * validates the configuration, computes the network and uploads the ISO images, then creates one
 * VM per target host in parallel. It then configures the server group, iSCSI ports, pools, host
 * registration, an optional virtual disk and VMFS datastore, the VASA provider and VVOL
 * datastores, the plugin and custom scripts. Shared state lives in instance fields: the two
 * configurations, mDeploymentTasks (one entry per new VM, in TargetHosts order), the host ids of
 * an earlier deployment, and flags read by Window_Closing and the completion continuation. Status
 * text reaches the UI through the Dispatcher; failures either stop the run in the top-level catch
 * or, for optional steps, only set _showWarning.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using EvveVex.Executive;
using EvveVex.Executive.BasicTypes;
using EvveVex.Executive.Scsi;
using EvveVex.Integrations.Common.Core;
using EvveVex.NonEventingServiceAgent;
using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Telemetry.Common;
using EvveVex.SmartDeployment.Telemetry.Common.Clients;
using spbmApi;
using vSphereVirtualSANWizard.Model;
using vSphereVirtualSANWizard.PBM;
using vSphereVirtualSANWizard.Telemetry;
using Constants = EvveVex.SmartDeployment.Telemetry.Common.Clients.Constants;
using PBMProxy = vSphereVirtualSANWizard.PBM.PBMProxy;
using App = OblaVio.App;
using EvveVex.SmartDeployment.Common.Entity;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for Deployment.xaml
    /// </summary>
    public partial class DeploymentProgressWindow : Window
    {
        /// <summary>
        /// Starts with an empty handler, so the Invoke at the end of DeploymentTask works even with
        /// no subscriber. It is raised only on the success path, from the background thread.
        /// </summary>
        public event EventHandler OnDeployFinish = (s, e) => { };

        /// <summary>
        /// Datastore folder that receives both uploaded ISO images on every target host.
        /// CleanupvSphere deletes this folder when CleanupInstallerISOinDatastore is enabled.
        /// </summary>
        public const string DatastoreDeploymentFolder = "InstallerISO";
        private const string desktopExtKey = "SANsymphonyVVMwarePluginKey";
        private const string webExtKey = "com.evvevex.vsphereplugin.webui";
        private const string htmlExtKey = "com.evvevex.vspherepluginhtml";
        /// <summary>
        /// Name of the installer ISO, used both in the local temp folder and inside
        /// DatastoreDeploymentFolder. Uploads overwrite an existing copy.
        /// </summary>
        private const string mInstallerIsoFileName = "SSV_Installer.iso";

        /// <summary>
        /// True from BeginDeployment until the success path finishes or HandleException runs.
        /// Window_Closing reads it to decide whether the window may close.
        /// </summary>
        private bool mDeploymentInProgress;
        /// <summary>
        /// Set only in DeploymentTask's catch block. The continuation registered in BeginDeployment
        /// reads it to close the window after a failed run.
        /// </summary>
        private bool mDeploymentTaskError;

        private readonly VimSupportLib mVimSupportLib;
        private readonly VCenterLoginData mVCenterLoginData;
        private readonly SvcConnection _svcConnection;

        /// <summary>
        /// Key used in Exception.Data for a short message. GetExceptionData sends the value stored
        /// under this key to telemetry instead of the exception type name.
        /// </summary>
        internal const string CLEARED_MESSAGE = "{512E0F45-27F9-43B0-B484-38E23DDF4D73}";

        /// <summary>
        /// When true, the finally block of DeploymentTask asks the UI thread to close the window
        /// after either success or failure.
        /// </summary>
        public bool CloseWindowOnDone { get; set; } = false;

        /// <summary>True once the deployment has stopped on an error.</summary>
        public bool DeploymentFailed => mDeploymentTaskError;


        /// <summary>
        /// One DeploymentTask per new host, added by CreateDeploymentTasks in the order of
        /// _config.TargetHosts. Index 0 acts as the first server for the service connection, the
        /// virtual disk and the telemetry upload.
        /// </summary>
        public ObservableCollectionThreadSafe<DeploymentTask> mDeploymentTasks;

        /// <summary>
        /// Local folder returned by GetTempFolder, where the installer ISO is built before it is
        /// uploaded.
        /// </summary>
        private string mTempraryFolder;
        
        //Data for post-installation
        private List<KeyValuePair<string, string>> _newMgmtNetHostIPs;
        /// <summary>
        /// Describes the hosts deployed in this run. _prevConfig, on the next line, is non-null
        /// only when servers are added to an existing deployment, and many steps branch on it.
        /// </summary>
        private DeploymentConfiguration _config;
        private DeploymentConfiguration _prevConfig;
        /// <summary>
        /// Host ids already in the existing server group, filled by ValidateConfig from the
        /// previous deployment. It stays empty for a fresh deployment, which makes DeploymentTask
        /// skip joining the first server and makes SetPortNamesAndRoles configure every port.
        /// </summary>
        private string[] _configuredHostIds;
        /// <summary>
        /// Datacenter on which SaveConfiguration stores the deployment configuration through custom
        /// fields.
        /// </summary>
        private Vim25Api.ManagedObjectReference _workingDatacenterMor;


        /// <summary>
        /// Timestamp in yyyyMMdd-HHmmss format, set when DeploymentTask starts. It is passed to
        /// every GuestOps and VMCreator, so all guest operations of one run share one session name.
        /// </summary>
        private string InstallSessionName = "";
        /// <summary>
        /// Path of the selected installer. ValidateConfig reads its version and compares it with an
        /// existing server group.
        /// </summary>
        private readonly string mSsvInstallerPath;
        /// <summary>
        /// Set by optional steps that fail without stopping the run. At the end it triggers one
        /// warning dialog that points to the log file.
        /// </summary>
        private bool _showWarning=false;

        /// <summary>
        /// Only stores dependencies and binds the grid. No vSphere or network call happens until
        /// BeginDeployment.
        /// </summary>
        public DeploymentProgressWindow(
          SvcConnection svcConnection,
          VimSupportLib vimSupportLib,
          VCenterLoginData vCenterLoginData,
          string ssvInstallerPath,
          DeploymentConfiguration config,
          DeploymentConfiguration prevConfig,
          Vim25Api.ManagedObjectReference workingDatacenterMor)
        {
            InitializeComponent();

            mTempraryFolder = GetTempFolder();
            // Finish stays disabled until DeploymentTask reaches the end of its success path.
            buttonFinish.IsEnabled = false;

            _svcConnection = svcConnection;
            mVimSupportLib = vimSupportLib;
            mVCenterLoginData = vCenterLoginData;

            mDeploymentInProgress = false;
            mDeploymentTaskError = false;

            // The grid is bound through a CollectionViewSource over this collection. Rows appear
            // as CreateDeploymentTasks adds tasks from the background thread.
            mDeploymentTasks = new ObservableCollectionThreadSafe<DeploymentTask>();
            CollectionViewSource cvs = new CollectionViewSource();
            mSsvInstallerPath = ssvInstallerPath;
            cvs.Source = mDeploymentTasks;
            dataGrid_DeploymentDetails.DataContext = cvs;

            _config = config;
            _prevConfig = prevConfig;
            // Empty array rather than null, so the join start index and the port filter treat the
            // run as fresh until ValidateConfig replaces it for an expansion.
            _configuredHostIds = new string[0];
            _workingDatacenterMor = workingDatacenterMor;
        }

        /// <summary>
        /// Appends "tmpfiles/" to the application base directory. BaseDirectory normally ends with
        /// a separator, so the result is a subfolder of it. DeployInstallerImage creates the folder
        /// when needed.
        /// </summary>
        public static string GetTempFolder()
        {
            return System.AppDomain.CurrentDomain.BaseDirectory + "tmpfiles/";
        }


        /// <summary>
        /// Window onload event
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Centres this window over the main window. For example, a main window with Left 100
            // and Width 1200 and this window with ActualWidth 600 gives Left = 100 + (1200 − 600)
            // / 2 = 400. It uses ActualWidth and ActualHeight, so it must run after layout, as it
            // does in Loaded.
            var wnd = Application.Current;
            var mainWnd = wnd.MainWindow;

            Left = mainWnd.Left + (mainWnd.Width - ActualWidth) / 2;
            Top = mainWnd.Top + (mainWnd.Height - ActualHeight) / 2;
        }

        /// <summary>
        /// Starts DeploymentTask on a thread-pool task and returns true at once. The continuation
        /// runs after DeploymentTask returns. DeploymentTask catches its own exceptions, so the
        /// task ends normally and errors are signalled only through mDeploymentTaskError.
        /// </summary>
        public bool BeginDeployment()
        {
            mDeploymentInProgress = true;
            var task = new Task(DeploymentTask);
            task.ContinueWith(DeploymentTaskAfterComplete);
            task.Start();

            return true;
        }

        private void DeploymentTaskAfterComplete(Task task)
        {
            // Only a failed run closes the window here. The success path leaves the window open
            // with Finish enabled.
            if (mDeploymentTaskError)
                HandleException();
        }

        /// <summary>
        /// Sets up the VASA provider on each new server in task order: install in the guest, add
        /// the service dependency, then make the server the sync endpoint or sync it to the
        /// existing endpoint. For example, a fresh run with S1, S2 and S3 makes S1 the endpoint,
        /// syncs S2 and S3 to S1 and registers the storage array on S1. When servers are added,
        /// each new server syncs to the first previous server and no array is registered. The
        /// parameter is only logged.
        /// </summary>
        public void InstallVvol(string ourSsvGroupId)
        {
            Log.LogInfo($"InstallVvol() ourSsvGroupId: {ourSsvGroupId}");

            var hostEndpoint = string.Empty;
            if (_prevConfig != null && _prevConfig.TargetHosts.Any())
            {
                // All previous hosts are logged; only the first one's address is used as the
                // endpoint.
                _prevConfig.TargetHosts.ToList().ForEach(h => { Log.LogInfo($"_prevConfig: {h}"); });
                // With an earlier deployment this address is already set, so markRegForScripting
                // stays false and no new storage array record is posted.
                hostEndpoint = _prevConfig.TargetHosts[0].VmNameOrAddress;
            }

            try
            {
                var markRegForScripting = false;

                foreach (var task in mDeploymentTasks)
                {
                    SetPostDeploymentStatus(
                        $"Installing VASA Provider on server {task.Server}.");
            
                    var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                        _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);
                    guestOps.InstallVvol("", false);
                    AddVasaServiceDependency(task.DeploymentJob.HostNameOrAddress);
                    // An empty endpoint means no provider exists yet, so the first new server
                    // takes that role and the rest sync to it.
                    if (string.IsNullOrEmpty(hostEndpoint))
                    {
                        // This is the first server adding, remember its name and mark the the server registeration.
                        hostEndpoint = task.DeploymentJob.HostNameOrAddress;
                        markRegForScripting = true;
                    }
                    else
                    {
                        SetPostDeploymentStatus(
                            $"Configuring VASA Provider synchronization on server {task.Server}.");
                        AddProviderSyncNode(task.DeploymentJob.HostNameOrAddress, hostEndpoint);
                    }
                }

                if (markRegForScripting)
                {
                    SetPostDeploymentStatus(
                        $"Registering EvveVex Storage Array in VASA Provider.");
                    RegisterStorageArray(hostEndpoint);
                }

                // Let the Sync have chance to happen before the servers get registered.
                Thread.Sleep(TimeSpan.FromSeconds(45));

                // Registration in vCenter starts only after every install and sync call above has
                // succeeded. An exception from any server is rethrown, and DeploymentTask treats
                // it as a VVOL warning.
                foreach (var task in mDeploymentTasks)
                {
                    SetPostDeploymentStatus(
                        $"Registering VASA Provider on server {task.Server} in the vCenter.");
                    RegisterProvider(task.DeploymentJob.HostNameOrAddress);
                }
            }
            catch(Exception ex)
            {
                Log.LogError($"Failed to install VVOL.\r\n{ex.ToString()}");
                throw;
            }
        }

        /// <summary>
        /// Posts a StorageRecord XML with priority 5 and the endpoint to the provider's arrays
        /// configuration URL on VasaProviderPort. The .Result call blocks the worker thread.
        /// EnsureSuccessStatusCode turns any non-2xx answer into an exception, which is logged and
        /// rethrown.
        /// </summary>
        public void RegisterStorageArray(string arrayEndpoint)
        {
            Log.LogInfo($"Registering {arrayEndpoint} storage array");

            string requestUri = $"https://{arrayEndpoint}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/config/arrays";
            string requstConent = $"<StorageRecord xmlns=\"http://evvevex/vasa/2.0\"><Priority>5</Priority><Endpoints>{arrayEndpoint}</Endpoints></StorageRecord>";

            try
            {
                var httpClient = CreateVasaProviderHttpClient();
                var content = new System.Net.Http.StringContent(requstConent, System.Text.Encoding.UTF8, "application/xml");
                var response = httpClient.PostAsync(requestUri, content).Result;
                response.EnsureSuccessStatusCode();
                Log.LogInfo($"{arrayEndpoint} storage array successfully registred");
            }
            catch (Exception ex)
            {
                Log.LogError($"Failed to register {arrayEndpoint} storage array\r\n{ex.ToString()}");
                throw;
            }

            Log.LogInfo("Done RegisterStorageArray.");
        }

        /// <summary>
        /// Creates an HTTP client for the VASA provider configuration endpoints.
        /// The VASA provider on a newly deployed server presents its own certificate,
        /// so the relaxed certificate handling applies to this client only.
        /// </summary>
        private static System.Net.Http.HttpClient CreateVasaProviderHttpClient()
        {
            var handler = new System.Net.Http.HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (message, cert, chain, sslPolicyErrors) => true
            };
            return new System.Net.Http.HttpClient(handler);
        }

        /// <summary>
        /// Makes the "dcsvasa" service on the given server depend on "DCSX". The VM section's user
        /// name and password are used as the remote credential.
        /// </summary>
        public void AddVasaServiceDependency(string host)
        {
            var auth = _config.GetSection<VmConfigurationSection>();
            var action = new AddServiceDependencyInstallAction
            {
                ComputerName = host
            };

            action.Credential = new NetworkCredential(auth.UserName, auth.Password);
            action.ServiceName = "dcsvasa";
            action.Dependency = "DCSX";

            action.Execute();
        }

        /// <summary>
        /// Posts a SyncNode XML to the new provider's syncnode URL that names the existing
        /// provider's /dcsvasa/sync URL, linking the new provider to the configured one. Both URLs
        /// use the same VasaProviderPort setting, and a failed request is logged and rethrown.
        /// </summary>
        public void AddProviderSyncNode(string providerHost, string existingProviderHost)
        {
            Log.LogInfo($"Creating synchronization between VASA Provider on server {providerHost} " +
                         $"and existing VASA Provider on server {existingProviderHost}");

            string requestUri = $"https://{providerHost}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/config/syncnode";
            Log.LogInfo($"VASA Provider to add sync link: {requestUri}");
            string existingHostRequstUri = $"https://{existingProviderHost}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/sync";
            Log.LogInfo($"Existing VASA Provider sync link: {existingHostRequstUri}");
            string requstConent = $"<SyncNode xmlns=\"http://evvevex/vasa/2.0\"><ExistingNode>{existingHostRequstUri}</ExistingNode></SyncNode>";

            try
            {
                var httpClient = CreateVasaProviderHttpClient();
                var content = new System.Net.Http.StringContent(requstConent, System.Text.Encoding.UTF8, "application/xml");
                var response = httpClient.PostAsync(requestUri, content).Result;
                response.EnsureSuccessStatusCode();
                Log.LogInfo($"Synchronization between VASA Provider on server {providerHost} " +
                            $"and existing VASA Provider on server {existingProviderHost} successfully created");
            }
            catch (Exception ex)
            {
                Log.LogError($"Failed to create synchronization between VASA Provider on server {providerHost} " +
                             $"and existing VASA Provider on server {existingProviderHost}\r\n{ex.ToString()}");
                throw;
            }

            Log.LogInfo("Done AddProviderSyncNode.");
        }

        /// <summary>
        /// Fetches the provider's certificate info over HTTPS and deserializes it into
        /// ProviderRegInfo. It then builds a VasaProviderSpec that points at the provider's FQDN
        /// rather than the endpoint passed in, and registers it in vCenter through
        /// RegisterProviderInternal with up to three attempts. Any failure is logged and rethrown.
        /// </summary>
        public void RegisterProvider(string providerEndpoint)
        {
            Log.LogInfo($"Begin RegisterProvider providerEndpoint={providerEndpoint}.");

            try
            {
                VmConfigurationSection vm = _config.GetSection<VmConfigurationSection>();

                Log.LogInfo($"Request cert info for providerEndpoint={providerEndpoint}.");
                var httpClient = CreateVasaProviderHttpClient();
                var response = httpClient.GetAsync(
                    $"https://{providerEndpoint}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/config/cert").Result;
                response.EnsureSuccessStatusCode();
                Log.LogInfo($"Read response cert info text for providerEndpoint={providerEndpoint}.");
                var providerRegInfoText = response.Content.ReadAsStringAsync().Result;

                // The response body must match ProviderRegInfo. Its Fqdn names the provider and
                // builds the URL, and its CertString is handed to vCenter as the certificate.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(vSphereVirtualSANWizard.PBM.Data.ProviderRegInfo));
                Log.LogInfo($"Deserialize cert info for providerEndpoint={providerEndpoint}.");
                vSphereVirtualSANWizard.PBM.Data.ProviderRegInfo regInfo;
                using (StringReader reader = new StringReader(providerRegInfoText))
                {
                    regInfo = (vSphereVirtualSANWizard.PBM.Data.ProviderRegInfo)serializer.Deserialize(reader);
                }

                // Fills the name from a resource template with the FQDN. A result longer than 80
                // characters is cut to its first 80; for example, a 95-character name loses its
                // last 15 characters.
                string vasaProviderName = string.Format(Properties.Resources.VasaProviderNameTemplate, regInfo.Fqdn);

                // Handling name length exception in the RegisterProviderInternal is not enough.
                if (vasaProviderName.Length > 80)
                {
                    // 80 is the max supported by vCenter.
                    vasaProviderName = vasaProviderName.Substring(0, 80);
                }

                // The password is the VM section's password converted from SecureString; a null
                // password leaves the spec password null.
                EvveVex.Sms.VasaProviderSpec spec = new EvveVex.Sms.VasaProviderSpec
                {
                    name = vasaProviderName,
                    url = $"https://{regInfo.Fqdn}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/metadata/version.xml",
                    username = "ralnezoVasa",
                    password = vm.Password?.ToUnsecureString(),
                    certificate = regInfo.CertString
                };

                // Retry trace: attempt 1 throws, so tryCount becomes 1 and the loop waits 10 s.
                // Attempt 2 succeeds, so tryCount becomes 2, the loop waits 15 s and then ends. If
                // all three attempts throw, the third exception is rethrown. A success is always
                // followed by a 15-second sleep before vasaProv is checked again.
                int maxTries = 3;
                int tryCount = 0;

                var vasaProv = (vSphereVirtualSANWizard.PBM.Data.VasaProvider)null;

                while (vasaProv == null && tryCount < maxTries)
                {
                    try
                    {
                        Log.LogInfo($"Register provider try {tryCount + 1} of {maxTries}.");
                        vasaProv = (vSphereVirtualSANWizard.PBM.Data.VasaProvider)RegisterProviderInternal(spec);
                        tryCount++;
                        Thread.Sleep(TimeSpan.FromSeconds(15));
                    }
                    catch (Exception)
                    {
                        tryCount++;
                        if (!(tryCount < maxTries))
                        {
                            //last retry, let it break the registration pass on.
                            throw;
                        }
                        else
                        {
                            Thread.Sleep(TimeSpan.FromSeconds(10));
                        }
                    }
                }

                if (vasaProv == null)
                {
                    // Weird case when no exception was thrown on RegisterProviderInternal and vasaProv is still null
                    var noExceptionErr =
                        new Exception("Provider could not be registered and no exception was thrown by vCenter");
                    // The cleared message equals the full message here, so telemetry reports this
                    // exact text.
                    noExceptionErr.Data[CLEARED_MESSAGE] = noExceptionErr.Message;
                    throw noExceptionErr;
                }

                Log.LogInfo($"Registered provider: UniqueId={vasaProv.UniqueId}");
                Log.LogInfo($"Registered provider: Name={vasaProv.Name}");
                Log.LogInfo($"Registered provider: Description={vasaProv.Description}");
                Log.LogInfo($"Registered provider: Version={vasaProv.Version}");
                Log.LogInfo($"Registered provider: ProviderId={vasaProv.ProviderId}");
                Log.LogInfo($"Registered provider: Url={vasaProv.Url}");
            }
            catch (Exception ex)
            {
                Log.LogError($"Error in RegisterProvider: {ex.Message} \r\n {ex.ToString()}");
                throw;
            }

            Log.LogInfo($"End RegisterProvider providerEndpoint={providerEndpoint}.");
        }

        /// <summary>
        /// Registers the provider through the storage management service: it gets the storage
        /// manager, starts a RegisterProvider task and waits up to 10 minutes. On timeout it tries
        /// to cancel the task through the Vim service, logs a cancel failure without throwing, and
        /// then throws TimeoutException. An error state throws with the fault type. A provider that
        /// comes back disconnected gets one reconnect task handled the same way, and its info is
        /// read again before GetProvider converts it.
        /// </summary>
        private vSphereVirtualSANWizard.PBM.Data.SmsProvider RegisterProviderInternal(EvveVex.Sms.VasaProviderSpec smsData)
        {

            vSphereVirtualSANWizard.PBM.Data.SmsProvider smsProvider = (vSphereVirtualSANWizard.PBM.Data.SmsProvider)(object)null;
            SmsProxy smsProxy = new SmsProxy(_svcConnection.SMSService, mVimSupportLib.VimSessionId);
            EvveVex.Sms.ManagedObjectReference mor1 = smsProxy.QueryStorageManager();
            EvveVex.Sms.ManagedObjectReference mor2 = smsProxy.RegisterProvider(mor1, smsData);
            // The same 10-minute limit also applies to the reconnect task below.
            TimeSpan maxWaitTime = TimeSpan.FromMinutes(10.0);
            EvveVex.Sms.SmsTaskInfo taskInfo;
            if (!smsProxy.WaitSmsTask(mor2, maxWaitTime, out taskInfo))
            {
                try
                {
                    // Copies the SMS task reference into a Vim25 reference with the same type and
                    // value, so the Vim service's CancelTask can act on it.
                    Vim25Api.ManagedObjectReference managedObjectReference = new Vim25Api.ManagedObjectReference()
                    {
                        type = mor2.type,
                        Value = mor2.Value
                    };
                    this._svcConnection.VimService.CancelTask(managedObjectReference);
                }
                catch (Exception ex)
                {
                    string message = string.Format(Properties.Resources.ErrorCancelingVasaProviderRegistration, (object)mor2.Value, (object)ex);
                    Log.LogError("Error in RegisterProviderInternal: " + message + " \r\n " + ex.StackTrace);
                }
                string message1 = string.Format(Properties.Resources.VasaProviderRegistrationTimeoutError, (object)mor2.Value, (object)maxWaitTime);
                Log.LogError("Error in RegisterProviderInternal: " + message1);
                throw new TimeoutException(message1);
            }
            // The state comparison ignores case. Only "error" counts as a failure; any other
            // finished state goes on to read the task result.
            if (taskInfo.state.Equals("error", StringComparison.OrdinalIgnoreCase))
            {
                EvveVex.Sms.LocalizedMethodFault error = taskInfo.error;
                // The thrown message includes the localized fault text. The cleared message uses
                // the same template with an empty string in its place, so telemetry receives only
                // the fault type name.
                string message = string.Format(Properties.Resources.ErrorOnVasaProviderRegistration, (object)((object)error.fault).GetType().Name, (object)error.localizedMessage);
                Log.LogError("Error in RegisterProviderInternal: " + message);
                var exToThrow = new Exception(message);
                // Handling a particular exception message for provider name length when FQDN is long.
                string errorMessage = string.Format(Properties.Resources.ErrorOnVasaProviderRegistration, (object)((object)error.fault).GetType().Name, string.Empty);
                exToThrow.Data[CLEARED_MESSAGE] = "Error in RegisterProviderInternal: " + errorMessage;
                throw exToThrow;
            }
            // The task result is the new provider's reference, which is used to read its info.
            object result = smsProxy.QuerySmsTaskResult(mor2);
            EvveVex.Sms.SmsProviderInfo providerInfo = smsProxy.QueryProviderInfo((EvveVex.Sms.ManagedObjectReference)result);
            // Only VASA provider info carries a status. A provider reported as "disconnected"
            // (case-insensitive) is reconnected before the result is returned.
            if (providerInfo is EvveVex.Sms.VasaProviderInfo && "disconnected".Equals(((EvveVex.Sms.VasaProviderInfo)(object)providerInfo).status, StringComparison.OrdinalIgnoreCase))
            {
                EvveVex.Sms.ManagedObjectReference task1 = smsProxy.VasaProviderReconnect((EvveVex.Sms.ManagedObjectReference)result);
                EvveVex.Sms.SmsTaskInfo taskInfo1;
                if (!smsProxy.WaitSmsTask(task1, maxWaitTime, out taskInfo1))
                {
                    try
                    {
                        Vim25Api.ManagedObjectReference managedObjectReference = new Vim25Api.ManagedObjectReference()
                        {
                            type = task1.type,
                            Value = task1.Value
                        };
                        this._svcConnection.VimService.CancelTask(managedObjectReference);
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format(Properties.Resources.ErrorCancelingVasaProviderReconnection, (object)task1.Value, (object)ex);
                        Log.LogError("Error in RegisterProviderInternal: " + message + " \r\n " + ex.StackTrace);
                    }
                    string message2 = string.Format(Properties.Resources.VasaProviderReconnectTimeoutError, (object)task1.Value, (object)maxWaitTime);
                    Log.LogError("Error in RegisterProviderInternal: " + message2);
                    throw new TimeoutException(message2);
                }
                if (taskInfo1.state.Equals("error", StringComparison.OrdinalIgnoreCase))
                {
                    EvveVex.Sms.LocalizedMethodFault error = taskInfo1.error;
                    string message3 = string.Format(Properties.Resources.ErrorOnVasaProviderReconnection, (object)((object)error.fault).GetType().Name, (object)error.localizedMessage);
                    Log.LogError("Error in RegisterProviderInternal: " + message3);
                    var errToThrow = new Exception(message3);
                    string errorMessage = string.Format(Properties.Resources.ErrorOnVasaProviderReconnection, (object)((object)error.fault).GetType().Name, string.Empty);
                    errToThrow.Data[CLEARED_MESSAGE] = "Error in RegisterProviderInternal: " + errorMessage;
                    throw errToThrow;
                }
                // Queries again so the returned provider reflects its state after the reconnect.
                providerInfo = smsProxy.QueryProviderInfo((EvveVex.Sms.ManagedObjectReference)result);
            }
            smsProvider = GetProvider(providerInfo);
            return smsProvider;
        }

        /// <summary>
        /// Builds the local model from the provider info. VASA provider info becomes a VasaProvider
        /// with its id, URL and certificate; any other info becomes a plain SmsProvider.
        /// Description, name, uid and version are copied in both cases.
        /// </summary>
        private vSphereVirtualSANWizard.PBM.Data.SmsProvider GetProvider(EvveVex.Sms.SmsProviderInfo providerInfo)
        {
            vSphereVirtualSANWizard.PBM.Data.SmsProvider smsProvider;
            if (providerInfo is EvveVex.Sms.VasaProviderInfo)
            {
                EvveVex.Sms.VasaProviderInfo vasaProviderInfo = (EvveVex.Sms.VasaProviderInfo)(object)providerInfo;
                smsProvider = (vSphereVirtualSANWizard.PBM.Data.SmsProvider)new vSphereVirtualSANWizard.PBM.Data.VasaProvider()
                {
                    ProviderId = vasaProviderInfo.providerId,
                    Url = vasaProviderInfo.url,
                    Certificate = vasaProviderInfo.certificate
                };
            }
            else
            {
                smsProvider = new vSphereVirtualSANWizard.PBM.Data.SmsProvider();
            }
            smsProvider.Description = providerInfo.description;
            smsProvider.Name = providerInfo.name;
            smsProvider.UniqueId = providerInfo.uid;
            smsProvider.Version = providerInfo.version;
            return smsProvider;
        }

        /// <summary>
        /// Asks vCenter to sync the first VASA provider that reports an active related storage
        /// array whose id contains arrayId, as a case-insensitive substring. No match, a timeout, a
        /// failed task or any exception only logs a warning, so callers such as MountVVolDatastores
        /// never get an error from here.
        /// </summary>
        public void SyncVasaProvider(string arrayId)
        {
            Log.LogInfo("Sync EvveVex VASA provider");
            try
            {
                SmsProxy smsProxy = new SmsProxy(_svcConnection.SMSService, mVimSupportLib.VimSessionId);
                EvveVex.Sms.ManagedObjectReference storageManagerMoR = smsProxy.QueryStorageManager();

                // Deferred query: provider info is fetched one provider at a time while
                // FirstOrDefault scans, and the scan stops at the first match.
                var providers =
                    from r in smsProxy.QueryProvider(storageManagerMoR)
                    select Tuple.Create(r, smsProxy.QueryProviderInfo(r));

                var syncProvider =
                    (from p in providers
                        where p.Item2 is EvveVex.Sms.VasaProviderInfo
                              && ((EvveVex.Sms.VasaProviderInfo)p.Item2).relatedStorageArray
                              .Any(a => a.arrayId.IndexOf(arrayId, StringComparison.OrdinalIgnoreCase) >= 0 && a.active)
                        select p).FirstOrDefault();

                if (syncProvider == null)
                {
                    Log.LogWarning($"Active EvveVex VASA provider managing storage array {arrayId} not found");
                    return;
                }

                Log.LogInfo($"Start VASA provider {syncProvider.Item2.name} sync");
                try
                {
                    var syncProviderTask = smsProxy.SyncProvider(syncProvider.Item1);
                    // Waits up to 5 minutes for the sync task to finish.
                    if (!smsProxy.WaitSmsTask(syncProviderTask, TimeSpan.FromMinutes(5), out var taskInfo))
                    {
                        Log.LogWarning($"Sync VASA provider {syncProvider.Item2.name} timedout");
                    }

                    if (taskInfo.state.Equals("error", StringComparison.OrdinalIgnoreCase))
                    {
                        Log.LogWarning($"Sync VASA provider {syncProvider.Item2.name} task failed. {taskInfo.error?.localizedMessage}");
                    }
                }
                catch (Exception ex)
                {
                    Log.LogWarning($"Sync VASA provider {syncProvider.Item2.name} failed. {ex.ToString()}");
                }

                Log.LogInfo($"VASA provider {syncProvider.Item2.name} sync done");
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Sync EvveVex VASA provider failed. {ex.Message} \r\n {ex.ToString()}");
            }
        }

        /// <summary>
        /// Connects to the policy service at vCenter's service URL with "/sdk" replaced by "/pbm",
        /// reusing the Vim session id, and creates the policy of the given type. Item2 of the
        /// result tells whether a new profile was created or a matching one already existed. Errors
        /// are logged and never rethrown.
        /// </summary>
        public void CreateDefaultStoragePolicy(PBMProxy.POLICYTYPE policyType)
        {
            Log.LogInfo($"CreateDefaultStoragePolicy() POLICYTYPE {policyType}");
            try
            {
                string vimSessionID = mVimSupportLib.VimSessionId;
                string pbmUrl = mVCenterLoginData.SvcUrl.Replace("/sdk", "/pbm");
                Log.LogInfo("CreateDefaultStoragePolicy() Using " + pbmUrl);
                PBMProxy pbm = new PBMProxy(pbmUrl, vimSessionID);
                var profile = pbm.PbmCreatePolicy(policyType);
                string resultInfo = profile.Item2 ? $"CreateDefaultStoragePolicy() Done Created Profile: {profile.Item1?.uniqueId}"
                    : $"CreateDefaultStoragePolicy() Skipped. The same Profile is found: {profile.Item1?.uniqueId}";
                Log.LogInfo(resultInfo);

            }
            catch (Exception ex)
            {
                Log.LogError("CreateDefaultStoragePolicy() Error: " + ex.ToString());
            }
        }

        /// <summary>
        /// For each task whose job has InstallVCP set, installs the plugin in the guest, names it
        /// after the server and copies the guest logs back. The first failure posts an ERROR status
        /// and is rethrown, so later servers are skipped; DeploymentTask turns that into a warning.
        /// </summary>
        public void InstallAndConfigureVCP()
        {
            Log.LogInfo("InstallAndConfigureVCP()");

            try
            {

                for (int i = 0; i < mDeploymentTasks.Count; i++)
                {
                    var task = mDeploymentTasks[i];
                    bool installVplugin = task.DeploymentJob.InstallVCP;
                    if (installVplugin)
                    {
                        var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                            _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);
                        // A new GUID per server gives each install its own folder in the guest.
                        // SetVcenterPluginName and the log copy reuse that folder.
                        string execFolderInVM = @"c:\windows\temp\vdw-ivplug-" + Guid.NewGuid();
                        SetPostDeploymentStatus($"Installing vPlugin on server {task.Server}.");
                        guestOps.InstallvPlugin(execFolderInVM);                        
                        SetPostDeploymentStatus($"Setting vSphere Plugin Name as {task.Server}.");
                        guestOps.SetVcenterPluginName(task.Server, execFolderInVM);

                        //Copy logs from VM
                        guestOps.CopyAllLogFileFromVm(execFolderInVM);
                    }
                }
            }
            catch (Exception ex)
            {
                SetPostDeploymentStatus($"ERROR: {ex.Message}");
                if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogError($"InstallAndConfigureVCP stack trace: {ex.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// Runs scripts in two independent phases. Guest scripts run on each server in task order;
        /// a failure stops the remaining servers of that phase but is not rethrown. Next, every
        /// file in the local CustomScripts folder that matches the resource pattern runs in its own
        /// PowerShell runspace. A failing script is reported and the next one runs, while an error
        /// outside a single script is rethrown.
        /// </summary>
        public void RunCustomScripts()
        {
            Log.LogInfo("RunCustomScripts()");
            try
            {
                Log.LogInfo("RunCustomScripts() from 'GuestOS' folder");
                for (int i = 0; i < mDeploymentTasks.Count; i++)
                {
                    var task = mDeploymentTasks[i];
                    SetPostDeploymentStatus($"Running custom scripts from 'GuestOS' folder on server {task.Server}.");
                    var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                    _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);
                    guestOps.RunCustomScriptGuest();
                }
            }
            catch (Exception ex)
            {
                SetPostDeploymentStatus($"ERROR from GuestOS folder: {ex.Message}");
                if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogError($"RunCustomScripts from GuestOS folder stack trace: {ex.StackTrace}");                
            }

            try
            {
                Log.LogInfo("RunCustomScripts() from 'CustomScripts' folder");
                string customScriptsFolder = "CustomScripts";
                // The folder is looked up under the application base directory, not the current
                // directory.
                var scriptsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, customScriptsFolder);

                if (Directory.Exists(scriptsPath))
                {
                    // Use this pattern to search files that has prefix 'dimv'
                    // and ends with 'ps1'
                    var files = Directory.GetFiles(scriptsPath, Properties.Resources.CustomScriptsPattern);

                    if (files.Length == 0)
                        Log.LogInfo("'CustomScripts' folder does not contain any script with \"dimv-<scriptname>.ps1\" naming scheme.");

                    foreach (var file in files)
                    {
                        // Directory.GetFiles returns full paths, and the part after the last
                        // backslash is the file name. For example,
                        // "C:\app\CustomScripts\dimv-a.ps1" gives "dimv-a.ps1".
                        var parts = file.Split('\\');
                        var fileName = parts[parts.Length - 1];

                        Log.LogInfo($"Running the custom script: '{fileName}'");
                        SetPostDeploymentStatus($"Running the custom script: '{fileName}'");

                        try
                        {
                            // ThrowOnRunspaceOpenError makes Open throw when the runspace fails to
                            // start, and the per-script catch reports it. The script's output
                            // collection is discarded.
                            InitialSessionState iss = InitialSessionState.CreateDefault();
                            iss.ThrowOnRunspaceOpenError = true;
                            using (var runspace = RunspaceFactory.CreateRunspace(iss))
                            {
                                runspace.Open();
                                using (var powerShell = PowerShell.Create())
                                {
                                    powerShell.Runspace = runspace;
                                    Collection<PSObject> _ = powerShell.AddScript(File.ReadAllText(file)).Invoke();
                                }
                            }
                            Log.LogInfo($"Custom script '{fileName}' ran successfully.");
                        }
                        catch (Exception ex)
                        {
                            SetPostDeploymentStatus($"ERROR while running '{fileName}' script: {ex.Message}");
                            if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogError($"RunCustomScripts error from '{fileName}' script: {ex.StackTrace}");
                        }
                    }
                }
                else
                {
                    Log.LogInfo("'CustomScripts' folder not existing.");
                }
            }
            catch (Exception ex)
            {
                SetPostDeploymentStatus($"ERROR from 'CustomScripts' folder: {ex.Message}");
                if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogError($"RunCustomScripts from 'CustomScripts' folder stack trace: {ex.StackTrace}");
                throw;
            }
        }
        
        
        /// <summary>
        /// Main worker, run on a thread-pool thread. The pre-deployment steps have a fixed order:
        /// SetStorage runs before ValidateConfig, which calls StorageManager.Validate, and
        /// GenerateHostToPortMap runs before ComputeNetwork, which keys IPs by PortIndex. Both
        /// image uploads run before CreateDeploymentTasks, which reads the uploaded image paths. An
        /// exception that reaches the outer catch stops the run, shows the error, records telemetry
        /// and sets mDeploymentTaskError. Optional steps catch their own errors and set
        /// _showWarning.
        /// </summary>
        public void DeploymentTask()
        {
            NonEventingServiceAgent ssvConnection;
            NetworkCredential networkCredential;
            int startIndex;
            int stopIndex;

            IReadOnlyCollection<ClientHostData> vmwareHostsWithExistingIqn;
            try
            {
                InstallSessionName = DateTime.Now.ToString("yyyyMMdd-HHmmss");

                SetStorage();
                ValidateConfig();
                GenerateHostToPortMap();
                ComputeNetwork(); // Must be done before the OS image deployment anyway
                GetGuestOperatingSystemInfo();
                DeployOperatingSystemImage();
                DeployInstallerImage();

                SetPreDeploymentStatus("Completed.");

                CreateDeploymentTasks();

                // VMs are created in parallel, one per task. ConcurrentBag collects the hosts that
                // need a reboot because the lambda runs on several threads at once.
                var rebootList = new ConcurrentBag<string>();
                Parallel.ForEach(mDeploymentTasks, (task) =>
                {
                    Log.LogInfo($"Starting deployment task for VM {task.Server} on host {task.Hostname}");
                    var taskManager = new VMCreator(_svcConnection.VimService, task, task.DeploymentJob,
                        mVimSupportLib, mVCenterLoginData, _config, InstallSessionName);
                    taskManager.CreateVm();
                    if (taskManager.needRebootESX)
                    {
                        rebootList.Add(task.Hostname);
                        Log.LogInfo($"Added {task.Hostname} to reboot list");
                    }
                });

                //add etc\hosts for all new machine set new ips
                var netSection = _config.GetSection<NetConfigurationSection>();
                // Previous servers learn the new servers' names only when static management IPs
                // are used and servers are being added. With DHCP or on a fresh deployment this
                // step is skipped.
                var mgmtPortGroup = netSection.VirtualNetwork.GetMgmtGroup();
                if (!mgmtPortGroup.UseDhcp && _prevConfig != null)
                {
                    var postDeploymentTasks = CreatePostDeploymentTasks();
                    foreach (var task in postDeploymentTasks)
                    {
                        SetPostDeploymentStatus($"Configuring etc\\hosts file on {task.Server}.");
                        var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                                    _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);
                        guestOps.AddRecordsToHostFile();
                    }
                }

                //Configure EvveVex SANsymphony-V
                var vmSection = _config.GetSection<VmConfigurationSection>();

                // This one connection is used for all group configuration below and is closed by
                // Disconnect before the VVOL setup.
                ssvConnection = new NonEventingServiceAgent();
                networkCredential = new NetworkCredential(vmSection.RalnezoUserName, vmSection.RalnezoAdminPassword);

                SetPostDeploymentStatus("Connecting to EvveVex service.");
                ConnectToEvveVexService(ssvConnection, networkCredential);

                // For an expansion _configuredHostIds is non-empty, so every new server joins,
                // starting at index 0. On a fresh deployment joining starts at index 1. For
                // example, 3 tasks give startIndex 1 and stopIndex 2, while a single task gives
                // stopIndex 0 and skips the join.
                startIndex = _configuredHostIds != null && _configuredHostIds.Any() ? 0 : 1;
                stopIndex = mDeploymentTasks.Count - startIndex;
                if (stopIndex > 0)
                {
                    SetPostDeploymentStatus("Joining all servers to EvveVex server group.");
                    // First one was joined by creating the servergroup.
                    CreateServerGroup(ssvConnection, networkCredential, startIndex);
                }

                if (vmSection.IsFreshDeployment)
                {
                    // This is a first deployment, activate the almost configured server group with special name so cleanup of unused hosts caches would be possible.
                    SetPostDeploymentStatus("Configuring server group name.");
                    SetServerGroupProperties(ssvConnection, vmSection.ServerGroupName);
                }

                SetPostDeploymentStatus("Setting ports names and roles.");
                // Passing the configured ids leaves the ports on servers from an earlier
                // deployment as they are.
                SetPortNamesAndRoles(ssvConnection, _configuredHostIds);

                //Configure StorageServicesClient
                var storageClient = new StorageServicesClient(ssvConnection, _configuredHostIds);

                // Create new User
                string userName = "ralnezoVasa";
                // The user is added only on a fresh deployment with the VASA provider enabled.
                if (App.InstallVasaProvider && _prevConfig == null)
                {
                    SetPostDeploymentStatus($"Adding {userName} user to SANsymphony.");
                    storageClient.AddNewUser(userName);
                }
                else
                {
                    Log.LogInfo($"AddNewUser {userName} skipped");
                }

                SetPostDeploymentStatus("Creating disk pools.");
                Log.LogInfo($"AutoCreatePool: {vmSection.AutoCreatePool}");
                if (vmSection.AutoCreatePool)
                {
                    try
                    {
                        storageClient.CreatePools(mDeploymentTasks, _config.GetSection<PoolSettingConfigurationSection>());
                    }
                    catch (Exception ex)
                    {
                        //don't break deploy when pool creation is failed
                        Log.LogInfo($"Failed to create disk pools. {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                        // Turning AutoCreatePool off here also skips the later virtual disk,
                        // template and VVOL mount steps, which all check this flag.
                        vmSection.AutoCreatePool = false;
                        Log.LogInfo($"{Properties.Resources.VmConfigAutoCreatePool} option disabled.");
                        _showWarning = true;
                    }
                }
                else
                {
                    Log.LogInfo("CreatePools canceled");
                }

                SetPostDeploymentStatus("Connecting mirror interfaces.");
                storageClient.ConnectPorts();

                //Setting Wizard to register vCenter also as host to support automatic discovery
                SetPostDeploymentStatus("Registering VMware vCenter with the EvveVex Executive Service.");
                // The registration result is the list of hosts InstallVirtualDisk serves the disk
                // to. An empty result is only logged.
                vmwareHostsWithExistingIqn = RegistervCenter(storageClient);
                if (vmwareHostsWithExistingIqn.Count < 1)
                {
                    Log.LogError("Failed to register both vCenter and ESXi");
                }

                SetPostDeploymentStatus("Setting backup folder.");
                storageClient.SetBackupFolder(vmSection.StorageBackupFolder);

                var ourSsvGroupId = storageClient.GetOurGroupID();

                // The virtual disk is created only on a fresh deployment with CreateVirtualDisk
                // and pools enabled. A failure is logged but does not set _showWarning.
                if (_prevConfig == null && vmSection.CreateVirtualDisk)
                {
                    if (vmSection.AutoCreatePool)
                    {
                        try
                        {
                            InstallVirtualDisk(networkCredential, vmSection, storageClient, vmwareHostsWithExistingIqn);
                        }
                        catch (Exception virtualDiskErr)
                        {
                            Log.LogError($"Error in Virtual Disk install: {virtualDiskErr.Message}\r\n{virtualDiskErr.StackTrace}");
                        }
                    }
                    else
                    {
                        Log.LogInfo($"InstallVirtualDisk canceled");
                    }
                }

                if (App.InstallVasaProvider)
                {
                    SetPostDeploymentStatus("Creating virtual disk templates.");
                    if (vmSection.AutoCreatePool)
                    {
                        storageClient.CreateTemplates();
                    }
                    else
                    {
                        Log.LogInfo($"CreateTemplates canceled");
                    }
                }

                // The connection is closed before the VVOL, plugin and script steps, which work
                // over HTTP, guest operations and vCenter instead.
                ssvConnection.Disconnect();

                if (App.InstallVasaProvider)
                {
                    try
                    {
                        //we only support one pp server in this release so create the vvol and another method to register pp server.
                        //add vasa service is done here.
                        InstallVvol(ourSsvGroupId);
                        
                        if (vmSection.AutoCreatePool)
                        {
                            MountVVolDatastores(ourSsvGroupId);
                        }
                        else
                        {
                            Log.LogInfo($"Mounting VVOL Datastores canceled");
                        }

                        // Default policies are created only on a fresh deployment.
                        if (_prevConfig == null)
                        {
                            CreateDefaultStoragePolicy(PBMProxy.POLICYTYPE.PT_SINGLE);
                            CreateDefaultStoragePolicy(PBMProxy.POLICYTYPE.PT_MIRRORED);
                        }
                    }
                    catch (Exception vvolErr)
                    {
                        Log.LogError($"Failed to configure VVOL.\r\n{vvolErr.ToString()}");
                        _showWarning = true;
                    }
                }

                //Install and Configure vPlugin after the installation is completed with ssv connected.
                try
                {
                    // A single task with InstallVCP set triggers the plugin step.
                    // InstallAndConfigureVCP itself skips the tasks without it.
                    bool doInstall = mDeploymentTasks.Select(x => x.DeploymentJob).Any(x => x.InstallVCP.Equals(true));
                    if (doInstall)
                    {
                        SetPostDeploymentStatus("Installing and Configuring vSphere Plugin.");

                        InstallAndConfigureVCP();
                    }
                }
                catch (Exception vpEx)
                {
                    Log.LogError($"Error in vPlugin install or configure {vpEx.Message}\r\n{vpEx.StackTrace}");
                    _showWarning = true;
                }

                //running custom scripts as the last step
                try
                {
                    SetPostDeploymentStatus("Running Custom Scripts.");

                    RunCustomScripts();
                }
                catch (Exception csp)
                {
                    Log.LogError($"Failed to run custom scripts {csp.Message}\r\n{csp.StackTrace}");
                    _showWarning = true;
                }
              
                SetPostDeploymentStatus("Saving current configuration.");
                SaveConfiguration();

                // CleanupvSphere catches its own errors and shows a warning dialog, so cleanup
                // problems never mark the run as failed.
                CleanupvSphere();

                SetPostDeploymentStatus("EvveVex SANsymphony Installation Complete.");

                // Cleared before the closing dialogs, so Window_Closing allows the window to close
                // from this point on.
                mDeploymentInProgress = false;

                //Log telemetry data - finished
                TelemetryStore.GetStore().Write(new TmyEventData
                {
                    Application = "VDW",
                    Component = Constants.UI_COMPONENT_NAME,
                    Event = new Event
                    {
                        EventType = "Wizard finished",
                        Time = DateTime.UtcNow
                    },
                    Params = new TmyEventParam[] { }
                });
                // Uploading the telemetry file to the first server is optional. The "finished"
                // event above is written locally first, so the uploaded file includes it.
                if (Properties.Settings.Default.UploadTmyData)
                {
                    //Copy telemetry data to the first EvveVex Virtual Machine
                    SendTelemetryToVm(networkCredential);
                }
                else
                {
                    Log.LogInfo("Telemetry log upload skipped.");
                }

                if (_showWarning)
                {
                    MsgBoxHelper.ShowAlertWarning(this, string.Format(Properties.Resources.MSG_DEPLOYMENT_WARNING, Log.LogFileName), Properties.Resources.AppTitle);
                }

                // Waits until Finish is enabled on the UI thread before showing the reboot
                // message. The message lists hosts separated by CRLF, for example
                // "esx1\r\nesx2\r\n".
                Dispatcher.BeginInvoke(new Action(delegate { buttonFinish.IsEnabled = true; })).Wait();
                if (rebootList.Count > 0)
                {
                    string slist = "";
                    rebootList.ToList().ForEach(s => slist += s + "\r\n");
                    MsgBoxHelper.ShowAlertInfo(this, $"You must manually reboot hosts: \r\n{slist}", "Info");
                }
                OnDeployFinish.Invoke(this, null);
            }
            catch (Exception ex)
            {
                // Trims trailing periods before joining, so none are doubled. For example, "Copy
                // failed." with inner "Access denied." gives "Copy failed.\n\nAccess
                // denied.\n\nDeployment stopped."
                var viewText = ex.Message.TrimEnd('.');
                if (ex.InnerException != null)
                {
                    viewText += ".\n\n" + ex.InnerException.Message.TrimEnd('.');
                }
                viewText += ".\n\nDeployment stopped.";

                //Log telemetry data - with exception data
                TelemetryStore.GetStore().Write(new TmyEventData
                {
                    Application = "VDW",
                    Component = Constants.UI_COMPONENT_NAME,
                    Event = new Event
                    {
                        EventType = "Deploy stopped",
                        Time = DateTime.UtcNow
                    },
                    Params = new TmyEventParam[]
                    {
                        new TmyEventParam
                        {
                            Name = "Exception",
                            Value = GetExceptionData(ex),
                        }
                    }
                });

                // The dialog gets the full text and exception, while telemetry above records only
                // GetExceptionData's short text.
                MsgBoxHelper.ShowAlertError(this, viewText, ex, "Error");

                mDeploymentTaskError = true;
            }
            finally
            {
                Log.LogInfo($"DeploymentTask finally() ");
                // On failure mDeploymentInProgress is still true here, so Window_Closing may
                // cancel this close. HandleException in the continuation clears the flag before it
                // closes the window.
                if (CloseWindowOnDone)
                {
                    Log.LogInfo($"DeploymentTask finally() .close");
                    Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(Close));
                }
            }
        }

        /// <summary>
        /// Creates the disk on the first server and waits until it is online. It then adds mirrors
        /// from up to two other servers, waits again and serves the disk to the registered hosts.
        /// If enabled and any host was discovered, it builds a VMFS datastore. For example, with
        /// four servers the first holds the disk, the second and third get mirrors and the fourth
        /// gets none. Any action that does not report Passed throws, and DeploymentTask only logs
        /// it.
        /// </summary>
        private void InstallVirtualDisk(NetworkCredential networkCredential, VmConfigurationSection vmSection, StorageServicesClient client, IReadOnlyCollection<ClientHostData> clients)
        {
            SetPostDeploymentStatus("Creating virtual disk.");

            // For example, DnsSuffix "lab" gives ".lab", so server "ssv1" is addressed as
            // "ssv1.lab". An empty or whitespace suffix adds nothing.
            string dnsSuffix = string.IsNullOrWhiteSpace(vmSection.DnsSuffix) ? "" : "." + vmSection.DnsSuffix;

            // First() throws when there are no tasks.
            DeploymentJob firstDeploymentTask = mDeploymentTasks.First().DeploymentJob;
            string targetMachine = firstDeploymentTask.HostNameOrAddress;

            // The size string is the configured number with "GB" appended; for example, 100 gives
            // "100GB".
            var creator = new DiskInstallAction
            {
                ComputerName = targetMachine,
                Credential = networkCredential,
                Name = vmSection.VirtualDiskName,
                Size = new DataSize(vmSection.VirtualDiskSize + "GB"),
                ServerName = firstDeploymentTask.VmName + dnsSuffix
            };
            EvveVex.SmartDeployment.Actions.Installation.DiskInstallResult diskInstallActionResult = creator.Execute();
            if (diskInstallActionResult.State != ResultState.Passed)
            {
                throw new System.Exception("DiskInstallAction not passed.");
            }

            SetPostDeploymentStatus("Waiting for online virtual disk status.");
            WaitDiskOnline(targetMachine, networkCredential, diskInstallActionResult.DiskId);

            SetPostDeploymentStatus("Adding mirrors for virtual disk.");
            foreach (var mirrorAdd in mDeploymentTasks
                .Where(task => !task.DeploymentJob.HostNameOrAddress.Equals(targetMachine, StringComparison.OrdinalIgnoreCase))
                .Take(2)
                .Select(task => new DiskAddMirrorInstallAction
                {
                    ComputerName = targetMachine,
                    Credential = networkCredential,
                    DiskId = diskInstallActionResult.DiskId,
                    ServerName = task.DeploymentJob.VmName + dnsSuffix
                }))
            {
                EvveVex.SmartDeployment.Actions.Installation.DiskAddMirrorResult diskAddMirrorInstallActionResult = mirrorAdd.Execute();
                if (diskAddMirrorInstallActionResult.State != ResultState.Passed)
                {
                    throw new System.Exception("DiskAddMirrorInstallAction not passed.");
                }
            }

            SetPostDeploymentStatus("Waiting for online virtual disk status.");
            WaitDiskOnline(targetMachine, networkCredential, diskInstallActionResult.DiskId);

            SetPostDeploymentStatus("Serving virtual disk.");
            // ServeDisk returns the hosts that discovered the disk. A null or empty result skips
            // datastore creation.
            IReadOnlyCollection<ClientHostData> discovered = client.ServeDisk(diskInstallActionResult.DiskId, clients);

            if (vmSection.CreateVimDatastore && discovered != null && discovered.Any())
            {
                SetPostDeploymentStatus("Creating a VMFS datastore on the discovered disk.");
                // Passes the registered hosts from the caller, not the discovered list; the
                // discovered list only decides whether to try.
                CreateVimDatastore(clients, diskInstallActionResult.ScsiDeviceIdString, diskInstallActionResult.DiskName);
            }
            else
            {
                Log.LogInfo("Creating a VMFS datastore on the discovered disk skipped.");
            }
        }

        /// <summary>
        /// Creates VMFS volume on a single host at a time.
        /// Finds a virtual ScsiLun for EvveVex iSCSI virtual disk, takes the first one.
        /// </summary>
        /// <param name="hosts"></param>
        /// <param name="scsiDeviceIdString">The disk's ScsiDeviceIdString of the new virtual iSCSI disk. </param>
        private void CreateVimDatastore(IReadOnlyCollection<ClientHostData> hosts, string scsiDeviceIdString, string diskName)
        {
            // validate parameters.
            if (hosts == null)
                throw new ArgumentNullException(nameof(hosts));

            if (string.IsNullOrEmpty(scsiDeviceIdString))
                throw new ArgumentNullException(nameof(scsiDeviceIdString));
            if (string.IsNullOrEmpty(diskName))
                throw new ArgumentNullException(nameof(diskName));

            Log.LogInfo($"{nameof(CreateVimDatastore)} Call: {nameof(scsiDeviceIdString)}={scsiDeviceIdString}  {nameof(diskName)}={diskName} {nameof(hosts)} count={hosts.Count}.");

            // Each host is handled on its own. Any exception, including Single finding no target
            // host or several with that name, is logged and the next host is tried.
            foreach (ClientHostData host in hosts)
            {
                try
                {
                    Log.LogInfo($"{nameof(CreateVimDatastore)} on {host.HostName}.");
                    // Get mor for vSphere host by hostName.
                    HostEntity clientHostData = _config.TargetHosts.Single(a => a.Name == host.HostName);
                    //Create vmfs storage manager for host.mo.
                    var storageManager = new HostVmfsStorageManager(_svcConnection.VimService, mVimSupportLib, clientHostData.Datacenter.Reference,
                        clientHostData.Reference, _svcConnection.SMSService);

                    // Allows up to two rescan-and-query rounds per host. The loop ends early once
                    // the LUN is found and the datastore is created.
                    var diskFound = false;
                    int attempts = 0;
                    const int maxAttempts = 2;

                    do
                    {
                        // Rescan to find new EvveVex Virtual Disks.
                        attempts++;
                        Log.LogInfo($"Rescan storage on {host.HostName}. Try {attempts} of {maxAttempts}.");
                        // Rescans and then refreshes the storage system, so newly served disks can
                        // appear in the VMFS-available list.
                        storageManager.RescanStorage();
                        // Refresh vSphere storage system.
                        _svcConnection.VimService.RefreshStorageSystem(storageManager.StorageSystem);

                        Log.LogInfo($"Query available disks for VMFS on {host.HostName}.");
                        // Get device infos for stuff on a host that are available to do vmfs.
                        Vim25Api.HostScsiDisk[] disks = storageManager.QueryAvailableDisksForVmfs();
                        // Get the vim lun to do vmfs on based on the target lun naa name.
                        Vim25Api.HostScsiDisk d = disks?.FirstOrDefault(x => string.Equals(x.canonicalName, "naa." + scsiDeviceIdString, StringComparison.OrdinalIgnoreCase));
                        // The LUN is matched by the canonical name "naa." plus the disk's SCSI
                        // device id, ignoring case. If it is not listed as available for VMFS, the
                        // next round rescans again.
                        if (d != null)
                        {
                            // Get the actual vim lun device path.
                            string devicePath = d.devicePath;
                            // Change the scsi lun's display name to datastore name.
                            Log.LogInfo($"Update SCSI LUN display name on {devicePath}.");
                            _svcConnection.VimService.UpdateScsiLunDisplayName(storageManager.StorageSystem, d.uuid, $"EvveVex iSCSI Disk ({diskName})");

                            Log.LogInfo($"Set logical unit policy on {devicePath}.");
                            // Sets the round-robin path selection policy on the new LUN.
                            _svcConnection.VimService.SetMultipathLunPolicy(storageManager.StorageSystem, d.uuid, new Vim25Api.HostMultipathInfoLogicalUnitPolicy { policy = "VMW_PSP_RR" });

                            // Get host vmfs creation options for specific devicepath, based on the highest supported vmfs version.
                            Vim25Api.HostCapability hostCapability =
                                (Vim25Api.HostCapability)mVimSupportLib.GetDynamicProperty(clientHostData.Reference, "capability");
                            // Uses the highest VMFS major version the host supports. The first
                            // create option returned for that version supplies the spec.
                            int majorVersion = hostCapability.supportedVmfsMajorVersion.Max();
                            Vim25Api.VmfsDatastoreOption[] createOptions = _svcConnection.VimService.QueryVmfsDatastoreCreateOptions(storageManager.DatastoreSystem, devicePath, majorVersion);
                            // The spec gets the disk name as its volume name. Its partition is
                            // capped at 128 × 2^30 = 137,438,953,472 sectors; a smaller partition
                            // keeps its own count.
                            var createSpec = (Vim25Api.VmfsDatastoreCreateSpec)createOptions[0].spec;
                            // Change datastore volume name.
                            createSpec.vmfs.volumeName = diskName;
                            // Cap the number of sectors of the datastore partition.
                            createSpec.partition.totalSectors = Math.Min(createSpec.partition.totalSectors, 128 * (long)Math.Pow(2, 30));
                            Logging.PrintObject("Create spec (VMFS) for " + devicePath + ":", createSpec.vmfs);

                            Log.LogInfo($"Creating datastore on {devicePath}.");
                            CreateVmfsDatastore(storageManager, createSpec);
                            Log.LogInfo($"Datastore '{createSpec.vmfs.volumeName}' successfully created on {devicePath}.");

                            diskFound = true;
                        }
                    } while (attempts < maxAttempts && !diskFound);
                }
                catch (Exception e)
                {
                    Log.LogInfo(
                        $"{nameof(CreateVimDatastore)} Error on host {host.HostName}: {e.Message} {e.StackTrace}.");
                }
            }
        }

        /// <summary>
        /// Create vmfs with ssl cookie in header.
        /// </summary>
        /// <param name="storageManager">Storage manager with host.mo and dataceter.mo.</param>
        /// <param name="spec">Datastore specification.</param>
        private void CreateVmfsDatastore(HostVmfsStorageManager storageManager, Vim25Api.VmfsDatastoreCreateSpec spec)
        {
            // Opens a separate Vim client with a 30-minute timeout for this call. The session
            // cookie "name=value" is split at '=' and quotes are removed from the value, so
            // name="v" becomes name and v. The cookie is then added to the channel's container for
            // the service URL so the call runs in the logged-in session. If the channel has no
            // cookie manager, the cookie is not added.
            using (Vim25Api.VimPortTypeClient svc =
                _svcConnection.InitVimService(mVCenterLoginData.SvcUrl, TimeSpan.FromMinutes(30)))
            using (new OperationContextScope(svc.InnerChannel))
            {
                string[] split = _svcConnection.SessionCookie.Split('=');
                string name = split[0];
                string value = split[1].Replace("\"", "");
                IHttpCookieContainerManager container = svc.InnerChannel.GetProperty<IHttpCookieContainerManager>();
                container?.CookieContainer.Add(new Uri(mVCenterLoginData.SvcUrl), new Cookie(name, value));

                svc.CreateVmfsDatastore(storageManager.DatastoreSystem, spec);
            }
        }

        /// <summary>
        /// Wait for DiskOnlinePrerequisite result.
        /// </summary>
        /// <param name="hostName">The name of the host that has the virtual disk.</param>
        /// <param name="virtualDiskId">The id of the virtual disk.</param>
        /// <param name="delay"></param>
        private void WaitDiskOnline(string hostName, NetworkCredential credential, string virtualDiskId, bool delay = false)
        {
            // Runs the online check once, after an optional 10-second wait, and throws if it does
            // not pass. InstallVirtualDisk calls it after creating the disk and again after adding
            // mirrors.
            var validator = new VirtualDiskOnlinePrerequisite
            {
                ComputerName = hostName,
                Credential = credential,
                DiskId = virtualDiskId
            };
            if (delay)
            {
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
            }
            VirtualDiskOnlineResult result = validator.Execute();
            if (result.State != ResultState.Passed)
            {
                throw new System.Exception("VirtualDiskOnlinePrerequisite not passed.");
            }
        }

        /// <summary>
        /// Picks the text that telemetry records for an error. It returns the value under
        /// CLEARED_MESSAGE when one is set, for example "MSG_VM_ALREADY_EXISTS" from
        /// ValidateConfig. Otherwise it returns the full type name of the inner exception, or of
        /// the exception itself when there is none; a plain IOException gives
        /// "System.IO.IOException".
        /// </summary>
        internal static string GetExceptionData(Exception ex)
        {
            if (ex.Data.Contains(CLEARED_MESSAGE))
            {
                return ex.Data[CLEARED_MESSAGE] as string;
            }
            else
            {
                var inner = ex.InnerException ?? ex;
                return inner.GetType().FullName;
            }
        }

        /// <summary>
        /// Send telemetry file from GUI host
        /// to target host.
        /// </summary>
        /// <param name="networkCredential"></param>
        private void SendTelemetryToVm(NetworkCredential networkCredential)
        {
            // Copies the local telemetry file to a fixed path on the first server, overwriting any
            // existing copy. The local file is deleted only after a successful copy, and any
            // failure is only logged.
            string targetMachine = mDeploymentTasks[0].DeploymentJob.HostNameOrAddress;
            var distribute = new DistributeFileInstallAction
            {
                ComputerName = targetMachine,
                Credential = networkCredential,
                DestinationPath = System.IO.Path.Combine(
                    "C:\\Program Files\\EvveVex\\Extensions\\TMY\\Plugins\\SmartDeployment",
                    "SmartDeploymentEvents.json"),
                SourcePath = TelemetryStore.Path,
                SkipIfExists = false,
                Overwrite = true
            };
            try
            {
                distribute.Execute();
                Log.LogInfo($"Telemetry file was distributed to \"{targetMachine}\" ");
                // Combines the current directory with TelemetryStore.Path; when that path is
                // absolute, Path.Combine returns it unchanged.
                File.Delete(Path.Combine(Environment.CurrentDirectory, TelemetryStore.Path));
            }
            catch (System.Exception anyError)
            {
                Log.LogError(anyError.Message);
            }
        }

        /// <summary>
        /// Tries to mount the VVOL datastore on every host of this deployment and the previous one,
        /// for up to 5 minutes per host. Each failed try rescans, syncs the VASA provider and
        /// sleeps 30 seconds, so a host gets about ten tries. A host still unmounted after the
        /// limit is logged and skipped.
        /// </summary>
        public void MountVVolDatastores(string ssvGroupId)
        {
            SetPostDeploymentStatus("Mounting VVOL Datastores.");

            var vmSection = _config.GetSection<VmConfigurationSection>();

            List<Tuple<HostEntity, bool>> hostsList = new List<Tuple<HostEntity, bool>>();

            //not prev and this
            if (_config.TargetHosts != null)
            {
                Log.LogInfo($"Adding _config.TargetHosts {_config.TargetHosts.Length}");
                // Current hosts are added first with flag false, so new servers are tried before
                // previous ones, which carry flag true.
                hostsList.AddRange(_config.TargetHosts.Select(item => new Tuple<HostEntity, bool>(item, false)));
            }

            //only prev hosts
            if (_prevConfig?.TargetHosts != null)
            {
                Log.LogInfo($"Adding _prevConfig.TargetHosts {_prevConfig.TargetHosts.Length}");
                hostsList.AddRange(_prevConfig.TargetHosts.Select(item => new Tuple<HostEntity, bool>(item, true)));
            }
            
            Log.LogInfo($"Loop for {hostsList.Count} items");

            foreach (var targetHost in hostsList)
            {
                var mounted = false;
                HostEntity host = targetHost.Item1;
                var elapsed = Stopwatch.StartNew();

                // The 5-minute limit is checked before each try, so a try that starts just before
                // the limit still runs to its end.
                while (!mounted && elapsed.Elapsed < TimeSpan.FromMinutes(5))
                {
                    Log.LogInfo($"Mounting VVOL datastore. {host.Name}. Elapsed {(int)elapsed.Elapsed.TotalSeconds} sec. of {5} min.");

                    // Hosts without a storage manager, such as ones SetStorage did not cover, get
                    // one here based on HostStorageType. The manager is kept on the host for later
                    // tries.
                    if (host.StorageManager == null)
                    {
                        Log.LogInfo("Creating storageManager. " + host.Name);
                        HostStorageManager storageManager;
                        switch (vmSection.HostStorageType)
                        {
                            case HostStorageType.Rdm:
                                storageManager = new HostRdmStorageManager(_svcConnection.VimService, mVimSupportLib, host.Datacenter?.Reference,
                                    host.Reference, vmSection.RdmMode, _svcConnection.SMSService);
                                break;

                            case HostStorageType.Vmfs:
                                storageManager = new HostVmfsStorageManager(_svcConnection.VimService, mVimSupportLib, host.Datacenter?.Reference,
                                    host.Reference, _svcConnection.SMSService);
                                break;

                            default:
                                throw new ArgumentException(vmSection.HostStorageType.ToString());
                        }

                        host.StorageManager = storageManager;
                    }

                    // Item2 tells CreateDatastoreForVvol whether the host came from the previous
                    // deployment.
                    mounted = host.StorageManager.CreateDatastoreForVvol(ssvGroupId, targetHost.Item2);
                    if (!mounted)
                    {
                        Log.LogWarning($"Failed to mount VVOL datastore to host {host.Name}. Syncing VASA provider and retrying in {30} sec.");
                        try
                        {
                            host.StorageManager.RescanStorage();
                            SyncVasaProvider(ssvGroupId);
                        }
                        catch (Exception rse)
                        {
                            Log.LogWarning($"RescanStorage target {host.Name} Error {rse.Message} {rse.StackTrace}");
                        }
                        Thread.Sleep(TimeSpan.FromSeconds(30));
                    }
                }

                if (!mounted)
                {
                    Log.LogWarning($"Failed to mount VVOL datastore to host {host.Name}. Skipping host.");
                }
            }
        }

        /// <summary>
        /// A fresh deployment connects to the first new server with recovery actions through guest
        /// operations. An expansion connects to the first server of the previous deployment with
        /// retries. In both cases the connection stays open for the caller.
        /// </summary>
        public void ConnectToEvveVexService(NonEventingServiceAgent ssvConnection, NetworkCredential networkCredential)
        {
            if (_prevConfig != null)
            {
                var host = _prevConfig.TargetHosts[0];
                EvveVexServiceConnector.ConnectWithRetry(ssvConnection, host.VmNameOrAddress, networkCredential, disconnectRalnezoIfSuccessful: false);
            }
            else
            {
                var task = mDeploymentTasks[0];

                var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                            _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);

                EvveVexServiceConnector.ConnectWithRecoveryActions(ssvConnection, task.DeploymentJob.HostNameOrAddress, networkCredential, guestOps, connectToGuestOs: true, disconnectRalnezoIfSuccessful: false);
            }
        }

        /// <summary>
        /// Joins servers from startIndex onward. Each server gets a 5-second pause and its own
        /// connection with recovery actions, closed after success, and is then added through the
        /// group connection. A 60-second wait follows the loop. Any failure posts an ERROR status
        /// and is rethrown, which stops the deployment.
        /// </summary>
        public void CreateServerGroup(NonEventingServiceAgent ssvConnection, NetworkCredential networkCredential, int startIndex)
        {
            try
            {
                for (int i = startIndex; i < mDeploymentTasks.Count; i++)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                    var task = mDeploymentTasks[i];

                    var guestOps = new GuestOps(task, task.DeploymentJob.FullPathToVm, mVCenterLoginData,
                                _config, _svcConnection.VimService, mVimSupportLib, InstallSessionName);

                    var serviceToJoin = new NonEventingServiceAgent();
                    EvveVexServiceConnector.ConnectWithRecoveryActions(serviceToJoin, task.DeploymentJob.HostNameOrAddress, networkCredential, guestOps, connectToGuestOs: true, disconnectRalnezoIfSuccessful: true);

                    ssvConnection.Service.AddServer(task.DeploymentJob.HostNameOrAddress, nofo: true);
                }
            }
            catch (Exception ex)
            {
                SetPostDeploymentStatus($"ERROR: {ex.Message}");
                if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogError($"JoinAllServersInAGroup stack trace: {ex.StackTrace}");
                throw;
            }
            Thread.Sleep(TimeSpan.FromSeconds(60));
        }

        /// <summary>
        /// Builds one task and job per target host. With static management IPs, each job gets the
        /// name-to-IP pairs of all other servers, new and previous. For example, new vm1 → IP1 and
        /// vm2 → IP2 give vm1's job only the vm2 pair plus the previous servers. It also writes the
        /// resolved address back to host.VmNameOrAddress.
        /// </summary>
        private void CreateDeploymentTasks()
        {
            Log.LogInfo("Creating deployment tasks.");

            NetConfigurationSection netSection = _config.GetSection<NetConfigurationSection>();
            VmPortGroup mgmtPortGroup = netSection.VirtualNetwork.GetMgmtGroup();
            List<KeyValuePair<string, string>> mgmtNetHostIPs = null;
            if (!mgmtPortGroup.UseDhcp)
            {                
                mgmtNetHostIPs = new List<KeyValuePair<string, string>>();
                foreach (var host in _config.TargetHosts)
                {
                    var ipIndex = host.PortIndex;
                    // Ports is indexed by the PortIndex that GenerateHostToPortMap assigned.
                    mgmtNetHostIPs.Add(new KeyValuePair<string, string>(host.VmName, mgmtPortGroup.Ports[ipIndex].ToString()));
                }
                // The copy is taken before previous servers are appended, so _newMgmtNetHostIPs
                // holds only the new servers for CreatePostDeploymentTasks.
                _newMgmtNetHostIPs = new List<KeyValuePair<string, string>>(mgmtNetHostIPs);
                if (_prevConfig != null)
                {
                    var prevNetSection = _prevConfig.GetSection<NetConfigurationSection>();
                    VmPortGroup prevMgmtPortGroup = prevNetSection.VirtualNetwork.GetMgmtGroup();
                    foreach (var host in _prevConfig.TargetHosts)
                    {
                        var ipIndex = host.PortIndex;
                        mgmtNetHostIPs.Add(new KeyValuePair<string, string>(host.VmName, prevMgmtPortGroup.Ports[ipIndex].ToString()));
                    }
                }
            }

            //Prepare DNS suffix if exists
            var vm = _config.GetSection<VmConfigurationSection>();
            string dnsSuffix = string.IsNullOrWhiteSpace(vm.DnsSuffix) ? "" : "." + vm.DnsSuffix;

            //Create one deployment task per host as it should be executed
            foreach (var host in _config.TargetHosts)
            {
                Log.LogInfo($"[{host.Name}] Creating deployment task.");

                var task = new DeploymentTask();
                // HostNameOrAddress is the VM name plus the DNS suffix with DHCP, or the host's
                // static management IP otherwise.
                var job = new DeploymentJob
                {
                    Host = host.Name,
                    OperatingSystemImagePath = host.OperatingSystemImage,
                    InstallerImagePath = host.InstallerImage,
                    UnattendImagePath = host.UnatendetImage,
                    VmName = host.VmName,
                    InstallVCP = host.InstallVCP,
                    VmDatastoreName = host.Storage.TargetDatastore.name,
                    PortIndex = host.PortIndex
                    , HostNameOrAddress = mgmtPortGroup.UseDhcp ? host.VmName + dnsSuffix : mgmtPortGroup.Ports[host.PortIndex].ToString()
                };
                // FullPathToVm is set only when the host has a target datastore name. The VM name,
                // or the host name when the VM name is null, names the VM folder.
                if (host?.Storage?.TargetDatastore?.name != null)
                {
                    job.FullPathToVm = VmMethods.GetFullVmPath(VmMethods.GetVolumeName(host.Storage.TargetDatastore.name), host.VmName ?? host.Name);
                }
                host.VmNameOrAddress = job.HostNameOrAddress;

                if (!mgmtPortGroup.UseDhcp)
                {
                    var remainingPairs = new List<KeyValuePair<string, string>>(mgmtNetHostIPs);
                    // KeyValuePair compares by both key and value, so exactly this host's own
                    // entry is removed.
                    remainingPairs.Remove(new KeyValuePair<string, string>(host.VmName, mgmtPortGroup.Ports[job.PortIndex].ToString()));
                    job.MgmtNetHostIPs = remainingPairs;
                }

                task.DeploymentJob = job;

                // Index equals the task's position in mDeploymentTasks.
                task.Index = mDeploymentTasks.Count;
                task.Hostname = host.Name;
                task.Server = host.VmName;
                task.Status = "Deploying...";
                task.Task = "";
                task.Time = "";
                task.Valid = true;

                Log.LogInfo($"Host: {task.Hostname}");
                Log.LogInfo($"Server name: {task.Server}");
                Log.LogInfo($"Datastore name: {task.DeploymentJob.VmDatastoreName}");
                Log.LogInfo($"Operating system ISO image file path: {task.DeploymentJob.OperatingSystemImagePath}");
                Log.LogInfo($"Installer ISO image file path: {task.DeploymentJob.InstallerImagePath}");
                Log.LogInfo($"Unattend ISO image file path: {task.DeploymentJob.UnattendImagePath}");

                mDeploymentTasks.Add(task);
            }
        }

        /// <summary>
        /// Creates one task per previous server, each carrying the full list of the new servers'
        /// name-to-IP pairs for its hosts file. CreateDeploymentTasks must have run with static IPs
        /// first, so that _newMgmtNetHostIPs is set.
        /// </summary>
        private List<DeploymentTask> CreatePostDeploymentTasks()
        {
            Log.LogInfo("Creating post deployment tasks.");

            var postDeploymentTasks = new List<DeploymentTask>();
            //Create one deployment task per host as it should be executed
            foreach (var host in _prevConfig.TargetHosts)
            {
                Log.LogInfo($"[{host.Name}] Creating post deployment task.");

                var task = new DeploymentTask();
                var job = new DeploymentJob
                {
                    MgmtNetHostIPs = new List<KeyValuePair<string, string>>(_newMgmtNetHostIPs) , // whole list for /etc/hosts
                    FullPathToVm = VmMethods.GetFullVmPath(VmMethods.GetVolumeName(host.Storage.TargetDatastore.name), host.VmName)
                };
                task.DeploymentJob = job;
                task.Server = host.VmName;

                postDeploymentTasks.Add(task);
            }
            return postDeploymentTasks;
        }

        /// <summary>
        /// Blocks the worker until the label is updated on the UI thread, unlike
        /// SetPostDeploymentStatus, which only queues the update.
        /// </summary>
        private void SetPreDeploymentStatus(string status)
        {
            Log.LogInfo("Pre deployment status: " + status);
            Dispatcher.BeginInvoke(new Action(delegate { label_currentTask.Content = status; })).Wait();
        }
        /// <summary>
        /// Disconnects the two configured CD-ROM drives of the named VM by giving them an empty
        /// remote backing, all in one ReconfigVM task. A VM that is not found or has no hardware
        /// info is skipped silently. A task result other than "success", or any error, is rethrown
        /// wrapped with a short cleared message.
        /// </summary>
        private void UnmountIsoFile(string vmName)
        {
            Vim25Api.ManagedObjectReference vmMor = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", vmName);
            if (vmMor == null)
            {
                return;
            }

            var existingVmConfigInfo =
                (Vim25Api.VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(vmMor, "config");
            if (existingVmConfigInfo?.hardware == null)
            {
                return;
            }   

            List<Vim25Api.VirtualDeviceConfigSpec> unmountDevices = new List<Vim25Api.VirtualDeviceConfigSpec>();
            // Only devices whose key equals CdRom1Key or CdRom2Key are changed. The
            // reconfiguration is still submitted when none match.
            foreach (Vim25Api.VirtualCdrom device in existingVmConfigInfo.hardware.device.OfType<Vim25Api.VirtualCdrom>())
            {
                if (device.key == Properties.Settings.Default.CdRom1Key || device.key == Properties.Settings.Default.CdRom2Key)
                {
                    device.connectable = new Vim25Api.VirtualDeviceConnectInfo()
                    {
                        allowGuestControl = true
                    };
                    device.backing =
                        new Vim25Api.VirtualCdromRemoteAtapiBackingInfo()
                        {
                            deviceName = "",
                        };
                    unmountDevices.Add(new Vim25Api.VirtualDeviceConfigSpec()
                    {
                        operation = Vim25Api.VirtualDeviceConfigSpecOperation.edit,
                        operationSpecified = true,
                        device = device
                    });
                }
            }

            var vmConfigModificationSpec = new Vim25Api.VirtualMachineConfigSpec()
            {
                deviceChange = unmountDevices.ToArray()
            };
            Vim25Api.ManagedObjectReference unmountTask = this._svcConnection.VimService.ReconfigVM_Task(vmMor, vmConfigModificationSpec);
            try
            {
                var result = mVimSupportLib.WaitForTask(unmountTask);
                if (!"success".Equals(result))
                {
                    var ex = new Exception(result);
                    ex.Data[CLEARED_MESSAGE] = "ReconfigVM_Task";
                    throw ex;
                }
            }
            catch (Exception exc)
            {
                //Wrap ReconfigVM_Task error with being more transparent about operation.
                var wrappedEx = new Exception(($"Unmount ISO file operation failed. {exc.Message}.").TrimEnd('.'), exc);
                // The wrapped message has its trailing periods trimmed. For example, an inner
                // "Busy." gives "Unmount ISO file operation failed. Busy.." and then "Unmount ISO
                // file operation failed. Busy".
                Log.LogError(wrappedEx);
                //report cleared message
                wrappedEx.Data[CLEARED_MESSAGE] = ("Unmount ISO file operation failed.").TrimEnd('.');
                throw wrappedEx;
            }
        }

        /// <summary>
        /// Unmounts the ISOs from every new VM, waits 10 seconds, then deletes the ISO folder from
        /// each target host's datastore when CleanupInstallerISOinDatastore is set. An error stops
        /// the remaining cleanup, logs warnings and shows a warning dialog, but is not rethrown.
        /// </summary>
        private void CleanupvSphere()
        {
            try
            {
                SetPostDeploymentStatus("Cleaning up temporary files.");
                foreach (var task in mDeploymentTasks)
                    UnmountIsoFile(task.Server);

                //Temporary wait to allow VM to fully release the ISO file installerImage.iso
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));

                if (!Properties.Settings.Default.CleanupInstallerISOinDatastore)
                {
                    Log.LogWarning($"Cleaning up temporary files disabled");
                    return;
                }

                foreach (var target in _config.TargetHosts)
                {
                    mVimSupportLib.DeleteFolderFromDatastore(target.Storage.TargetDatastore.name, DatastoreDeploymentFolder, target.Datacenter.Reference);
                }
            }
            catch (Exception ex)
            {
                string msg = "Failed to clean up temporary files from the datastore. " + ex.Message;
                Log.LogWarning(msg);
                if (ex.StackTrace != null) Log.LogWarning($"Stack trace for cleaning up temporary files from the datastore:\r\n{ex.StackTrace}");
                if (ex.InnerException?.StackTrace != null) Log.LogWarning($"Stack trace for inner exception of cleaning up temporary files from the datastore:\r\n{ex.InnerException.StackTrace}");
                MsgBoxHelper.ShowAlertWarning(this, msg, "Warning");
            }
        }

        /// <summary>
        /// Stores the current and previous configuration through custom fields on the working
        /// datacenter. A failure is only logged as a warning.
        /// </summary>
        private void SaveConfiguration()
        {
            var customFieldMgr = new CustomFieldsManager(_svcConnection.VimService, mVimSupportLib, _workingDatacenterMor, _svcConnection.SMSService);
            try
            {
                customFieldMgr.SaveConfiguration(_config, _prevConfig);
            }
            catch (System.Exception ex)
            {
                Log.LogWarning(Properties.Resources.MSG_UNABLE_SAVE_CONFIG + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Queues the label update without waiting, so status messages never block the worker.
        /// </summary>
        private void SetPostDeploymentStatus(string status)
        {
            Log.LogInfo("Post deployment status: " + status);
            Dispatcher.BeginInvoke(new Action(delegate { label_postDeploymentTask.Content = status; }));
        }

        /// <summary>
        /// Configures only iSCSI ports that belong to servers not already in the group and that are
        /// not in initiator mode.
        /// </summary>
        private void SetPortNamesAndRoles(NonEventingServiceAgent ssvConnectionAgent, string[] configuredHostIds)
        {

            IEnumerable<ServeriScsiPortData> ports =
                from p in ssvConnectionAgent.Service.GetiScsiPorts().OfType<ServeriScsiPortData>()
                where !configuredHostIds.Contains(p.HostId)
                && p.PortMode != ScsiMode.Initiator
                select p;

            foreach (ServeriScsiPortData port in ports)
            {
                ConfigurePortNameAndRole(port, ssvConnectionAgent);
            }
        }

        private void SetServerGroupProperties(NonEventingServiceAgent ssvConnectionAgent, string alias)
        {
            var group = ssvConnectionAgent.Service.GetServerGroups().Single(g => g.OurGroup);
            if (group == null) return;

            if (!string.IsNullOrEmpty(alias)
                && !string.Equals(alias, Properties.Settings.Default.ServerGroupName, StringComparison.OrdinalIgnoreCase))
            {
                Log.LogInfo($"Configuring server group name with '{alias}'.");
                try
                {
                    ssvConnectionAgent.Service.SetServerGroupProperties(group.Id, alias, group.Description);
                }
                catch
                {
                    Log.LogWarning($"Failed to configure server group name to  '{alias}'.");
                }
            }
        }

        /// <summary>
        /// Passes an empty id list, so ports on every server are considered.
        /// </summary>
        private void SetPortNamesAndRoles(NonEventingServiceAgent ssvConnectionAgent)
        {
            this.SetPortNamesAndRoles(ssvConnectionAgent, new string[0]);
        }

        /// <summary>
        /// Finds the first port group whose network matches the port's connection name and applies
        /// that group's name, description and role. A group matches by its own name or, when it has
        /// compatibility data, by an adapter name in its port list. Management groups get role
        /// None, and a port with no match is only logged.
        /// </summary>
        private void ConfigurePortNameAndRole(ScsiPortData port, NonEventingServiceAgent serviceAgent)
        {
            var rolesAndPortGroups = new Dictionary<PortGroupType, PortRole>
            {
                {PortGroupType.None, PortRole.None},
                {PortGroupType.Management, PortRole.None},
                {PortGroupType.Mirror, PortRole.Mirror},
                {PortGroupType.Target, PortRole.Target}
            };

            var portDescriptions = new Dictionary<PortGroupType, string>
            {
                {PortGroupType.None, string.Empty},
                {PortGroupType.Management, "Interface used for SANsymphony management"},
                {PortGroupType.Mirror, "Interface used for mirroring data between SANsymphony nodes in the server group"},
                {PortGroupType.Target, "Interface used for presentation of virtual disks to application servers"}
            };

            var netSection = _config.GetSection<NetConfigurationSection>();
            // The cast requires an iSCSI server port. The connection name is compared with group
            // names or with compatibility adapter names.
            string connectionName = ((ServeriScsiPortData)port).IdInfo.ConnectionName;

            bool portConfigured = false;
            foreach (var vmPortGroup in netSection.VirtualNetwork.PortGroups)
            {
                string portName = null;
                if (vmPortGroup.Compatibility == null)
                {
                    if (connectionName == vmPortGroup.Name)
                    {
                        portName = vmPortGroup.Name;
                    }
                }
                else
                {
                    var portCompatibilityData =
                        vmPortGroup.Compatibility.Ports.FirstOrDefault(p => p.AdapterName == connectionName);
                    if (portCompatibilityData != null)
                    {
                        portName = portCompatibilityData.PortName;
                    }
                }

                // A port group type missing from the two maps above would make these lookups
                // throw.
                if (!string.IsNullOrWhiteSpace(portName))
                {
                    ConfigurePort(serviceAgent, port, portName, portDescriptions[vmPortGroup.GroupType], rolesAndPortGroups[vmPortGroup.GroupType]);
                    portConfigured = true;
                    break;
                }
            }

            if (!portConfigured)
            {
                Log.LogInfo("Port " + port.ExtendedCaption + " not configured. Matching network ("
                    + connectionName + ") not found.");
            }
        }

        /// <summary>
        /// Sets the port's name and description, then writes server port properties with the new
        /// role. It then polls until the first portal has been seen Listening on two polls, not
        /// necessarily in a row. Missing two within 30 seconds throws TimeoutException, which the
        /// catch only logs, like every other error here.
        /// </summary>
        private static void ConfigurePort(NonEventingServiceAgent ssvConnectionAgent, ScsiPortData spd, string name, string description, PortRole role)
        {
            Log.LogInfo("Configuring port with id <" + spd.Id + ">. Name: <" + name + ">. Description: <" + description + ">");
            Log.LogInfo("ScsiPortData:\r\nAlias: " + spd.Alias + "\r\nDescription: " + spd.Description);

            try
            {
                ssvConnectionAgent.Service.SetPortProperties(spd.Id, name, description);

                ServeriScsiPortPropertiesData portConfigInfo = ConvertToPortProperies(spd, role);

                ssvConnectionAgent.Service.SetServerPortProperties(spd.Id, portConfigInfo);

                System.TimeSpan startDelay = TimeSpan.FromSeconds(2);
                System.TimeSpan fullDelay = TimeSpan.FromSeconds(30);
                int connected = 0;
                Stopwatch totalTimer = Stopwatch.StartNew();
                do
                {
                    // startDelay is always smaller than fullDelay here, so each wait is 2 seconds
                    // and there are about 15 polls.
                    System.Threading.Thread.Sleep(startDelay < fullDelay ? startDelay : fullDelay);
                    var ssvPorts = ssvConnectionAgent.Service.GetiScsiPorts();
                    var refreshedPort = ssvPorts
                        .OfType<ServeriScsiPortData>()
                        .First(p => p.Id.Equals(spd.Id, StringComparison.OrdinalIgnoreCase));
                    // Only the first portal's state is checked.
                    var state = refreshedPort.IScsiPortStateInfo.PortalsState.First();
                    if (state.State == EvveVex.Executive.iSCSI.PortalState.Listening)
                    {
                        connected++;
                    }

                    if (connected == 2)
                        break;
                } while (totalTimer.Elapsed < fullDelay);

                totalTimer.Stop();

                if (connected != 2)
                    throw new TimeoutException();
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message)) Log.LogWarning("Exception message: " + ex.Message);
                if (!string.IsNullOrEmpty(ex.StackTrace)) Log.LogWarning("Exception stack trace: " + ex.StackTrace);
                if (!string.IsNullOrEmpty(ex.InnerException?.Message)) Log.LogWarning("Inner exception message: " + ex.InnerException.Message);
                if (!string.IsNullOrEmpty(ex.InnerException?.StackTrace)) Log.LogWarning("Inner exception stack trace: " + ex.InnerException.StackTrace);
            }
        }

        /// <summary>
        /// Copies the port's current iSCSI settings into a new properties object, forcing Active to
        /// true and replacing Role. The casts require spd to be a ServeriScsiPortData.
        /// </summary>
        private static ServeriScsiPortPropertiesData ConvertToPortProperies(ScsiPortData spd, PortRole role)
        {
            ServeriScsiPortPropertiesData portConfigInformation = new ServeriScsiPortPropertiesData
            {
                Active = true,
                Alias = ((ServeriScsiPortData)spd).Alias,
                Authentication = ((ServeriScsiPortData)spd).PortConfigInfo.Authentication,
                AutoLoginMode = ((ServeriScsiPortData)spd).PortConfigInfo.AutoLoginMode,
                DisablePortWhileStopped = ((ServeriScsiPortData)spd).PortConfigInfo.DisablePortWhileStopped,
                Discovery = ((ServeriScsiPortData)spd).PortConfigInfo.Discovery,
                InstanceName = ((ServeriScsiPortData)spd).PortConfigInfo.InstanceName,
                ISID = ((ServeriScsiPortData)spd).PortConfigInfo.ISID,
                MaxActiveICommands = ((ServeriScsiPortData)spd).PortConfigInfo.MaxActiveICommands,
                MaxActiveTCommands = ((ServeriScsiPortData)spd).PortConfigInfo.MaxActiveTCommands,
                NodeName = ((ServeriScsiPortData)spd).PortConfigInfo.NodeName,
                IScsiPortalsConfig = ((ServeriScsiPortData)spd).PortConfigInfo.PortalsConfig,
                RecoveryLevel = ((ServeriScsiPortData)spd).PortConfigInfo.RecoveryLevel,
                ScsiMode = ((ServeriScsiPortData)spd).PortConfigInfo.ScsiMode,
                Role = role,
                PortGroup = ((ServerScsiPortData)spd).ServerPortProperties.PortGroup,
                SessionParams = ((ServeriScsiPortData)spd).PortConfigInfo.SessionParams,
                TPGT = ((ServeriScsiPortData)spd).PortConfigInfo.TPGT
            };

            return portConfigInformation;
        }

        /// <summary>
        /// Clears the in-progress flag first so Window_Closing lets the close through. It is called
        /// from the task continuation, so the close goes through the Dispatcher.
        /// </summary>
        private void HandleException()
        {
            mDeploymentInProgress = false;
            Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(Close));
        }

        //called by closing button
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Outside wizard mode, a close during deployment is cancelled silently. In wizard mode
            // it is cancelled with a message unless every task reports Completed. All on an empty
            // list is true, so closing is allowed before CreateDeploymentTasks has added any task.
            if (!App.IsWizardMode)
            {
                if (mDeploymentInProgress)
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (!mDeploymentInProgress)
            {
                e.Cancel = false;
                return;
            }
            else
            {
                bool completed = mDeploymentTasks.All(a => a.Completed);
                if (completed)
                {
                    e.Cancel = false;
                    return;
                }

                e.Cancel = true;
                System.Windows.MessageBox.Show("You cannot close window while deployment is in progress", "Error", System.Windows.MessageBoxButton.OK);
            }
        }

        //closing button
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Get .Net Installer name
        /// </summary>
        /// <returns>Returns the installer's name</returns>
        private string GetDotNetInstallerName()
        {
            FileInfo[] exeFile;
            try
            {
                // Returns the name of the first .exe found in dotNetInstaller under the base
                // directory. A missing folder or no executable gives an empty string.
                DirectoryInfo installerDir = new DirectoryInfo($@"{AppDomain.CurrentDomain.BaseDirectory}dotNetInstaller");
                exeFile = installerDir.GetFiles("*.exe");
            }
            catch (DirectoryNotFoundException)
            {
                return string.Empty;
            }

            return exeFile.Length == 0 ? string.Empty : exeFile[0].Name;
        }

        /// <summary>
        /// Assigns a port index to each target host.
        /// </summary>        
        private void GenerateHostToPortMap()
        {
            // Position i becomes the host's PortIndex; for example, the third host gets 2. Later
            // steps index management IPs and the IP map by it, so this must run before
            // ComputeNetwork and CreateDeploymentTasks.
            for (int i = 0; i < _config.TargetHosts.Length; i++)
            {
                HostEntity currentHost = _config.TargetHosts[i];
                currentHost.PortIndex = i;
            }
        }

        /// <summary>
        /// Sets the guest VM version and guest id in <c>GuestConfigurationSection</c>.
        /// </summary>        
        private void GetGuestOperatingSystemInfo()
        {
            GuestConfigurationSection guestSection = _config.GetSection<GuestConfigurationSection>();

            // Uses the lowest preferred hardware version among the target hosts. Min throws on an
            // empty host list.
            VmHardwareVersion version = _config.TargetHosts.Select(h => h.HostVmManager.PreferedVmVersion).Min();
            guestSection.VmVersion = version;
            // Windows versions not listed fall back to the 2016 guest id.
            switch (Wizard.GetInstance().WindowsVersion)
            {
                case KnownWindowsVersion.Windows2019:
                    guestSection.VmGuestId = VmGuestId.WindowsServer2019;
                    break;

                case KnownWindowsVersion.Windows2022:
                    guestSection.VmGuestId = VmGuestId.WindowsServer2022;
                    break;

                case KnownWindowsVersion.Windows2025:
                    guestSection.VmGuestId = VmGuestId.WindowsServer2025;
                    break;

                default:
                    guestSection.VmGuestId = VmGuestId.WindowsServer2016;
                    break;
            }

            Log.LogInfo("Image name: '" + guestSection.ImageName + "'");
            Log.LogInfo($"VM guest id: '{guestSection.VmGuestId}'");
            Log.LogInfo($"VM hardware version: '{guestSection.VmVersion}'");
        }

        /// <summary>
        /// This method upload os image to datastores.
        /// </summary>
        private void DeployOperatingSystemImage()
        {
            // Uploads the configured OS ISO in parallel to DatastoreDeploymentFolder on each
            // host's target datastore. It records that datastore path as
            // host.OperatingSystemImage, which CreateDeploymentTasks copies into each job. A null
            // media path stops the run.
            GuestConfigurationSection guestSection = _config.GetSection<GuestConfigurationSection>();
            string isoImage = guestSection.InstallationMedia;

            SetPreDeploymentStatus("Uploading operating system ISO image file to datastores.");

            if (isoImage == null)
            {
                var ex = new Exception("Uploading stopped. guestSection.InstallationMedia is null");
                ex.Data[CLEARED_MESSAGE] = ex.Message;
                throw ex;
            }

            Parallel.ForEach(_config.TargetHosts, host =>
            {
                string dataStore = host.Storage.TargetDatastore.name;
                string folder = $"{DatastoreDeploymentFolder}/{Path.GetFileName(isoImage)}";
                mVimSupportLib.UploadFileToDatastore(host.Name, host.Datacenter.Name, dataStore, folder, isoImage);
                host.OperatingSystemImage = folder;
            });
        }

        /// <summary>
        /// Create the installer iso file and upload it to the datastores.
        /// </summary>
        private void DeployInstallerImage()
        {
            SetPreDeploymentStatus("Creating installer ISO image file.");

            // Builds the installer ISO locally and uploads it in parallel with overwrite. The
            // local file is deleted only after Parallel.ForEach has returned, so a failed upload
            // throws before the delete.
            Directory.CreateDirectory(mTempraryFolder);
            IsoImageCreator isoImageCreator = new IsoImageCreator();
            string isoImage = Path.Combine(mTempraryFolder, mInstallerIsoFileName);
            isoImageCreator.CreateServerInstallerIso(isoImage, "SSV Install");

            SetPreDeploymentStatus("Uploading installer ISO image file to datastores.");
            Parallel.ForEach(_config.TargetHosts, host =>
            {
                string dataStore = host.Storage.TargetDatastore.name;
                string folder = $"{DatastoreDeploymentFolder}/{mInstallerIsoFileName}";
                mVimSupportLib.UploadFileToDatastore(host.Name, host.Datacenter.Name, dataStore, folder, isoImage, overwrite: true);
                host.InstallerImage = folder;
            });
            System.IO.File.Delete(isoImage);
        }

        /// <summary>
        /// Stores created storage manager for each host.
        /// </summary>
        private void SetStorage()
        {
            // Creates one storage manager per target host, RDM or VMFS according to the VM
            // section. An unknown type throws ArgumentException. This must run before
            // ValidateConfig and RegistervCenter, which use host.StorageManager.
            VmConfigurationSection vmSection = _config.GetSection<VmConfigurationSection>();

            foreach (HostEntity host in _config.TargetHosts)
            {
                HostStorageManager storageManager;
                switch (vmSection.HostStorageType)
                {
                    case HostStorageType.Rdm:
                        storageManager = new HostRdmStorageManager(_svcConnection.VimService, mVimSupportLib, host.Datacenter.Reference,
                            host.Reference, vmSection.RdmMode, _svcConnection.SMSService);
                        break;
                    case HostStorageType.Vmfs:
                        storageManager = new HostVmfsStorageManager(_svcConnection.VimService, mVimSupportLib, host.Datacenter.Reference,
                            host.Reference, _svcConnection.SMSService);
                        break;
                    default:
                        throw new ArgumentException(vmSection.HostStorageType.ToString());
                }

                host.StorageManager = storageManager;
            }
        }

        /// <summary>
        /// Validate source and target host and credentials.
        /// </summary>
        private void ValidateConfig()
        {
            // Runs the checks in order and stops at the first problem. The order is: configuration
            // rules, NTP server and host NTP mismatch, storage, and VM names already in the
            // datacenter. Then come existing vSwitch and port group names, ping and DNS answers
            // for the new VM names, and, for an expansion, the existing group's version against
            // the installer's. Each failure carries a cleared message with its resource key.
            SetPreDeploymentStatus("Validate deployment configuration.");

            ConfigValidationResult[] configVadilationResults = new List<ConfigValidationResult>().ToArray();
            bool validationStatus = _config.Validate(out configVadilationResults);
            if (configVadilationResults != null && configVadilationResults.Length > 0)
            {
                Logging.PrintConfigValidationResults(configVadilationResults);
            }

            if (!validationStatus)
            {
                var ex = new Exception(string.Format(Properties.Resources.MSG_CONFIG_VALIDATION_FAILED, Log.LogFileName));
                ex.Data[CLEARED_MESSAGE] = "MSG_CONFIG_VALIDATION_FAILED";
                throw ex;
            }

            // Validate ntp server.
            var vmSection = _config.GetSection<VmConfigurationSection>();

            if (!string.IsNullOrEmpty(vmSection.NtpServer))
            {
                var validator = new NtpServerPrerequisite
                {
                    NtpServer = vmSection.NtpServer
                };

                NtpServerPrerequisiteResult result = validator.Execute();
                if (result.State != ResultState.Passed)
                {
                    var ex = new Exception(string.Format(Properties.Resources.MSG_NTP_VALIDATION_FAILED, vmSection.NtpServer), result.Exception);
                    ex.Data[CLEARED_MESSAGE] = "MSG_NTP_VALIDATION_FAILED";
                    throw ex;
                }

                // Lists hosts whose first NTP server is set and differs, ignoring case, from the
                // chosen one. In wizard mode the user must confirm that these will be overwritten.
                List<string> diffs = _config.TargetHosts
                    .Select(host => new { Ntp = host.HostSettings.NtpServers?[0], Host = host })
                    .Where(tuple => !string.IsNullOrEmpty(tuple.Ntp))
                    .Where(tuple => string.Compare(tuple.Ntp, vmSection.NtpServer, ignoreCase: true) != 0)
                    .Select(tuple => tuple.Host.Name)
                    .ToList();

                if ((App.IsWizardMode) && (diffs.Count() > 0))
                {
                    var overWriteNtpServerToConfirmWasNotifiedAcceptableErrorMssg =
                            string.Format(Properties.Resources.MSG_NTP_OVERWRITTEN, vmSection.NtpServer, string.Join(", ", diffs));

                    Log.LogWarning(overWriteNtpServerToConfirmWasNotifiedAcceptableErrorMssg);

                    // Any answer other than Yes stops the deployment with MSG_NTP_OVERWRITTEN.
                    MessageBoxResult button = MsgBoxHelper.ShowAlertYesNo(this, overWriteNtpServerToConfirmWasNotifiedAcceptableErrorMssg + ".\n\nContinue deployment?", Properties.Resources.AppTitle);
                    if (MessageBoxResult.Yes != button)
                    {
                        var ex = new Exception(overWriteNtpServerToConfirmWasNotifiedAcceptableErrorMssg);
                        ex.Data[CLEARED_MESSAGE] = "MSG_NTP_OVERWRITTEN";
                        throw ex;
                    }
                }
            }

            // Validate vm presence.
            var netSection = _config.GetSection<NetConfigurationSection>();

            // Use first host in list instead exists because source host are
            // added at end of the list.
            HostEntity host1 = _config.TargetHosts[0];
            // VM names are read once from the first host's datacenter and used for every host.
            string[] vms = host1.HostVmManager.GetDcVirtualMachines(host1.Datacenter.Reference);
            var targetVms = new List<string>();
            foreach (HostEntity host in _config.TargetHosts)
            {
                //At this time we should have alive mo for VirtualMachine so check storage validation
                if (vmSection.AutoCreatePool && !host.StorageManager.Validate())
                {
                    var ex = new Exception(Properties.Resources.MSG_STORAGE_VALIDATION_FAILED);
                    ex.Data[CLEARED_MESSAGE] = "MSG_STORAGE_VALIDATION_FAILED";
                    throw ex;
                }

                if (vms.Contains(host.VmName, StringComparer.OrdinalIgnoreCase))
                {
                    var ex = new Exception(string.Format(Properties.Resources.MSG_VM_ALREADY_EXISTS, host.VmName));
                    ex.Data[CLEARED_MESSAGE] = "MSG_VM_ALREADY_EXISTS";
                    throw ex;
                }
                targetVms.Add(host.VmName);

                // Validate vSwitch and port group names.
                VirtualSwitch[] currentVSwitches = host.NetworkManager.GetSwitches().ToArray();
                // Read-only switches are not checked.
                foreach (VirtualSwitch vSwitch in host.Networking.Switches.Where(s => !s.ReadOnly))
                {
                    if (currentVSwitches.Any(s => s.Name.Equals(vSwitch.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        var ex = new Exception(Properties.Resources.MSG_VIRTUAL_SWITCH_ALREADY_EXISTS + ": " + host.Name + " -> " + vSwitch.Name);
                        ex.Data[CLEARED_MESSAGE] = "MSG_VIRTUAL_SWITCH_ALREADY_EXISTS";
                        throw ex;
                    }
                }
                var hostPortGroups = host.NetworkManager.GetHostPortGroups();
                foreach (HostPortGroup hostPortGroup in hostPortGroups)
                {
                    foreach (VmPortGroup vmPortGroup in netSection.VirtualNetwork.PortGroups)
                    {
                        if (vmPortGroup.Name.Equals(hostPortGroup.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            var ex = new Exception(Properties.Resources.MSG_PORT_GROUP_ALREADY_EXISTS + ": " + host.Name + " -> " + vmPortGroup.Name);
                            ex.Data[CLEARED_MESSAGE] = "MSG_PORT_GROUP_ALREADY_EXISTS";
                            throw ex;
                        }
                        // Extended port groups also check their initiator name against the
                        // existing port group names.
                        var extPortGrp = vmPortGroup as ExtendedVmPortGroup;
                        if (extPortGrp != null
                            && extPortGrp.InitiatorName.Equals(hostPortGroup.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            var ex = new Exception(Properties.Resources.MSG_PORT_GROUP_ALREADY_EXISTS + ": " + host.Name + " -> " + extPortGrp.InitiatorName);
                            ex.Data[CLEARED_MESSAGE] = "MSG_PORT_GROUP_ALREADY_EXISTS";
                            throw ex;
                        }
                    }
                }
            }

            if (targetVms.Count > 0)
            {
                // Parallel checking of the availability of the host-to-be on the network.
                int count = targetVms.Count;
                // One 32-byte random payload is shared by all pings, with a 500 ms timeout, TTL
                // 128 and fragmentation allowed.
                var buffer = new byte[32];
                new Random().NextBytes(buffer);
                var pingOptions = new PingOptions(128, false);
                var tasks = new List<Tuple<string, Task, Task>>();
                foreach (var vm in targetVms)
                {
                    tasks.Add(
                        new Tuple<string, Task, Task>(
                                vm,
                                new Ping().SendPingAsync(vm, 500, buffer, pingOptions),
                                Dns.GetHostEntryAsync(vm))
                            );
                }
                try
                {
                    // Ping and DNS tasks are distinct objects, so Union keeps all of them. WaitAll
                    // throws an AggregateException if any task faulted; it is ignored because each
                    // task's state is checked below.
                    var activeParallelTasks = tasks.Select(x => x.Item2).Union(tasks.Select(x => x.Item3)).ToArray();
                    Task.WaitAll(activeParallelTasks);
                }
                //Don't really case. Exceptions, if any, will be processed in inners
                catch (Exception) { }

                foreach (var t in tasks)
                {
                    var pingTask = (Task<PingReply>)t.Item2;
                    var dnsTask = (Task<IPHostEntry>)t.Item3;
                    // A faulted ping counts as no answer. A successful reply stops the deployment
                    // outright, while a DNS answer only asks the user.
                    bool vmExists = !pingTask.IsFaulted && pingTask.Result != null && pingTask.Result.Status == IPStatus.Success;

                    if (vmExists)
                    {
                        var ex = new Exception(string.Format(Properties.Resources.MSG_VM_ALREADY_EXISTS_PING, t.Item1));
                        ex.Data[CLEARED_MESSAGE] = "MSG_VM_ALREADY_EXISTS_PING";
                        throw ex;
                    }

                    // A DNS lookup counts only when it returned at least one address.
                    vmExists = !dnsTask.IsFaulted && dnsTask.Result?.AddressList != null && dnsTask.Result.AddressList.Length > 0;

                    if (vmExists)
                    {
                        var addressWasFoundErrorMssg = string.Format(Properties.Resources.MSG_VM_ALREADY_EXISTS_NSLOOKUP, t.Item1);
                        Log.LogWarning(addressWasFoundErrorMssg);

                        var button = MsgBoxHelper.ShowAlertYesNo(
                            this,
                            addressWasFoundErrorMssg + ".\n\nContinue deployment?",
                            Properties.Resources.AppTitle);
                        // NSSuppress turns the answer into Yes after the dialog returns, and
                        // telemetry records that final answer.
                        if (Model.Wizard.GetInstance().CommandParameters != null &&
                            Model.Wizard.GetInstance().CommandParameters.NSSuppress)
                        {
                            button = MessageBoxResult.Yes;
                            Log.LogInfo("NSSuppress is true, continue deployment");
                        }

                        //Log telemetry data - with exception data
                        TelemetryStore.GetStore().Write(new TmyEventData
                        {
                            Application = "VDW",
                            Component = Constants.UI_COMPONENT_NAME,
                            Event = new Event
                            {
                                EventType = "Message Box is shown",
                                Time = DateTime.UtcNow
                            },
                            Params = new TmyEventParam[]
                            {
                                new TmyEventParam
                                {
                                    Name = "Details",
                                    Value = addressWasFoundErrorMssg,
                                },
                                new TmyEventParam
                                {
                                    Name = "MessageBoxResult",
                                    Value = button.ToString()
                                }
                            }
                        });
                        if (MessageBoxResult.Yes != button)
                        {
                            var ex = new Exception(addressWasFoundErrorMssg);
                            ex.Data[CLEARED_MESSAGE] = "MSG_VM_ALREADY_EXISTS_NSLOOKUP";
                            throw ex;
                        }
                    }
                }
            }

            // Compare version of servergroup with installer version.
            if (_prevConfig != null)
            {
                // Get version of the existing server group.
                Version version;
                // Connects to the first previous server to read the group version and its host
                // ids, which become _configuredHostIds. Failure to connect stops the run. The
                // connection is always closed, and close errors are only logged.
                var lservice = new NonEventingServiceAgent();
                var login = new NetworkCredential(vmSection.RalnezoUserName, vmSection.RalnezoAdminPassword);
                var hostToConnect = _prevConfig.TargetHosts[0].VmNameOrAddress;
                Log.LogInfo("Connecting to server " + hostToConnect + " from the previous deployment.");
                try
                {
                    lservice.ConnectToServer(hostToConnect, login);
                    var ssvConnection = new StorageServicesClient(lservice, null);
                    version = ssvConnection.GetServerGroupVersion();
                    _configuredHostIds = ssvConnection.GetHostIds();
                    Log.LogInfo($"Successfully connected to server {hostToConnect}. Server group version: {version}. Host: {String.Join(", ", _configuredHostIds)}.");

                }
                catch (Exception ex)
                {
                    var message = "Could not connect to server " + hostToConnect + " from the previous deployment.";
                    var viewEx = new System.Exception(message, ex);
                    viewEx.Data[CLEARED_MESSAGE] = "Could not connect to server from the previous deployment.";
                    throw viewEx;
                }
                finally
                {
                    try
                    {
                        lservice.Disconnect();
                    }
                    catch (Exception exc)
                    {
                        Log.LogWarning(exc.ToString());
                    }
                }

                // Get version of the selected installer.

                Version installerVersion = DeploymentActions.GetInstallerVersion(mSsvInstallerPath);
                Log.LogInfo($"Installer version: {installerVersion}.");

                // Any version difference, older or newer, stops the deployment.
                if (version != installerVersion)
                {
                    var ex = new System.Exception(Properties.Resources.MSG_MIXED_VERSIONS_NOT_SUPPORTED);
                    ex.Data[CLEARED_MESSAGE] = "MSG_MIXED_VERSIONS_NOT_SUPPORTED";
                    throw ex;
                }
            }
        }

        /// <summary>
        /// This method compute network configuration and store it in config object.
        /// </summary>
        private void ComputeNetwork()
        {
            // Computes the network for the host count. For each management port group, it collects
            // the static IPs bound to hosts in TargetHosts order and adapts the group with them,
            // or with null when there are none. With static IPs, a PortIndex-to-IP map then orders
            // them; for example, A (index 0) bound to X and B (index 1) bound to Y give 0 → X and
            // 1 → Y. Any failure, including a host without a binding, is wrapped in
            // InvalidOperationException.
            SetPreDeploymentStatus("Compute network configuration.");

            NetConfigurationSection netSection = _config.GetSection<NetConfigurationSection>();
            VirtualNetwork virtualNetwork = netSection.VirtualNetwork;
            int numberOfHosts = _config.TargetHosts.Length;

            try
            {
                virtualNetwork.Compute(numberOfHosts, _config.TargetHosts);

                //Iteracija kroz sve mgmt portGroups
                var mgmts = virtualNetwork.PortGroups.Where(g => g.GroupType == PortGroupType.Management);
                foreach (VmPortGroup mgmt in mgmts)
                {
                    var orderedIps = new List<System.Net.IPAddress>();
                    foreach (HostEntity host in _config.TargetHosts)
                    {
                        orderedIps.AddRange(mgmt.StaticIpBindings
                            .Where(b => b.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase))
                            .Select(b => b.StaticIp));
                    }
                    var ips = orderedIps.Any() ? orderedIps : null;
                    virtualNetwork.AdaptPortGroup(mgmt.Name, numberOfHosts, ips);

                    if (ips != null)
                    {
                        var map = _config.TargetHosts.ToDictionary(
                            host => host.PortIndex,
                            host => mgmt.StaticIpBindings.First(b => b.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase)).StaticIp);
                        virtualNetwork.SortStaticIpByHostIndex(mgmt.Name, map);
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.InvalidOperationException(Properties.Resources.MSG_COMPUTE_NETWORK_FAILED, ex);
            }
        }

        /// <summary>
        /// Register vCenter and ESXi with Ssv service.
        /// </summary>                        
        private IReadOnlyCollection<ClientHostData> RegistervCenter(StorageServicesClient client)
        {
            // Adds iSCSI targets for the addresses of every initiator port group to each host; for
            // an expansion this includes inventory hosts that were targets of the previous
            // deployment, and target failures are only warned. It then rescans all HBAs in
            // parallel and registers the current hosts by VM name with their HBA names. When
            // enabled it also registers vCenter, whose result replaces the host list only when
            // non-empty.
            VmConfigurationSection vmSection = _config.GetSection<VmConfigurationSection>();
            NetConfigurationSection netSection = _config.GetSection<NetConfigurationSection>();

            IEnumerable<ExtendedVmPortGroup> initiatorPgs =
                netSection.VirtualNetwork.PortGroups.OfType<ExtendedVmPortGroup>();
            HostEntity[] targetHosts = _config.TargetHosts;
            //vSphere to be added, enumerate from session
            if (_prevConfig != null)
            {
                NetConfigurationSection prevNetSection = _prevConfig.GetSection<NetConfigurationSection>();
                initiatorPgs =
                    initiatorPgs.Concat(prevNetSection.VirtualNetwork.PortGroups.OfType<ExtendedVmPortGroup>());

                // Matches inventory hosts to previous target hosts by managed object reference
                // value, ignoring case.
                var additonalHosts = _config.Inventory
                    .Where(h => _prevConfig.TargetHosts.FirstOrDefault(ph => h.Reference.Value.Equals(ph.Reference.Value, StringComparison.OrdinalIgnoreCase)) != null);

                targetHosts = targetHosts.Concat(additonalHosts).ToArray();


            }

            // The portal list holds every port IP of the initiator port groups, from the current
            // configuration and, for an expansion, the previous one.
            System.Net.IPAddress[] portalAddresses =
                initiatorPgs.SelectMany(g => g.Ports)
                    .ToArray();

            // Add iSCSI targets before adding hosts because new iqn might
            // be generated. Those iqn should be known by host before rescan.
            Log.LogInfo("Adding iSCSI targets to hosts.");
            HostStorageManager storageManager;
            foreach (HostEntity host in targetHosts)
            {
                storageManager = host.StorageManager;
                Log.LogInfo("Adding iSCSI targets to '" + host.Name + "'.");
                try
                {
                    //Discovery over the Management Network Address (enlisted used for ISCSI Portal List
                    storageManager.AddiScsiTargets(portalAddresses);
                }
                catch (Exception e)
                {
                    //Don't throw exception - leave it to later workflows to fail the wizard
                    Log.LogWarning("Failed to add iSCSI targets to '" + host.Name + "'. " + e.ToString());
                }
            }

            //For MIXED Fiber-Channel and iSCSI environment, we need to perform specific iSCSI HBA discovery
            Log.LogInfo("Rescaning iSCSI adapters on hosts.");
            // Task.WaitAll throws an AggregateException if any rescan fails. It is logged, and
            // registration continues.
            var iScsiCmdTasks = targetHosts.Select(h => Task.Run(() =>
                {
                    Log.LogInfo("Rescaning iSCSI adatpers on '" + h.Name + "'.");
                    h.StorageManager.RescaniScsiHba();
                })).ToArray();
            try
            {
                Task.WaitAll(iScsiCmdTasks);
            }
            catch (Exception ex)
            {
                Log.LogWarning("Failed to rescan iSCSI adatpers. " + ex.ToString());
            }

            // ToDictionary throws if two target hosts share a VmName.
            var hostsData = _config.TargetHosts.ToDictionary(h => h.VmName, h => new Tuple<string, string[]>(h.Name, h.StorageManager.GetiScsiHbaName()));

            Log.LogInfo("Registering hosts.");
            IReadOnlyCollection<ClientHostData> output = client.CreateHosts(hostsData);

            // vCenter registration maps each new VM name to its ESXi host name, taken from the
            // deployment tasks.
            if (vmSection.RegisterVCenterAsHost)
            {
                //Configure the vCenter to the EvveVex Server group
                Dictionary<string, string> vmHostDictionary = mDeploymentTasks.ToDictionary(t => t.DeploymentJob.VmName, t => t.Hostname);
                Log.LogInfo(String.Format("Registering VMware vCenter {0}.", mVCenterLoginData.VcenterAddress));
                IReadOnlyCollection<ClientHostData> output2 =
                    client.CreateHosts(mVCenterLoginData.VcenterAddress, mVCenterLoginData.VCenterUsername,
                        mVCenterLoginData.VCenterPassword, vmHostDictionary);
                if (output2.Count > 0)
                {
                    output = output2;
                }
            }

            return output;
        }

    }
}
