/*
 * Runs the in-guest setup of one deployed Windows VM on vSphere over two channels: vSphere guest
 * operations (start a program, list processes, transfer files through the guestOperationsManager)
 * and WMI-based deployment actions aimed at the VM's host name or address. ExecuteGuestOperations
 * is the main path. It installs VMware Tools from the tools ISO, attaches the installer ISO whose
 * D:\ scripts most later steps run through PowerShell, configures and reboots the server, then
 * applies time zone, network, Windows Update and per-adapter settings before marking the task
 * done. After most script runs, the log file the script left in the guest is downloaded into a
 * local vmlogs folder kept per session and per server. Several retry loops share the mStepReady
 * flag, and progress is shown by writing a task name and time into the DeploymentTask.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using EvveVex.Integrations.Common.Core;
using EvveVex.NonEventingServiceAgent;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Engine.Common;
using Vim25Api;
using FileInfo = System.IO.FileInfo;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Each instance works on a single VM and its DeploymentTask. Its methods keep state in fields
    /// and run blocking loops, so calls on one instance are meant to follow one another, not run
    /// side by side.
    /// </summary>
    public class GuestOps
    {
        private VimSupportLib mVimSupportLib;
        private VimPortTypeClient mVimService;
        private VCenterLoginData mVCenterLoginData;
        private DeploymentTask mDeploymentTask;
        private DeploymentJob mDeploymentJob;
        /// <summary>
        /// Names the session subfolder under vmlogs, so that logs from different install sessions
        /// for the same server are kept apart.
        /// </summary>
        private string InstallSessionName = "";
        /// <summary>
        /// Datastore used as the backing datastore when the installer ISO is attached to CD drive
        /// 1. Only the first constructor sets it; MountInstallerIsoChangeConfig logs when it is
        /// null and still uses it.
        /// </summary>
        private ManagedObjectReference mDatastoreReference;
        private object mResults;
        /// <summary>
        /// Completion flag shared by the retry loops in InstallVMwareTools,
        /// WaitForVmWareToolsToBecomeResponsive, EnableFinalNetworkAdapters and ModifyCdDrivesOnVm.
        /// Each loop resets it to false before it starts, so a value left by one step does not
        /// carry into the next.
        /// </summary>
        private bool mStepReady;
        /// <summary>
        /// VM managed object reference used by every step that reads the VM config or calls
        /// ReconfigVM_Task. Only the first constructor resolves it.
        /// </summary>
        ManagedObjectReference mVMServer;
        private DeploymentConfiguration _config;

        /// <summary>
        /// Full constructor for the main deployment path. It stores the vSphere client, support
        /// library, login data, configuration and datastore, and it resolves the VM right away.
        /// fullPathToVm is not used here.
        /// </summary>
        public GuestOps(DeploymentTask deploymentTask, DeploymentJob deploymentJob, string fullPathToVm, ManagedObjectReference datastoreRef, VimPortTypeClient vimService, VimSupportLib vimSupportLib, VCenterLoginData vCenterLoginData, DeploymentConfiguration config, string installSessionName)
        {
            mDeploymentTask = deploymentTask;
            mVimSupportLib = vimSupportLib;
            mVimService = vimService;
            mVCenterLoginData = vCenterLoginData;
            mDeploymentJob = deploymentJob;
            mDatastoreReference = datastoreRef;
            mResults = null;
            mStepReady = false;
            _config = config;
            this.InstallSessionName = installSessionName;

            // Looks up the VM by the job's VmName. Construction fails with an exception when no VM
            // of that name is found, so later steps can use mVMServer without a null check.
            mVMServer = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", deploymentJob.VmName);
            if (mVMServer == null)
                throw new Exception("Cannot obtain reference of VirtualMachine " + deploymentJob.VmName);
        }

        /// <summary>
        /// Lighter constructor. It takes the job from the task and leaves mVMServer and
        /// mDatastoreReference unset, so the network, adapter-binding and CD-drive steps that read
        /// mVMServer need an instance built with the first constructor. Guest operations that look
        /// the VM up by name on each call still work.
        /// </summary>
        public GuestOps(DeploymentTask deploymentTask, string fullPathToVm, VCenterLoginData vCenterLoginData, DeploymentConfiguration config, VimPortTypeClient vimService, VimSupportLib vimSupportLib, string installSessionName)
        {
            Log.LogInfo("GuestOps() " + deploymentTask.Hostname + " " + fullPathToVm + " " + vCenterLoginData.VcenterAddress);
            mDeploymentTask = deploymentTask;
            mDeploymentJob = deploymentTask.DeploymentJob;
            mVCenterLoginData = vCenterLoginData;
            _config = config;
            mVimSupportLib = vimSupportLib;
            mVimService = vimService;
            this.InstallSessionName = installSessionName;
        }

        #region IVIM-functions

        /// <summary>
        /// Asks vSphere to mount the VMware Tools installer ISO into the VM, which is found by the
        /// job's VmName. The mount call gets up to three tries through VIMRepeatCommand. The method
        /// returns true on success and rethrows after logging on failure, so it never returns
        /// false.
        /// </summary>
        private bool VIMMountTools()
        {
            try
            {
                Log.LogInfo("VIMMountTools() " + mDeploymentTask.Server);
                var vm = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", mDeploymentTask.DeploymentJob.VmName);
                this.VIMRepeatCommand<int>("MountToolsInstaller", () =>
                {
                    mVimService.MountToolsInstaller(vm);
                    return 0;
                });
                Log.LogInfo("VIMMountTools() " + mDeploymentTask.Server + " Done");
                return true;
            }
            catch (Exception e)
            {
                Log.LogError("VIMMountTools() " + mDeploymentTask.Server + " Error: " + e.Message + " " + e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Runs F up to three times and returns the first result that does not throw. Each failure
        /// is logged, and the next try waits 10 seconds, so a call that fails twice and then
        /// succeeds takes about 20 extra seconds. The third failure is rethrown to the caller.
        /// </summary>
        private R VIMRepeatCommand<R>(string FuncName, Func<R> F)
        {
            int repeatTimes = 3; // репитим 3 раза всего
            int i = 1;
            while (i <= repeatTimes)
            {
                try
                {
                    return F();
                }
                catch (Exception e)
                {
                    Log.LogError(FuncName + " " + mDeploymentTask.Server + " Error: " + e.Message);
                    if (i == repeatTimes)
                    {
                        throw e;
                    }
                    Thread.Sleep(TimeSpan.FromSeconds(10)); // cooldown 10s
                }

                i++;
            }
            return default(R);
        }

        /// <summary>
        /// Polls the guest process list until a process named processName shows up or
        /// maxWaitSeconds runs out. It returns true while every listed instance of that name is
        /// still running. It returns false on timeout, on any error, or as soon as any instance
        /// with an end time is listed. In that last case process_pid may still hold the pid of a
        /// running instance, and callers use this to tell "never found" (pid -1) apart from "found
        /// but finished".
        /// </summary>
        private bool VIMIsProcessExistAndAlive(string processName, int maxWaitSeconds, out long process_pid)
        {
            process_pid = -1;
            try
            {
                Log.LogInfo($"VIMIsProcessExistAndAlive {mDeploymentTask.Server} {processName} {maxWaitSeconds}");
                // Guest credentials come from the VM section of the configuration. The
                // SecureString password is turned into plain text because
                // NamePasswordAuthentication takes a string.
                VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

                var si = new ManagedObjectReference
                {
                    type = "ServiceInstance",
                    Value = "ServiceInstance"
                };

                // ServiceContent is fetched fresh through the well-known ServiceInstance reference
                // on each call, which gives the guestOperationsManager used to reach the process
                // manager.
                var serviceContent = mVimService.RetrieveServiceContent(si);

                var auth = new NamePasswordAuthentication
                {
                    username = vmConfigurationSection.UserName,
                    password = vmConfigurationSection.Password?.ToUnsecureString()
                };

                // Here the VM is looked up by mDeploymentTask.Server, not by the job's VmName as
                // in the constructor and VIMMountTools.
                var vm = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", mDeploymentTask.Server);

                var processManagerRef = mVimSupportLib.GetMoRefProp(serviceContent.guestOperationsManager, "processManager");
                var startTime = DateTime.Now;
                while ((DateTime.Now - startTime).TotalSeconds < maxWaitSeconds)
                {
                    var lWorking = true;
                    
                    Log.LogInfo($"VIMIsProcessExistAndAlive {mDeploymentTask.Server} processName: {processName} Searching for...");
                    // Passing null as the pid filter lists every process in the guest. This
                    // listing call gets its own three tries before an exception reaches the outer
                    // catch.
                    GuestProcessInfo[] processes = this.VIMRepeatCommand(
                        "ListProcessesInGuest", 
                        () => mVimService.ListProcessesInGuest(processManagerRef, vm, auth, null));
                    
                    // Names are compared without regard to case, so "VMTOOLSD.EXE" matches
                    // "vmtoolsd.exe".
                    GuestProcessInfo[] finded = processes.Where(p => p.name.ToLowerInvariant() == processName.ToLowerInvariant()).ToArray();
                    
                    // When the process is not listed yet, the method waits 5 seconds and polls
                    // again until the deadline set by maxWaitSeconds.
                    if (finded.Count() == 0)
                    {
                        Log.LogError($"Cant find process in Guest {mDeploymentTask.Server} processName: {processName}");
                        Thread.Sleep(TimeSpan.FromSeconds(5));
                        continue;
                    }

                    // An entry without endTimeSpecified is still running. The first such entry
                    // supplies the pid reported through the out parameter.
                    var runningProcesses = finded.Where(p => !p.endTimeSpecified).ToArray();
                    var lRuning = finded.Where(p => p.endTimeSpecified).ToArray();
                    if (runningProcesses.Count() > 0)
                    {
                        process_pid = runningProcesses[0].pid;
                    }

                    // A finished entry wins over running ones: even if another instance is alive,
                    // the presence of an ended one returns false.
                    if (lRuning.Count() > 0)
                    {
                        if (lRuning[0].endTimeSpecified)
                        {
                            Log.LogInfo($"VIMIsProcessExistAndAlive {mDeploymentTask.Server}  processName: {processName} pid: {lRuning[0].pid} finished {lRuning[0].endTime} {lRuning[0].exitCode}");
                            return false;
                        }
                    }

                    // Reached only when no ended entries exist, so at least one running entry is
                    // present and index 0 is valid.
                    Log.LogInfo($"VIMIsProcessExistAndAlive {mDeploymentTask.Server}  processName: {processName} pid: {runningProcesses[0].pid} is alive");
                    return true;
                }

                Log.LogError($"VIMIsProcessExistAndAlive {mDeploymentTask.Server} {processName} {maxWaitSeconds} Timeout when waiting");
                return false;
            }
            catch (Exception e)
            {
                Log.LogError($"VIMIsProcessExistAndAlive {mDeploymentTask.Server} {processName} {maxWaitSeconds} Error: {e.Message} {e.StackTrace}");
            }
            return false;
        }

        /// <summary>
        /// Convenience overload that drops the error text. The timeout is the default 600 seconds.
        /// </summary>
        private bool VIMRunProgramInGuest(string program, string args, bool waitfordone, out int process_exit_code)
        {
            string nop = "";
            return VIMRunProgramInGuest(program, args, waitfordone, out process_exit_code, out nop);
        }
        /// <summary>
        /// Runs "program args" in the guest through a WMI-based ProcessInstallAction against
        /// HostNameOrAddress, with a timeout in seconds that defaults to 600. Success means Execute
        /// returned without throwing; handling of the return code is left to ThrowIfReturnNotNull.
        /// Any exception is logged with details and turned into false.
        /// </summary>
        private bool WMIRunProgramInGuest(String program, String args, int timeoutsecs = 60 * 10)
        {
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            try
            {
                var pipa = new ProcessInstallAction
                {
                    ComputerName = mDeploymentJob.HostNameOrAddress,
                    Credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password),
                    TimeOut = timeoutsecs * 1000,
                    ThrowIfReturnNotNull = true,
                    CommandLine = $"{program} {args}"
                };

                var result = pipa.Execute();
            }
            catch (Exception e)
            {
                Log.LogError("Failed to execute " + program + " on " + mDeploymentTask.Server + "\r\n" + e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Calls WMIRunProgramInGuest again and again until it succeeds or maxRunSeconds of wall
        /// time have passed, sleeping delayBetweenTriesSeconds after each failure. With the
        /// defaults (300 s budget, 30 s delay) and tries that fail quickly, it starts roughly ten
        /// tries. A try that begins just before the budget ends may run for its full timeoutSecs
        /// past it.
        /// </summary>
        private bool WMIRunProgramInGuestWithRetry(string title, String program, String args, int timeoutSecs = 60 , int maxRunSeconds = 5 * 60, int delayBetweenTriesSeconds = 30)
        {
            int retry = 1;

            var sw = new Stopwatch();
            sw.Start();
            // The budget is checked only before a try starts, so the total time can go over
            // maxRunSeconds by up to one try's timeout.
            while (sw.ElapsedMilliseconds < maxRunSeconds * 1000)
            {
                Log.LogInfo(title + (retry > 1 ? $", try {retry}" : ""));
                var result = WMIRunProgramInGuest(program, args, timeoutSecs);
                if (result)
                    return true;
                
                retry++;
                Thread.Sleep(delayBetweenTriesSeconds * 1000);
            }

            return false;
        }

        /// <summary>
        /// Same as WMIRunProgramInGuest, but it does not throw on a nonzero return and checks the
        /// code itself, so installer exit codes can be read.
        /// </summary>
        private bool WMIRunMsiInGuest(String program, String args, int timeoutsecs = 60 * 10)
        {
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            try
            {
                var pipa = new ProcessInstallAction
                {
                    ComputerName = mDeploymentJob.HostNameOrAddress,
                    Credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password),
                    TimeOut = timeoutsecs * 1000,
                    ThrowIfReturnNotNull = false,
                    CommandLine = $"{program} {args}"
                };

                var result = pipa.Execute();
                // 0 and 3010 both count as success. 3010 is the Windows Installer code for a
                // successful install that needs a reboot, which the tools install defers with
                // reboot=r.
                if (result.ReturnCode != 0 && result.ReturnCode != 3010)
                {
                    Log.LogError($"Failed to execute {program} on {mDeploymentTask.Server}\r\nReturnCode {result.ReturnCode}");
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.LogError("Failed to execute " + program + " on " + mDeploymentTask.Server + "\r\n" + e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts a program in the guest through vSphere guest operations. With waitfordone it
        /// polls the process every 3 seconds until it ends or timeoutsecs passes. On a finished
        /// process it returns true and sets process_exit_code. Otherwise process_exit_code stays
        /// -1, errorString describes the failure, and the result is false.
        /// </summary>
        private bool VIMRunProgramInGuest(string program, string args, bool waitfordone, out int process_exit_code, out string errorString, int timeoutsecs = 60 * 10)
        {
            process_exit_code = -1;
            errorString = "";
            try
            {
                // The arguments are masked as "*" in the log because callers may pass credentials
                // on the command line.
                Log.LogInfo($"VIMRunProgramInGuest {mDeploymentTask.Server} [{program}]; params=[*]; [{waitfordone}]");
                VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

                var si = new ManagedObjectReference
                {
                    type = "ServiceInstance",
                    Value = "ServiceInstance"
                };

                var serviceContent = mVimService.RetrieveServiceContent(si);
                var auth = new NamePasswordAuthentication
                {
                    username = vmConfigurationSection.UserName,
                    password = vmConfigurationSection.Password?.ToUnsecureString(),
                    interactiveSession = Properties.Settings.Default.PowerShellShowInteractive
                };

                var spec = new GuestProgramSpec
                {
                    programPath = program,
                    arguments = args
                };

                var vm = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", mDeploymentTask.Server);
                var processManagerRef = mVimSupportLib.GetMoRefProp(serviceContent.guestOperationsManager, "processManager");
                // StartProgramInGuest returns the guest pid, which is then used as the only filter
                // when listing processes, so the poll sees just this one process.
                var pid = this.VIMRepeatCommand("StartProgramInGuest", () => mVimService.StartProgramInGuest(processManagerRef, vm, auth, spec));

                if (waitfordone)
                {
                    var startTime = DateTime.Now;
                    while ((DateTime.Now - startTime).TotalSeconds < timeoutsecs)
                    {
                        var workTC = (DateTime.Now - startTime);
                        Log.LogInfo($"VIMRunProgramInGuest {mDeploymentTask.Server} pid:{pid} Waiting for done... TC:{workTC}");
                        GuestProcessInfo[] process_info = null;

                        // A listing that still fails after VIMRepeatCommand's three tries is
                        // treated like a missing entry: the method logs it, waits 1 second and
                        // polls again, as long as the deadline has not passed.
                        try
                        {
                            process_info = this.VIMRepeatCommand("ListProcessesInGuest", () => mVimService.ListProcessesInGuest(processManagerRef, vm, auth, new long[] { pid }));
                        }
                        catch (Exception e)
                        {
                            Log.LogError("VIMRunProgramInGuest " + mDeploymentTask.Server + " ListProcessesInGuest Error: " + e.Message + ", try again");
                            process_info = null;
                        }

                        if (process_info == null)
                        {
                            Log.LogError($"Cant find process in Guest {mDeploymentTask.Server} pid:{pid} process_info == null, try again");
                            Thread.Sleep(TimeSpan.FromSeconds(1));
                            continue;
                        }

                        // With a single-pid filter, anything other than exactly one entry stops
                        // the wait at once with "Returned process not uniq" rather than guessing
                        // which entry to read.
                        if (process_info.Count() != 1)
                        {
                            Log.LogError($"Returned process not uniq {mDeploymentTask.Server} pid:{pid}");
                            errorString = "Returned process not uniq";
                            return false;
                        }

                        // endTimeSpecified marks a finished process. Its exitCode is then valid
                        // and is passed back to the caller.
                        if (process_info[0].endTimeSpecified)
                        {
                            var durationProc = process_info[0].endTime - process_info[0].startTime;
                            Log.LogInfo($"VIMRunProgramInGuest {mDeploymentTask.Server} pid:{pid} finished {process_info[0].endTime} {process_info[0].exitCode}  workTC:{durationProc.ToString()}");
                            process_exit_code = process_info[0].exitCode;
                            return true;
                        }
                        Thread.Sleep(TimeSpan.FromSeconds(3));
                    }
                    // Reached when timeoutsecs ran out while the process still had no end time.
                    // The guest process is not stopped.
                    errorString = "Timeout for waiting process";
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.LogError($"VIMRunProgramInGuest {mDeploymentTask.Server} [{program}]; [{waitfordone}] Error: {e.Message} {e.StackTrace}");
                errorString = e.Message;
            }

            return false;
        }

        /// <summary>
        /// Copies one guest file to localfilepath. InitiateFileTransferFromGuest returns a one-time
        /// URL and the file size, and the bytes are then fetched over HTTP. It returns true on
        /// success; otherwise it returns false with the exception message in errorMessage.
        /// MountInstallerIso relies on the false result to detect a missing file.
        /// </summary>
        private bool VIMDownloadFileFromGuest(string remotefilepath, string localfilepath, out string errorMessage)
        {
            errorMessage = "";
            try
            {
                Log.LogInfo("VIMDownloadFileFromGuest " + mDeploymentTask.Server + " " + remotefilepath + "->" + localfilepath);
                VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

                var si = new ManagedObjectReference
                {
                    type = "ServiceInstance",
                    Value = "ServiceInstance"
                };

                var serviceContent = mVimService.RetrieveServiceContent(si);
                var auth = new NamePasswordAuthentication
                {
                    username = vmConfigurationSection.UserName,
                    password = vmConfigurationSection.Password?.ToUnsecureString()
                };

                var vm = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", mDeploymentTask.Server);

                var fileManagerRef = mVimSupportLib.GetMoRefProp(serviceContent.guestOperationsManager, "fileManager");

                var ftinfo = this.VIMRepeatCommand("InitiateFileTransferFromGuest", () => mVimService.InitiateFileTransferFromGuest(fileManagerRef, vm, auth, remotefilepath));

                Log.LogInfo($"VIMDownloadFileFromGuest {mDeploymentTask.Server} {remotefilepath}->{localfilepath} fsize:{ftinfo.size} {ftinfo.url}");

                // The HTTP client gets a 60-minute timeout, and the vSphere session id is sent as
                // a Cookie header so the transfer URL accepts the request under the current login.
                var client = new TimeoutWebClient((int)TimeSpan.FromMinutes(60).TotalMilliseconds);
                client.Headers.Add(HttpRequestHeader.Cookie, mVimSupportLib.VimSessionId);

                client.DownloadFile(ftinfo.url, localfilepath);
                Log.LogInfo($"VIMDownloadFileFromGuest {mDeploymentTask.Server} {remotefilepath}->{localfilepath} fsize:{ftinfo.size} {ftinfo.url} DONE");

                return true;
            }
            catch (Exception e)
            {
                Log.LogError("VIMDownloadFileFromGuest " + mDeploymentTask.Server + " " + remotefilepath + "->" + localfilepath + " Error: " + e.Message + " " + e.StackTrace);
                errorMessage = e.Message;
            }

            return false;
        }

        /// <summary>
        /// Copies localfilepath into the guest at remotefilepath in two steps:
        /// InitiateFileTransferToGuest returns a PUT URL, and the file is then sent with the
        /// session cookie. Errors are logged and reported through errorMessage with a false result.
        /// </summary>
        private bool VIMUploadFileToGuest(string remotefilepath, string localfilepath, out string errorMessage)
        {
            errorMessage = "";
            try
            {
                Log.LogInfo("VIMUploadFileToGuest " + mDeploymentTask.Server + " " + remotefilepath + "->" + localfilepath);
                VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

                var si = new ManagedObjectReference
                {
                    type = "ServiceInstance",
                    Value = "ServiceInstance"
                };

                var serviceContent = mVimService.RetrieveServiceContent(si);
                var auth = new NamePasswordAuthentication
                {
                    username = vmConfigurationSection.UserName,
                    password = vmConfigurationSection.Password?.ToUnsecureString()
                };

                var vm = mVimSupportLib.GetDecendentMoRef(null, "VirtualMachine", mDeploymentTask.Server);

                var fileManagerRef = mVimSupportLib.GetMoRefProp(serviceContent.guestOperationsManager, "fileManager");

                var FileToTransfer = new FileInfo(localfilepath);
                // The guest copy takes the local file's UTC access and modification times.
                var gfa = new GuestFileAttributes
                {
                    accessTime = FileToTransfer.LastAccessTimeUtc,
                    modificationTime = FileToTransfer.LastWriteTimeUtc
                };
                

                // The size passed must match the bytes sent later. The final true lets an existing
                // guest file at remotefilepath be overwritten, which lets a repeated
                // AddRecordsToHostFile run replace the copy.
                var puturl = this.VIMRepeatCommand("InitiateFileTransferToGuest", () => mVimService.InitiateFileTransferToGuest(fileManagerRef, vm, auth, remotefilepath, gfa, FileToTransfer.Length, true));

                Log.LogInfo($"VIMUploadFileToGuest {localfilepath}-> {mDeploymentTask.Server} {remotefilepath} fsize:{FileToTransfer.Length} {puturl}");

                var client = new TimeoutWebClient((int)TimeSpan.FromMinutes(60).TotalMilliseconds);
                client.Headers.Add(HttpRequestHeader.Cookie, mVimSupportLib.VimSessionId);

                // The whole file is read into memory and sent in one PUT request.
                client.UploadData(puturl, "PUT", File.ReadAllBytes(localfilepath));

                Log.LogInfo("VIMUploadFileToGuest " + localfilepath + "->" + mDeploymentTask.Server + " " + remotefilepath + " DONE");
                return true;
            }
            catch (Exception e)
            {
                Log.LogError("VIMUploadFileToGuest " + localfilepath + "->" + mDeploymentTask.Server + " " + remotefilepath + " Error: " + e.Message + " " + e.StackTrace);
                errorMessage = e.Message;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Escapes one value for the Windows command-line parsing rules so it can be placed between
        /// double quotes by the caller. Backslashes stay literal unless they come before a quote or
        /// the end of the string. There they are doubled, and a quote gets one more backslash.
        /// Examples: a\"b becomes a\\\"b, and C:\dir\ becomes C:\dir\\, so the closing quote the
        /// caller adds is not escaped. Null and empty input are returned unchanged.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            var sb = new StringBuilder();
            // Counts a run of backslashes without writing them yet, because how many to emit
            // depends on the character that follows the run.
            int backslashes = 0;
            foreach (var ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (ch == '"')
                {
                    // n backslashes before a quote become 2n+1: 2n give n literal backslashes and
                    // the last one escapes the quote. With n = 1 that is three backslashes and
                    // then the quote.
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                }
                else
                {
                    // Before any other character the backslashes have no special meaning and are
                    // copied as they are.
                    sb.Append('\\', backslashes);
                    sb.Append(ch);
                }
                backslashes = 0;
            }
            // Trailing backslashes are doubled because the caller closes the argument with a quote
            // right after them.
            sb.Append('\\', backslashes * 2);
            return sb.ToString();
        }

        /// <summary>
        /// Main sequence for a new VM, and the order matters. Tools must be installed before the
        /// vSphere guest operations used later will work. MountInstallerIso must put the installer
        /// ISO on D: before any D:\*.ps1 script runs. ConfigureEvveVexServer reboots the guest and
        /// waits for vmtoolsd.exe before the network and adapter steps go on. Most failures in the
        /// adapter steps are only logged, while tools, ISO and server configuration failures throw
        /// or keep retrying.
        /// </summary>
        public void ExecuteGuestOperations()
        {
            InstallVMwareTools();
            MountInstallerIso();

            SetTimeZone();

            ConfigureEvveVexServer();
            ConfigureNetworks();
            ConfigureWindowsUpdate();

            DisableNetAdapterBindings();
            DisableNetAdapterPowerMgmt();
            DisableDNSRegistration();
            MgmtNetAdapterDnsSuffix();
            DisableWins();
            DisableDelayedACKsAndNAGLE();
            DisableSRIOV();

            PreparePoolDisks();
            // The hosts-file step is skipped when the job has no management host entries.
            // ConfigureHostsFile checks this again itself.
            if (mDeploymentJob.MgmtNetHostIPs != null && mDeploymentJob.MgmtNetHostIPs.Count != 0)
                ConfigureHostsFile();

            // Marks the task done, so callers see it as complete only after every step above has
            // returned.
            CloseConnection();
        }
        /// <summary>
        /// Adds hosts entries to an already deployed VM. The script is uploaded to C:\Windows\Temp
        /// first, because this path runs it from there instead of from the installer ISO.
        /// </summary>
        public void AddRecordsToHostFile()
        {
            CopyFilesToVM();
            ConfigureHostsFile(false);
        }

        /// <summary>
        /// Uploads the local scripts\ConfigureHostsFile.ps1 to C:\Windows\Temp in the guest. The
        /// result is only logged, so the following ConfigureHostsFile(false) runs even if the
        /// upload failed.
        /// </summary>
        private void CopyFilesToVM()
        {
            string sSource = AppDomain.CurrentDomain.BaseDirectory + @"scripts\ConfigureHostsFile.ps1";
            string sTarget = @"C:\Windows\Temp\ConfigureHostsFile.ps1";
            Log.LogInfo("Copying file \"" + sSource + "\" to VM " + mDeploymentTask.Server + " to \"" + sTarget + "\"");
            string errorMessage = "";
            bool resultDownload = VIMUploadFileToGuest(sTarget, sSource, out errorMessage);
            Log.LogInfo($"Result for copying file {"ConfigureHostsFile.ps1"} to VM {mDeploymentTask.Server} is \"{resultDownload}\" {errorMessage}");
        }

        /// <summary>
        /// Publishes the current step on the DeploymentTask and logs it, replacing a blank name
        /// with "General task". Time is set to the local long time string at the moment of the
        /// call.
        /// </summary>
        private void SetTaskName(String name)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = "General task";

            Log.LogInfo("Task for VM <" + mDeploymentTask.Server + ">: " + name);
            mDeploymentTask.Task = name;
            mDeploymentTask.Time = DateTime.Now.ToLongTimeString();
        }

        #region Step 1: Installing the Vmware Tools.

        /// <summary>
        /// Mounts the VMware Tools ISO and checks over WMI that d:\setup.exe is visible, mounting
        /// again until it is. Then it runs the silent installer up to three times, 1 second apart,
        /// and throws the VMwareToolsNotInstalled resource message if all three fail.
        /// </summary>
        public void InstallVMwareTools()
        {
            SetTaskName("Mounting VMware Tools");
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();
            
            mStepReady = false;
            // This outer loop has no attempt limit: it keeps mounting until a check finds
            // setup.exe or all three WMI checks throw.
            while (!mStepReady)
            {
                try
                {
                    // Set to true up front, so only an explicit "file not found" or an exception
                    // from the mount sends the loop round again.
                    mStepReady = true;
                    Log.LogInfo(mDeploymentTask.Server + " Mounting VMware Tools Start");
                    VIMMountTools();
                    Log.LogInfo(mDeploymentTask.Server + " Mounting VMware Tools Done");

                    // Up to three checks, each after a 10-second wait. Only a check that throws
                    // moves on to the next one. A query that completes ends the inner loop at
                    // once, whether or not the file was found.
                    for (int i = 1; i <= 3; i++)
                    {
                        try
                        {
                            Log.LogInfo($"{mDeploymentTask.Server} Mounting VMware Tools Waiting 10 seconds try:{i}");
                            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                            Log.LogInfo(mDeploymentTask.Server + " Mounting VMware Tools Validating d:\\setup.exe");

                            ConnectionOptions connectionOptions = new ConnectionOptions();
                            connectionOptions.Username = vmConfigurationSection.UserName;
                            connectionOptions.Password = vmConfigurationSection.Password?.ToUnsecureString();

                            var scope = new ManagementScope($@"\\{mDeploymentJob.HostNameOrAddress}\root\cimv2", connectionOptions);

                            // In WQL a backslash inside a string literal must be escaped, so the
                            // C# text 'd:\\\\setup.exe' yields the query value d:\\setup.exe,
                            // which matches the path d:\setup.exe.
                            var query = new ObjectQuery("Select * From CIM_DataFile Where Name = 'd:\\\\setup.exe'");
                            var searcher = new ManagementObjectSearcher(scope, query);
                            
                            var results = searcher.Get();
                            // No match clears mStepReady, and the break that follows exits the
                            // inner loop, so the outer loop mounts the tools ISO again.
                            if (results.Count == 0)
                            {
                                Log.LogInfo(mDeploymentTask.Server + " Mounting VMware Tools Validating d:\\setup.exe File Not Found!");
                                mStepReady = false;
                            }
                            else
                            {
                                foreach (var queryObj in results)
                                {
                                    var fileCreationDate = queryObj["CreationDate"];
                                    var fileSize = queryObj["FileSize"];
                                    Log.LogInfo($"{mDeploymentTask.Server} Mounting VMware Tools Validating d:\\setup.exe File Found OK! {fileCreationDate}, {fileSize}b");
                                }
                                break;
                            }
                            break;
                        }
                        catch (Exception e)
                        {
                            Log.LogError(mDeploymentTask.Server + " Mounting VMware Tools Validating d:\\setup.exe Error: " + e.Message + " " + e.StackTrace);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failed mount, after VIMMountTools' own three tries, is logged and the
                    // whole mount-and-check cycle starts over with no extra delay.
                    Log.LogInfo(mDeploymentTask.Server + " Mounting VMware Tools Exception " + e.Message + " " + e.StackTrace);
                    mStepReady = false;
                    continue;
                }
            }

            SetTaskName("Installing VMware tools");
            var ok = false;
            for (var i = 1; i <= 3; i++)
            {
                var pathToMsi = "d:\\setup.exe";
                // The outer /s runs setup.exe silently, and the text after /v is passed to the
                // inner MSI: /qn for no UI and reboot=r to hold back an automatic restart.
                var args = "/s /v \"/qn reboot=r\"";
                
                Log.LogInfo($"Installing VMware tools on {mDeploymentTask.Server}, attempt {i}");
                if (WMIRunMsiInGuest(pathToMsi, args))
                {
                    ok = true;
                    Log.LogInfo("VMWare tools installed on " + mDeploymentTask.Server);
                    break;
                }

                Log.LogError("Failed to install VMWare tools on " + mDeploymentTask.Server);
                Thread.Sleep(1000);
            }

            if (!ok)
                throw new Exception(Properties.Resources.VMwareToolsNotInstalled);
        }

        /// <summary>
        /// Blocks until vmtoolsd.exe is running in the guest, polling through vSphere guest
        /// operations for up to 300 seconds per round. There is no overall limit, so it returns
        /// only once the process is reported alive.
        /// </summary>
        private void WaitForVmWareToolsToBecomeResponsive()
        {
            SetTaskName("Waiting for VMware tools to become responsive");
            mStepReady = false;
            while (!mStepReady)
            {
                try
                {
                    Log.LogInfo(mDeploymentTask.Server + " Waiting for VMware tools to become responsive up to 300 seconds");

                    long process_pid = -1;
                    var proc_state = VIMIsProcessExistAndAlive("vmtoolsd.exe", 300, out process_pid);
                    // False with pid -1 means the process was never seen in the round (or the
                    // check failed), so the method waits 5 seconds and starts another round.
                    if (!proc_state && process_pid == -1)
                    {
                        // process does not exist
                        Thread.Sleep(TimeSpan.FromSeconds(5));
                        continue;
                    } else if (!proc_state && process_pid != -1)
                    {
                        // False with a pid set means a finished vmtoolsd.exe entry was listed. The
                        // empty exception only jumps to the catch, which retries at once.
                        throw new Exception();
                    }

                    Log.LogInfo(mDeploymentTask.Server + " Waiting for VMware tools to become responsive up to 300 seconds OK");
                }
                catch
                {
                    mStepReady = false;
                    continue;
                }

                break;
            }
            Log.LogInfo(mDeploymentTask.Server + " Waiting for VMware tools to become responsive up to 300 seconds OK Exit");
        }

        #endregion

        #region Step 2: Configure Network Ports

        /// <summary>
        /// Maps each VM network card, by its backing network name, to the configured port group of
        /// the same name, and connects all vmxnet3 cards. It then runs NetworkSetup.ps1 once per
        /// mapped card with an IP picked by the card's place in its group. Cards whose network has
        /// no matching port group are left unconfigured.
        /// </summary>
        public void ConfigureNetworks()
        {
            SetTaskName("Preparing network settings");
            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");

            // Null entries in the device list are dropped before the type checks. Devices of other
            // types are filtered out later by the casts.
            var networkAdapters = pInfo.hardware.device.Where(d => d != null).ToArray();
            var portGroupByAdapter = new Dictionary<string, VmPortGroup>();

            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = adapter?.backing as VirtualEthernetCardNetworkBackingInfo;
                if (backing != null)
                {
                    // SingleOrDefault throws if two configured port groups share the same name,
                    // which stops the whole step.
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));
                    if (portGroup != null)
                    {
                        // The key is the MAC with dashes, the form the guest scripts take. A
                        // second card with the same MAC would make Add throw.
                        portGroupByAdapter.Add(adapter.macAddress.Replace(":", "-"), portGroup);
                    }
                }
            }

            // Cards are connected before configuration so that the guest can see and address every
            // adapter when the scripts run.
            EnableFinalNetworkAdapters(networkAdapters);

            // Counts cards per port group, starting at 0. This gives each card its adapterIndex
            // within the group, in the order the dictionary is enumerated.
            var portsInGroups = new Dictionary<VmPortGroup, int>();
            foreach (var pg in portGroupByAdapter)
            {
                VmPortGroup portGroup = pg.Value;
                int adapterIndex;
                if (!portsInGroups.ContainsKey(portGroup))
                {
                    portsInGroups.Add(portGroup, 0);
                }
                else
                {
                    portsInGroups[portGroup]++;
                }

                adapterIndex = portsInGroups[portGroup];
                
                // Picks the card's slot in the group's Ports list. Example: PortIndex 2,
                // PortsPerGroup 3 and the group's third card (adapterIndex 2) give 2*3+2 = 8.
                // Without Compatibility the multiplier is 1, so the same card would get 2+2 = 4.
                var portIdx = mDeploymentTask.DeploymentJob.PortIndex * (portGroup.Compatibility?.PortsPerGroup ?? 1) + adapterIndex;
                // Cards in the deployment port group get skipIpSet, so their address is left as it
                // is.
                ConfigureNetwork(pg.Key.ToUpper(), portGroup, portIdx, adapterIndex, portGroup.Name.Equals(netConfigurationSection.VirtualNetwork.DeploymentPortGroupName, StringComparison.OrdinalIgnoreCase));
            }
        }
        #endregion

        #region StepVvol: Install Vvol key
        /// <summary>
        /// Runs VvolInstallScript.ps1 from the installer ISO through WMI. It passes the guest
        /// password, the VASA port, vCenter credentials only when registerVC is set, a unique guest
        /// log folder and an optional sync URL of an existing node. A failure throws after logging,
        /// and the guest logs are collected in every case.
        /// </summary>
        public void InstallVvol(String existingNode = "", bool registerVC = false)
        {
            Log.LogInfo("GuestOps.InstallVVOL()");
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();
            
            Log.LogInfo("Installing VVOL on " + mDeploymentTask.Server + ", existingNode: <" + existingNode + ">");
            // A new GUID per call gives each run its own guest log folder, so logs from repeated
            // runs are not mixed when they are collected in finally.
            var guestlogpath = @"c:\windows\temp\vdw-ivvol-" + System.Guid.NewGuid();
            Log.LogInfo("Using log path: " + guestlogpath);

            if (!String.IsNullOrEmpty(existingNode))
            {
                existingNode = $"https://{existingNode}:{Properties.Settings.Default.VasaProviderPort}/dcsvasa/sync";
                Log.LogInfo("Sync link on existingNode: "+ existingNode);
            }

            try
            {
                // Without registerVC the three vCenter values are passed as empty quoted
                // arguments, so the script's positional parameters keep their places.
                string vCenterAddress = registerVC ? mVCenterLoginData.VcenterAddress : "";
                string vCenterUsername = registerVC ? mVCenterLoginData.VCenterUsername : "";
                string vCenterPassword = registerVC ? mVCenterLoginData.VCenterPassword : "";

                var pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
                // Each secret or free-text value goes through EscapeArgument and is wrapped in
                // quotes so that quotes or backslashes in it do not split the PowerShell
                // arguments. The guest log path is not escaped.
                var args = $@"-ExecutionPolicy Bypass -File D:\VvolInstallScript.ps1 ""EvveVex.Vasa.Provider.PackageInstaller.exe"" ""{EscapeArgument(vmConfigurationSection.Password?.ToUnsecureString())}"" ""{Properties.Settings.Default.VasaProviderPort}"" ""{EscapeArgument(vCenterAddress)}"" ""{EscapeArgument(vCenterUsername)}"" ""{EscapeArgument(vCenterPassword)}"" ""{guestlogpath}"" ""{EscapeArgument(existingNode)}""";
                
                var result = WMIRunProgramInGuest(pathToPs, args);
                if (result)
                {
                    Log.LogInfo("VVOL successfully installed on " + mDeploymentTask.Server);
                }
                else
                {
                    throw new Exception("Installation of VVOL failed");
                }
            }
            catch (Exception e)
            {
                Log.LogError("Failed to install VVOL on " + mDeploymentTask.Server + "\r\n" + e.ToString());
                throw;
            }
            finally
            {
                // Collects every file named in dir.txt in the run's log folder, even when the
                // install threw, so the guest logs are kept for diagnosis.
                CopyAllLogFileFromVm(guestlogpath);
            }
        }
        #endregion

        #region StepVp: Install and set vPlugin name on server
        /// <summary>
        /// Runs VpluginInstallScript.ps1 from the installer ISO through WMI, writing its log to
        /// guestlogpath. A failure is only logged and does not throw, and this call passes no
        /// -ExecutionPolicy argument.
        /// </summary>
        public void InstallvPlugin(String guestlogpath)
        {
            Log.LogInfo("GuestOps.InstallvPlugin()");
            Log.LogInfo("Installing vPlugin on " + mDeploymentTask.Server);
            Log.LogInfo("Using log path: " + guestlogpath);

            var pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var args = @"-File D:\VpluginInstallScript.ps1 ""EvveVexRESTSupport-vCenterPlugin.exe"" """ + guestlogpath + @"""";

            var result = WMIRunProgramInGuest(pathToPs, args);
            if (result)
            {
                Log.LogInfo("vPlugin successfully installed on " + mDeploymentTask.Server);
            }
            else
            {
                Log.LogError("Installation of vPlugin failed on " + mDeploymentTask.Server);
            }
        }

        /// <summary>
        /// Runs Set-VcpFriendlyNameScript.ps1 with the given name and log path. The name is placed
        /// in quotes as it is, with no escaping, and a failure is only logged.
        /// </summary>
        public void SetVcenterPluginName(String vCenterPluginName, String guestlogpath)
        {
            Log.LogInfo("GuestOps.SetVcenterPluginName()");
            Log.LogInfo("Setting vPlugin name on " + mDeploymentTask.Server);
            Log.LogInfo("Using log path: " + guestlogpath);

            var pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var args = @"-File D:\Set-VcpFriendlyNameScript.ps1 """ + vCenterPluginName + @""" """ + guestlogpath + @"""";

            var result = WMIRunProgramInGuest(pathToPs, args);
            if (result)
            {
                Log.LogInfo("vPlugin name successfully set");
            }
            else
            {
                Log.LogError("vPlugin name update failed");
            }
        }
        #endregion

        /// <summary>
        /// Runs each local CustomScripts\GuestOS script that matches the CustomScriptsPattern
        /// resource, in the order Directory.GetFiles returns them. The guest runs
        /// D:\GuestOS\&lt;same file name&gt;, so each script must also be on the installer ISO. A
        /// failing script is logged and the next one still runs.
        /// </summary>
        public void RunCustomScriptGuest()
        {
            Log.LogInfo("GuestOps.RunCustomScriptGuest()");
            Log.LogInfo("Running custom scripts on " + mDeploymentTask.Server);
            var guestOSfolder = @"CustomScripts";
            var guestOSsubfolder = @"GuestOS";
            var filepath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, guestOSfolder, guestOSsubfolder);
            if (System.IO.Directory.Exists(filepath))
            {
                var files = System.IO.Directory.GetFiles(filepath, Properties.Resources.CustomScriptsPattern);

                if (files.Length == 0)
                    Log.LogInfo("'GuestOS' folder does not contain any script with \"dimv-<scriptname>.ps1\" naming scheme.");
                foreach (string script in files)
                {
                    // Only the file name is kept, because the local folder path means nothing
                    // inside the guest.
                    var splitted = script.Split('\\');
                    var scriptNameWithExtension = splitted[splitted.Length - 1];
                    Log.LogInfo("Running the custom script on " + mDeploymentTask.Server + ": '" + scriptNameWithExtension + "'");

                    var pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
                    var args = @"-File D:\" + guestOSsubfolder + @"\" + scriptNameWithExtension + @" ";
                    var result = WMIRunProgramInGuest(pathToPs, args);
                    if (result)
                    {
                        Log.LogInfo("Custom script '" + scriptNameWithExtension + "' ran successfully on " + mDeploymentTask.Server);
                    }
                    else
                    {
                        Log.LogError("Custom script '" + scriptNameWithExtension + "' failed to run on " + mDeploymentTask.Server);
                    }
                }
            }
            else
            {
                Log.LogInfo("'GuestOS' folder not existing.");
            }
        }

        /// <summary>
        /// Finds the vPlugin install folder in the guest by its MSI upgrade code and downloads
        /// dcplugin.cer from there to the local temp folder. It then adds the certificate to the
        /// LocalMachine Root store of the machine running this code and deletes the temp copy. Any
        /// failure is logged and swallowed.
        /// </summary>
        private void ConfigureVPluginSecurity()
        {
            Guid upgradeCode = new Guid("0BF40D3E-63B4-477D-AAC3-381EF4FB13C5");
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            try
            {
                Log.LogInfo("Configuring vPlugin security settings");
                Log.LogInfo("Get vPlugin installation information from " + mDeploymentTask.Server);
                NetworkCredential credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password);

                var getVPluginInfoAction = new ProductPrerequisite
                {
                    ComputerName = mDeploymentJob.HostNameOrAddress,
                    Credential = credential,
                    MsiPackageUpgradeCode = upgradeCode
                };
                // The install folder comes from the product lookup, and the certificate's guest
                // path is built from it.
                var productResult = getVPluginInfoAction.Execute();
                Log.LogInfo($"vPlugin installation information from {mDeploymentTask.Server}: InstallLocation='{productResult.InstallLocation}'; Version='{productResult.DetectedVersion}'");


                Log.LogInfo("Geting vPlugin certificate from " + mDeploymentTask.Server);
                string localCertPath = Path.Combine(Path.GetTempPath(), "dcplugin.cer");
                var getVPluginCertAction = new DownloadFileInstallAction
                {
                    ComputerName = mDeploymentJob.HostNameOrAddress,
                    Credential = credential,
                    SourcePath = Path.Combine(productResult.InstallLocation, "dcplugin.cer"),
                    DestinationPath = localCertPath,
                    SkipIfExists = false,
                    Overwrite = true
                };
                getVPluginCertAction.Execute();
                Log.LogInfo("vPlugin certificate from " + mDeploymentTask.Server + " saved to '" + localCertPath + "'");


                Log.LogInfo("Importing vPlugin certificate");
                // The certificate is read from bytes before the file is deleted. Adding to the
                // LocalMachine store needs the process to have rights to write to that store.
                X509Certificate2 cert = new X509Certificate2(File.ReadAllBytes(localCertPath));
                using (X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(cert);
                    store.Close();
                }
                File.Delete(localCertPath);
                Log.LogInfo("vPlugin certificate successfully imported");
            }
            catch (Exception e)
            {
                Log.LogError("Failed to configure vPlugin security settings. " + e.ToString());
            }
        }

        /// <summary>
        /// Builds and runs NetworkSetup.ps1 for one adapter, identified by MAC, with a 60-second
        /// WMI timeout, then collects the script's log. A failure is only logged, so the remaining
        /// adapters are still configured.
        /// </summary>
        private void ConfigureNetwork(string adapter, VmPortGroup portGroup, int portIndex, int adapterIndex, bool skipIpSet)
        {
            Log.LogInfo("Executing the network configuration script on VM " + mDeploymentTask.Server);
            Log.LogInfo($"VM {mDeploymentTask.Server}: PortIndex-> {portIndex}, Ports:-> {string.Join(",", portGroup.Ports.Select(x=>x.ToString()).ToArray())}");
            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";

            // With DHCP the IP is left empty. Otherwise portIndex must be within Ports, or the
            // index access throws and stops ConfigureNetworks.
            var ip = portGroup.UseDhcp ? "" : portGroup.Ports[portIndex].ToString();

            // Expert mode for this host name replaces the computed IP with the host's static
            // binding, but only when such a binding exists.
            if (portGroup.ExpertModeBindings.Count > 0 && portGroup.ExpertModeBindings.Exists(x => x.HostName.Equals(mDeploymentTask.Hostname) && x.UseExpertMode) && portGroup.StaticIpBindings.Exists(x => x.HostName.Equals(mDeploymentTask.Hostname)))
                ip = portGroup.StaticIpBindings.FirstOrDefault(x => x.HostName.Equals(mDeploymentTask.Hostname))?.StaticIp.ToString();

            // With Compatibility set, the adapter's guest name comes from its entry at
            // adapterIndex; otherwise the port group name is used.
            var name = portGroup.Compatibility == null ? portGroup.Name : portGroup.Compatibility.Ports[adapterIndex].AdapterName;
            // Several DNS servers are passed as one comma-separated value; with none configured an
            // empty string is passed.
            var dns = portGroup.DnsServers != null && portGroup.DnsServers.Length > 0 ? string.Join(",", portGroup.DnsServers.Select(d=>d)) : "";
            
            // The DHCP and skip flags are passed as quoted positional values that are either the
            // switch text or empty, so the argument count stays the same in every case.
            var arguments = @"-ExecutionPolicy Bypass -File D:\NetworkSetup.ps1 -AdapterMac """ +
                adapter.Replace(":", "-") + @""" -Ip """ +
                ip + @""" " +
                $@"-Mask ""{portGroup.Netmask}"" " +
                $@"-DefaultGateway ""{portGroup.DefaultGateway}"" " +
                @"-DNS """ + dns + @""" -Name """ +
                name + @""" """ +
                (portGroup.UseDhcp ? "-UseDhcp" : "") + @""" """ +
                (skipIpSet ? "-SkipIpSet" : "") + @"""";
            
            Log.LogInfo("Executing command on " + mDeploymentTask.Server + ": " + pathToPs + " " + arguments);

            if (WMIRunProgramInGuest(pathToPs, arguments, 60))
                Log.LogInfo("Adapter " + adapter + " successfully configured");
            else
                Log.LogError("Configuration of adapter " + adapter + " failed");

            CopyLogFileFromVm("evvevexwizardnetwork.txt");
        }

        /// <summary>
        /// Connects every card whose exact runtime type is VirtualVmxnet3 (GetType equality, so
        /// subtypes do not match) and marks it to connect at power-on, in one ReconfigVM_Task. The
        /// call is retried every 30 seconds until vSphere reports "success", with no attempt limit.
        /// </summary>
        private void EnableFinalNetworkAdapters(VirtualDevice[] virtualDevices)
        {
            Log.LogInfo("Enable all other network adapters on VM " + mDeploymentTask.Server);

            var nicSpecs = new List<VirtualDeviceConfigSpec>();
            var deviceConfigSpec = new VirtualMachineConfigSpec();

            foreach (var virtualDevice in virtualDevices)
            {
                if (virtualDevice.GetType() == typeof(VirtualVmxnet3))
                {
                    ((VirtualVmxnet3) virtualDevice).connectable = new VirtualDeviceConnectInfo()
                    {
                        connected = true,
                        startConnected = true
                    };
                    nicSpecs.Add(new VirtualDeviceConfigSpec()
                    {
                        operation = VirtualDeviceConfigSpecOperation.edit,
                        operationSpecified = true,
                        device = (VirtualVmxnet3) virtualDevice
                    });
                }
            }

            mStepReady = false;
            while (!mStepReady)
            {
                mStepReady = true;
                try
                {
                    // The same spec is sent again on each retry; any result other than "success"
                    // is turned into an exception to trigger the retry.
                    deviceConfigSpec.deviceChange = nicSpecs.ToArray();
                    ManagedObjectReference moRef = mVimService.ReconfigVM_Task(mVMServer, deviceConfigSpec);
                    string result = mVimSupportLib.WaitForTask(moRef);
                    if (!"success".Equals(result))
                        throw new Exception("Error returned is " + result);
                }
                catch (Exception e)
                {
                    Log.LogWarning("Problem enabling the rest of the network adapters on machine " + mDeploymentTask.Server + ": " + e.Message);
                    Thread.Sleep(TimeSpan.FromSeconds(30));
                    mStepReady = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Collects the dash-form MACs of cards on configured port groups, excluding management
        /// groups, and passes them to DisableNetAdapterBinding.ps1. If no card qualifies, the
        /// script still runs with no adapter arguments.
        /// </summary>
        private void DisableNetAdapterBindings()
        {
            SetTaskName("Configuring bindings for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        // Management adapters are skipped here, and the same rule is used by the
                        // DNS registration, WINS, Nagle/ACK and SR-IOV steps.
                        if (portGroup.GroupType == PortGroupType.Management)
                            continue;
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";

            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableNetAdapterBinding.ps1 " + String.Join(" ", adapters);
            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("Bindings for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure bindings for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardNetAdapterBinding.txt");
        }

        /// <summary>
        /// Same collection as the binding step, except that management adapters are included, so
        /// power management is changed on every mapped card.
        /// </summary>
        private void DisableNetAdapterPowerMgmt()
        {
            SetTaskName("Configuring power management options for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";

            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableNetAdapterPowerMgmt.ps1 " + String.Join(" ", adapters);
            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("Power managament options for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure power managament options for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardNetAdapterPowerMgmt.txt");
        }

        /// <summary>
        /// Passes the non-management MACs to DisableDNSRegistration.ps1 and collects its log. A
        /// failure is only logged.
        /// </summary>
        private void DisableDNSRegistration()
        {
            SetTaskName("Configuring DNS registration settings for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        if (portGroup.GroupType == PortGroupType.Management)
                            continue;
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableDNSRegistration.ps1 " + String.Join(" ", adapters);

            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("DNS registration settings for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure DNS registration settings for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardDNSPortSettings.txt");
        }

        /// <summary>
        /// Applies the configured DNS suffix to management adapters only. Unlike the other adapter
        /// steps, it passes all MACs as one quoted, space-separated value.
        /// </summary>
        private void MgmtNetAdapterDnsSuffix()
        {
            SetTaskName("Configuring DNS suffix for management network adapters");
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();
            // Without a configured suffix the step is skipped; the skip is logged at error level
            // and the method returns.
            if (String.IsNullOrEmpty(vmConfigurationSection.DnsSuffix))
            {
                Log.LogError("DNS suffix configuration for management network adapters on " + mDeploymentTask.Server + " skipped");
                return;
            }

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var mgmtAdapters = new List<string>();
            var networkAdapters = pInfo.hardware.device.Where(d => d != null);

            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null && portGroup.GroupType == PortGroupType.Management)
                    {
                        // Here the MAC is put in colon form, not the dash form the other scripts
                        // receive.
                        mgmtAdapters.Add(adapter.macAddress.Replace("-", ":"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = @"-ExecutionPolicy Bypass -File D:\MgmtNetAdapterDnsSuffix.ps1 -dnsSuffix """ + vmConfigurationSection.DnsSuffix + @""" -mac """ + String.Join(" ", mgmtAdapters) + @""" ";

            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("DNS suffix for management network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure DNS suffix for management network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardMgmtNetAdapterDnsSuffix.txt");
        }
        
        /// <summary>
        /// Passes the non-management MACs to DisableWINs.ps1, which handles the LMHOSTS lookup
        /// settings, then collects its log.
        /// </summary>
        private void DisableWins()
        {
            SetTaskName("Configuring the LMHOSTS Lookup settings for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        if (portGroup.GroupType == PortGroupType.Management)
                            continue;
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableWINs.ps1 " + String.Join(" ", adapters);

            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("The LMHOSTS Lookup settings for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure the LMHOSTS Lookup settings for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardWINsPortSettings.txt");
        }

        /// <summary>
        /// Passes the non-management MACs to DisableDelayedACKsAndNAGLE.ps1 and collects its log. A
        /// failure is only logged.
        /// </summary>
        private void DisableDelayedACKsAndNAGLE()
        {
            SetTaskName("Configuring Nagle and Ack settings for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;
           
            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        if (portGroup.GroupType == PortGroupType.Management)
                            continue;
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableDelayedACKsAndNAGLE.ps1 " + String.Join(" ", adapters);

            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("Nagle and Ack settings for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure Nagle and Ack settings for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardDelayedACKsAndNAGLE.txt");
        }

        /// <summary>
        /// Passes the non-management MACs to DisableSRIOV.ps1 and collects its log. A failure is
        /// only logged.
        /// </summary>
        private void DisableSRIOV()
        {
            SetTaskName("Configuring the sriov settings for network adapters");

            NetConfigurationSection netConfigurationSection = _config.GetSection<NetConfigurationSection>();
            List<VmPortGroup> vmPortGroups = netConfigurationSection.VirtualNetwork.PortGroups;

            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            var adapters = new List<string>();
            

            var networkAdapters = pInfo.hardware.device.Where(d => d != null);
            foreach (var virtualDevice in networkAdapters)
            {
                var adapter = virtualDevice as VirtualEthernetCard;
                var backing = virtualDevice?.backing as VirtualEthernetCardNetworkBackingInfo;

                if (backing != null)
                {
                    var portGroup = vmPortGroups.SingleOrDefault(g => g.Name.Equals(backing.deviceName));

                    if (portGroup != null)
                    {
                        if (portGroup.GroupType == PortGroupType.Management)
                            continue;
                        adapters.Add(adapter.macAddress.Replace(":", "-"));
                    }
                }
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";

            var arguments = @"-ExecutionPolicy Bypass -File D:\DisableSRIOV.ps1 " + String.Join(" ", adapters);
            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("The sriov settings for network adapters successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure the sriov settings for network adapters on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardDisableSRIOV.txt");
        }

        /// <summary>
        /// Writes the job's management host entries into the guest hosts file through
        /// ConfigureHostsFile.ps1, returning early when there are none. runFromIso picks the script
        /// on the installer ISO. false picks the copy CopyFilesToVM placed in C:\Windows\Temp.
        /// </summary>
        private void ConfigureHostsFile(bool runFromIso = true)
        {
            SetTaskName("Configure etc\\hosts file");

            var lMgmtNetHostIPs = mDeploymentJob.MgmtNetHostIPs;
            if (lMgmtNetHostIPs == null || lMgmtNetHostIPs.Count == 0)
            {
                Log.LogInfo("Change etc/hosts file on " + mDeploymentTask.Server + " not necessary");
                return;
            }

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = runFromIso ? @"-ExecutionPolicy Bypass -File D:\ConfigureHostsFile.ps1 " + String.Join(" ", mDeploymentJob.MgmtNetHostIPs.Select(kvp => kvp.Key + ":" + kvp.Value)) : @"-ExecutionPolicy Bypass -File C:\Windows\Temp\ConfigureHostsFile.ps1 " + String.Join(" ", mDeploymentJob.MgmtNetHostIPs.Select(kvp => kvp.Key + ":" + kvp.Value));
            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("etc/hosts file successfully changed on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to change etc/hosts file on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardEtcHosts.txt");
        }
        
        /// <summary>
        /// When AutoCreatePool is set, prepares the guest's storage disks as GPT through a
        /// WMI-based action that skips disks it fails on. Any other failure is logged and does not
        /// stop the deployment.
        /// </summary>
        private void PreparePoolDisks()
        {
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();
            if (!vmConfigurationSection.AutoCreatePool)
                return;

            SetTaskName("Prepare GPT storage disks");
            Log.LogInfo("Prepare GPT storage disks on " + mDeploymentTask.Server);
            try
            {
                var prepareGptDisksAction = new EvveVex.SmartDeployment.Actions.GuestOs.PrepareGptDisks
                {
                    ComputerName = mDeploymentJob.HostNameOrAddress,
                    Credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password),
                    SkipDiskOnError = true
                };
                
                prepareGptDisksAction.Execute();
                Log.LogInfo("GPT storage disks successfully configured on " + mDeploymentTask.Server);
            }
            catch (Exception e)
            {
                Log.LogError("Failed to prepare GPT storage disks on " + mDeploymentTask.Server + ". " + e.ToString());
            }
        }

        /// <summary>
        /// Runs ConfigureWindowsUpdate.ps1 with "-mode manuallocked" and collects its log. A
        /// failure is only logged.
        /// </summary>
        private void ConfigureWindowsUpdate()
        {
            SetTaskName("Configure Windows Update");
            Log.LogInfo("Configuring Windows Update on " + mDeploymentTask.Server);

            String pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            var arguments = @"-ExecutionPolicy Bypass -File D:\ConfigureWindowsUpdate.ps1 -mode manuallocked";

            if (WMIRunProgramInGuest(pathToPs, arguments))
                Log.LogInfo("Windows Update successfully configured on " + mDeploymentTask.Server);
            else
                Log.LogError("Failed to configure Windows Update on " + mDeploymentTask.Server);

            CopyLogFileFromVm("EvveVexWizardWindowsUpdate.txt");
        }

        /// <summary>
        /// Edits the two CD drives picked by their device keys from application settings. Drive 1
        /// gets the installer ISO from the job's datastore and is connected now and at power-on.
        /// Drive 2 is switched to a remote ATAPI backing with guest control allowed. The change is
        /// then applied and given 30 seconds to settle.
        /// </summary>
        private void MountInstallerIsoChangeConfig()
        {
            VirtualMachineConfigInfo pInfo = (VirtualMachineConfigInfo)mVimSupportLib.GetDynamicProperty(mVMServer, "config");
            VirtualDevice[] deviceItems = pInfo.hardware.device;

            SetTaskName("Mounting the Installer ISO to VM");
            var cdSpecs = new List<VirtualDeviceConfigSpec>();
            foreach (VirtualDevice vDev in deviceItems)
            {
                if (vDev.key == Properties.Settings.Default.CdRom1Key)
                {
                    Log.LogInfo("Configure settings for CD Rom 1 on " + mDeploymentTask.Server);
                    ((VirtualCdrom)vDev).connectable = new VirtualDeviceConnectInfo()
                    {
                        connected = true,
                        startConnected = true
                    };

                    // The ISO path uses the vSphere datastore path form "[datastore]/path", built
                    // from the job's datastore name and installer image path.
                    var isoFileToAttach = "[" + mDeploymentJob.VmDatastoreName + "]/" + mDeploymentJob.InstallerImagePath;
                    Log.LogInfo("EvveVex installer ISO path: " + isoFileToAttach+". Machine: " + mDeploymentTask.Server);

                    if (mDatastoreReference==null)
                        Log.LogInfo("Datastore reference for the installer ISO is null (" + mDeploymentTask.Server + ").");

                    ((VirtualCdrom)vDev).backing = new VirtualCdromIsoBackingInfo
                    {
                        datastore = mDatastoreReference,
                        fileName = isoFileToAttach
                    };

                    cdSpecs.Add(new VirtualDeviceConfigSpec
                    {
                        operation = VirtualDeviceConfigSpecOperation.edit,
                        operationSpecified = true,
                        device = (VirtualCdrom)vDev
                    });
                }
                else if (vDev.key == Properties.Settings.Default.CdRom2Key) {

                    Log.LogInfo("Configure settings for CD Rom 2 on " + mDeploymentTask.Server);
                
                    ((VirtualCdrom)vDev).connectable = new VirtualDeviceConnectInfo()
                    {
                        allowGuestControl = true
                    };

                    ((VirtualCdrom)vDev).backing = new VirtualCdromRemoteAtapiBackingInfo
                    {
                        deviceName = ""
                    };

                    cdSpecs.Add(new VirtualDeviceConfigSpec
                    {
                        operation = VirtualDeviceConfigSpecOperation.edit,
                        operationSpecified = true,
                        device = (VirtualCdrom)vDev
                    });
                }
            }

            // Without matching drives the spec list is empty, and the reconfigure still runs with
            // no device changes.
            if (cdSpecs.Count == 0)
                Log.LogWarning("Could not find CD drives for mounting the Installer ISO on machine " + mDeploymentTask.Server + ".");

            ModifyCdDrivesOnVm(cdSpecs);
            // Gives the guest time to notice the new media before MountInstallerIso tries to read
            // from D:.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Applies the CD drive changes with ReconfigVM_Task, retrying until vSphere reports
        /// "success". The loop has no attempt limit and no delay between tries. Only the first
        /// failure is logged, so a long series of failures shows as one warning.
        /// </summary>
        private void ModifyCdDrivesOnVm(List<VirtualDeviceConfigSpec> devSpecs)
        {
            VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
            bool showWarning = false;
            mStepReady = false;
            while (!mStepReady)
            {
                mStepReady = true;
                try
                {
                    Log.LogInfo("Executing CD drive modifications on machine "+mDeploymentTask.Server);
                    vmConfigSpec.deviceChange = devSpecs.ToArray();
                    ManagedObjectReference moRef = mVimService.ReconfigVM_Task(mVMServer, vmConfigSpec);

                    String result = mVimSupportLib.WaitForTask(moRef);
                    Log.LogInfo("Result for CD drive modifications on machine " + mDeploymentTask.Server+": "+result);

                    if (!"success".Equals(result))
                        throw new Exception("Failed to modify the CD ISO image on machine " + mDeploymentTask.Server + " with error: \"" + result+"\"");
                }
                catch (Exception e)
                {
                    if (!showWarning)
                    {
                        showWarning = true;
                        Log.LogWarning("Problem mounting the Installer ISO on machine " + mDeploymentTask.Server + ": " + e.Message);
                    }
                    mStepReady = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Runs RALNEZOInstallScript.ps1 from the installer ISO with the escaped admin password, up
        /// to three times. After a successful run it checks WMI reachability up to five times, 10
        /// seconds apart, and reboots the guest, leaving the loop on a successful reboot. Finally
        /// it connects to the server agent with retries.
        /// </summary>
        private void ConfigureEvveVexServerWithWmi()
        {
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            var retryIfFails = 3;
            int upgradeResultCode;
            // The loop counter also serves as the result: it reaches 3 only when no try ended in a
            // successful reboot, because a success leaves through break.
            for (upgradeResultCode = 0; upgradeResultCode < retryIfFails; upgradeResultCode++)
            {
                var pathToPs = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
                var args = @"-ExecutionPolicy Bypass -file d:\RALNEZOInstallScript.ps1 """ + EscapeArgument(vmConfigurationSection.RalnezoAdminPassword?.ToUnsecureString()) + @"""";

                Log.LogInfo("Starting configuration of EvveVex server on machine " + mDeploymentTask.Server);
                // A failed script run goes straight to the next try without any delay.
                var result = WMIRunProgramInGuest(pathToPs, args);

                if (result)
                {
                    Log.LogInfo("Configuration of EvveVex server successful on machine " + mDeploymentTask.Server);
                    var connected = false;
                    for (var i = 1; i <= 5; i++)
                    {
                        Log.LogInfo($"Check WMI connectivity: {mDeploymentTask.Server} {mDeploymentJob.HostNameOrAddress} #{i}");
                        var connectionAction = new ConnectionPrerequisite
                        {
                            ComputerName = mDeploymentJob.HostNameOrAddress,
                            Credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password),
                            DontCheckSmb = true,
                            DontCheckWmi = false
                        };

                        var connectionActionResult = connectionAction.Execute();
                        if (connectionActionResult.State != EvveVex.SmartDeployment.Common.Entity.ResultState.Success)
                        {
                            Log.LogError($"Check WMI connectivity: {mDeploymentTask.Server} {mDeploymentJob.HostNameOrAddress} #{i} error: {connectionActionResult.FailReason}");
                            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                        }
                        else
                        {
                            Log.LogInfo($"Check WMI connectivity: {mDeploymentTask.Server} {mDeploymentJob.HostNameOrAddress} #{i} OK");
                            connected = true;
                            break;
                        }
                    }
                    // If WMI cannot be reached after a successful script run, the method throws at
                    // once instead of using the remaining script tries.
                    if (!connected)
                    {
                        var msg = "EvveVex server configuration failed on machine " + mDeploymentTask.Server + ". Cant connect to machine for reboot.";
                        Log.LogInfo(msg);
                        throw new Exception(msg);
                    }

                    Log.LogInfo("Rebooting machine " + mDeploymentTask.Server);
                    var rebootAction = new RebootInstallAction
                    {
                        ComputerName = mDeploymentJob.HostNameOrAddress,
                        Credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password),
                        SkipIfBootUpAfter = DateTime.MaxValue
                    };

                    var rebootResult = rebootAction.Execute();
                    if (rebootResult.State == EvveVex.SmartDeployment.Common.Entity.ResultState.Success)
                    {
                        Log.LogInfo("Successfully rebooted machine " + mDeploymentTask.Server);
                        break;
                    }
                    else
                    {
                        Log.LogError("Rebooting failed for machine " + mDeploymentTask.Server);
                    }
                }
            }

            // After three failed tries the method throws only when the AbortIfRalnezoInstallFails
            // setting is on; otherwise it goes on to connect anyway.
            if (upgradeResultCode == retryIfFails && Properties.Settings.Default.AbortIfRalnezoInstallFails)
            {
                var msg = "EvveVex server configuration failed on machine " + mDeploymentTask.Server;
                Log.LogInfo(msg);
                throw new Exception(msg);
            }

            var ralnezoService = new NonEventingServiceAgent();
            // This connection uses the Ralnezo user name and admin password, not the guest Windows
            // credentials used elsewhere.
            EvveVexServiceConnector.ConnectWithRetry(ralnezoService, mDeploymentJob.HostNameOrAddress, new NetworkCredential(vmConfigurationSection.RalnezoUserName, vmConfigurationSection.RalnezoAdminPassword), true);

            Log.LogInfo("EvveVex server is configured on machine " + mDeploymentTask.Server);
        }

        /// <summary>
        /// Attaches the installer ISO and proves it is readable by downloading
        /// D:\RALNEZOInstallScript.ps1 from the guest. On any failure it waits 30 seconds and
        /// remounts, with no attempt limit. The downloaded copy is only a probe and is deleted
        /// again.
        /// </summary>
        private void MountInstallerIso()
        {
            var localFilePath = AppDomain.CurrentDomain.BaseDirectory + "tmpfiles\\RALNEZOInstallScript.ps1";
            var remoteFilePath = @"D:\RALNEZOInstallScript.ps1";

            SetTaskName("Mounting Installer ISO file");
            var found = false;
            var attempts = 0;
            while (!found)
            {
                // Must do this because something is screwed up with this process and it doesn't customize the machine unless we repeat
                // the process.
                try
                {
                    found = true;
                    MountInstallerIsoChangeConfig();
                    string retryString = "";
                    if (attempts > 0)
                        retryString = $"Retry {attempts} :";
                    Log.LogInfo(retryString + "Check if Installer ISO is mounted on machine " + mDeploymentTask.Server);
                    
                    // The local copy is deleted before the probe so that a file left from an
                    // earlier run cannot be mistaken for a successful download, and it is deleted
                    // again afterwards.
                    DeleteFile(localFilePath);
                    var error = "";
                    var resultDownload = VIMDownloadFileFromGuest(remoteFilePath, localFilePath, out error);
                    Log.LogInfo($"Returned result for the check if Installer ISO is mounted on machine {mDeploymentTask.Server}: \"{resultDownload}\"");
                    DeleteFile(localFilePath);
                    
                    // The download result, not the reconfigure result, decides success, because
                    // only a file read through D: shows the guest actually sees the ISO.
                    if (!resultDownload)
                        throw new Exception("Error \"" + error + "\" returned.");
                }
                catch (Exception e)
                {
                    attempts++;
                    Log.LogWarning("Problem checking if the Installer ISO is mounted for machine " + mDeploymentTask.Server + ": " + e.Message);
                    found = false;
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));
                    continue;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Clears attributes first so that a read-only file can still be deleted. A missing file is
        /// ignored.
        /// </summary>
        private static void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
                File.Delete(filePath);
            }
        }
        /// <summary>
        /// Sets the guest time zone by running tzutil through PowerShell, retrying for up to five
        /// minutes with the defaults of WMIRunProgramInGuestWithRetry. A final failure is only a
        /// warning.
        /// </summary>
        private void SetTimeZone()
        {
            SetTaskName("Setting up timezone.");
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            var serviceContent = @"C:\Windows\System32\WindowsPowerShell\v1.0\powershell.exe";
            // The whole command is one double-quoted PowerShell argument, with the zone name in
            // single quotes so a name that contains spaces stays a single tzutil value.
            var arguments = "\"tzutil.exe /s '" + vmConfigurationSection.TimeZone + "'\"";
            Log.LogInfo($"Setting time zone command: {serviceContent} {arguments}");

            var result = WMIRunProgramInGuestWithRetry("Setting time zone", serviceContent, arguments);
            if (result)
                Log.LogInfo("Setting time zone on machine " + mDeploymentTask.Server + " is successful");
            else
                Log.LogWarning("Error setting timezone on machine " + mDeploymentTask.Server);
        }

        /// <summary>
        /// Returns true when a connection to the server agent at HostNameOrAddress, using the guest
        /// Windows credentials, can be opened and closed. Any exception is logged as a warning and
        /// gives false.
        /// </summary>
        private bool CheckConnectionToEvveVexServer()
        {
            VmConfigurationSection vmConfigurationSection = _config.GetSection<VmConfigurationSection>();

            try
            {
                Log.LogInfo("CheckConnectionToEvveVexServer Connecting to machine " + mDeploymentTask.Server + ", address " + mDeploymentJob.HostNameOrAddress);
                NetworkCredential credential = new NetworkCredential(vmConfigurationSection.UserName, vmConfigurationSection.Password);
                NonEventingServiceAgent ralnezoService = new NonEventingServiceAgent();
                ralnezoService.ConnectToServer(mDeploymentJob.HostNameOrAddress, credential);
                ralnezoService.Disconnect();
                Log.LogInfo("CheckConnectionToEvveVexServer Connecting to machine " + mDeploymentTask.Server + " OK");
                return true;
            }
            catch (Exception e)
            {
                Log.LogWarning("Error checking the response for the EvveVex server on machine " + mDeploymentTask.Server + ": " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Installs and configures the server, which ends in a reboot, then waits until VMware
        /// Tools answers again before collecting the install log. This is why guest operations can
        /// follow safely.
        /// </summary>
        private void ConfigureEvveVexServer()
        {
            SetTaskName("Configuring EvveVex server");

            ConfigureEvveVexServerWithWmi();

            WaitForVmWareToolsToBecomeResponsive();
            CopyLogFileFromVm("evvevexwizardinstall.txt");

            SetTaskName("Server configuration complete");
        }

        #region RunCommand

        /// <summary>
        /// Runs command through cmd.exe /c in the guest via vSphere guest operations and waits up
        /// to the default 600 seconds. Any outcome other than exit code 0, including a timeout that
        /// leaves the code at -1, is logged as a warning; nothing is thrown to the caller.
        /// </summary>
        public void RunCommand(String command)
        {
            Log.LogInfo("Running script \"" + command + "\" on " + mDeploymentTask.Server);
            try
            {
                String p = @"C:\Windows\System32\cmd.exe";
                String args = "/c " + command;
                var process_exit_code = -1;
                VIMRunProgramInGuest(p, args, true, out process_exit_code);
                
                if (process_exit_code != 0)
                {
                    throw new InvalidOperationException($"GUEST_PROGRAM_EXIT_CODE = {process_exit_code}");
                }
            }
            catch (Exception e)
            {
                Log.LogWarning("Error running script \"" + command + "\" on " + mDeploymentTask.Server+": "+e.Message);
            }
            finally
            {
            }
        }
        #endregion

        #region CloseConnection

        /// <summary>
        /// Only marks the task as Done and Completed and logs it. No session or client is closed
        /// here.
        /// </summary>
        public void CloseConnection()
        {
            Log.LogInfo("Closing connection for " + mDeploymentTask.Server + "...");

            Log.LogInfo("Task for VM <" + mDeploymentTask.Server + ">: Done");
            mDeploymentTask.Status = "Done";
            mDeploymentTask.Completed = true;
        }
        #endregion

        //
        // Copies all files from rootdir vm dir.txt
        // the file MUST be presented
        //
        public void CopyAllLogFileFromVm(string guestRootPath)
        {
            // Collects a whole guest log folder: it first downloads dir.txt from guestRootPath,
            // then downloads every file named on its lines. It stops quietly when dir.txt could
            // not be fetched.
            String appDir = AppDomain.CurrentDomain.BaseDirectory;
            String vmLogsPath = appDir + @"vmlogs\" ;
            if (!Directory.Exists(vmLogsPath))
            {
                Directory.CreateDirectory(vmLogsPath);
            }

            // CopyLogFileFromVm returns the local target path whether or not the download worked,
            // so the existence check that follows is what shows success.
            var listFilesFile = CopyLogFileFromVm(guestRootPath, "dir.txt");
            if (!File.Exists(listFilesFile))
                return;

            File.ReadAllLines(listFilesFile).ToList().ForEach(f =>
            {
                // The listing may name itself; it is skipped because it has already been
                // downloaded.
                if (f == "dir.txt")
                    return;
                CopyLogFileFromVm(guestRootPath, f);
            });
        }

        /// <summary>
        /// Shortcut for logs the adapter and configuration scripts write to c:\windows\temp in the
        /// guest.
        /// </summary>
        private void CopyLogFileFromVm(String logFileName)
        {
            CopyLogFileFromVm(@"c:\windows\temp\", logFileName);
        }

        /// <summary>
        /// Downloads one guest file into vmlogs\&lt;session&gt;\&lt;server&gt;\ under the
        /// application folder, creating that folder first. Failures are only logged, and the local
        /// path is returned in any case so callers can check for the file themselves.
        /// </summary>
        private string CopyLogFileFromVm(string guestRootPath, String logFileName)
        {
            String appDir = AppDomain.CurrentDomain.BaseDirectory;
            String vmLogsPath = appDir + @"vmlogs\" + this.InstallSessionName + @"\" + mDeploymentTask.Server + @"\";
            Directory.CreateDirectory(vmLogsPath);

            // A null file name becomes empty here, so the target is the folder path itself and the
            // download fails instead of throwing on concatenation.
            String tempFileName = (logFileName ?? "");
            String sTarget = vmLogsPath + tempFileName;
            String sSource = (guestRootPath + "\\" + logFileName);

            Log.LogInfo("Copying log file \"" + sSource + "\" from VM " + mDeploymentTask.Server+" to \""+sTarget+"\"");

            string error = "";
            bool resultDownload = VIMDownloadFileFromGuest(sSource, sTarget, out error);
            Log.LogInfo($"Result for copying log file {logFileName} from VM {mDeploymentTask.Server} is \"{resultDownload}\" {error}");

            return sTarget;
        }
    }
}
