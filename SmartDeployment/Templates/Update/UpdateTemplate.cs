/*
 * Updates a server group's storage servers one at a time, in the order of Configuration.Servers.
 * Connect reads the group through a storage-service agent on the initial server, and that agent
 * stays open until Finish. ValidateServers and Generate then turn each server into a step of its
 * own, named by its host. Each server step runs the ServerActions in their listed order, and the
 * step's Tag carries the host. One credential, the initial server's, is used to reach every
 * server. OnStepStarting moves CurrentServer along as the server steps begin.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;
using ServiceAgent = EvveVex.NonEventingServiceAgent.NonEventingServiceAgent;

namespace EvveVex.SmartDeployment.Templates.Update
{
    /// <summary>
    /// Updates the storage servers of a server group one after the other, in the order the user set
    /// (UpdateTemplate.layout). ServerGroup reads the group through the storage service of the initial
    /// server; Generate adds one step per server below the execution step, which copies and runs the
    /// installer, reboots the server and waits for it and for the group's virtual disks.
    /// </summary>
    public class UpdateTemplate : MetaConfigurationTemplate<UpdateConfiguration>
    {
        /// <summary>
        /// The execution step's name and each server step's name end with it.
        /// </summary>
        public const string ExecutionPostfix = "0D6A7439-0BCC-4F08-8259-C4C2F5E46E77";

        /// <summary>
        /// Generate looks the execution step up by this name, so the layout's step must carry
        /// exactly this name.
        /// </summary>
        public const string ExecutionStepName = "Execution_" + ExecutionPostfix;

        /// <summary>
        /// Used both as the account name in ConfigureRalnezoAdmin's command line and in its failure
        /// message.
        /// </summary>
        private const string RalnezoAdminName = "RalnezoAdmin";

        /// <summary>
        /// The pause between two failed tries in Poll.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Each server step gets these actions in this order, as (method name, caption). Every
        /// method name must have a matching SetMethod in SetMethods.
        /// </summary>
        private static readonly (string, string)[] ServerActions =
        {
            ("Distribute", "Copy the installer"),
            ("Run", "Run the installer"),
            ("Reboot", "Reboot the server"),
            ("WaitServer", "Wait for the storage service"),
            ("WaitVirtualDisks", "Wait for the virtual disks"),
            ("UpdateVCP", "Update the vCenter plug-in"),
            ("WriteTmyLog", "Write the telemetry log")
        };

        /// <summary>
        /// Opened by Connect and closed by Finish; a second Connect closes the previous agent
        /// first.
        /// </summary>
        private ServiceAgent _agent;
        /// <summary>
        /// Set by Connect, so CheckSMMCompatibility reports a warning if it runs before Connect.
        /// </summary>
        private bool _systemManagedMirroring;

        public override string[] Meta => new[] { "Server group update" };

        /// <summary>
        /// Null when no initial server is set; every remote action in this template uses this one
        /// credential.
        /// </summary>
        private NetworkCredential Credential => Configuration.InitialServer?.Credential;

        public override void SetMethods()
        {
            SetMethod("Connect", Connect);
            SetMethod("ValidateServers", ValidateServers);
            SetMethod("Generate", Generate);
            SetMethod("CheckSMMCompatibility", CheckSMMCompatibility);
            SetMethod("ConfigureRalnezoAdmin", ConfigureRalnezoAdmin);
            SetMethod("Distribute", (parent, e) => RemoteInstaller.Distribute(parent, parent.Tag, Credential, Configuration.InstallerPath));
            SetMethod("Run", (parent, e) => RemoteInstaller.Install(parent, parent.Tag, Credential, Configuration.InstallerPath));
            SetMethod("Reboot", Reboot);
            SetMethod("WaitServer", (parent, e) => Poll(parent.Tag, Configuration.WaitHostsDelay, service => { }));
            SetMethod("WaitVirtualDisks", (parent, e) => Poll(parent.Tag, Configuration.WaitVirtualDisksDelay, CheckVirtualDisks));
            SetMethod("UpdateVCP", UpdateVCP);
            SetMethod("WriteTmyLog", WriteTmyLog);
            SetMethod("Finish", Finish);
        }

        /// <summary>
        /// A server's step makes the server current.
        /// </summary>
        protected internal override void OnStepStarting(NTree<Step> step)
        {
            // Server steps have their host as Tag, so a matching server becomes current. Any other
            // step (Tag null or no match) keeps the previous CurrentServer. The host comparison is
            // ordinal and case-sensitive.
            Configuration.CurrentServer = Configuration.Servers.FirstOrDefault(s => step.Data.Tag != null && s.Host == step.Data.Tag) ?? Configuration.CurrentServer;
        }

        /// <summary>
        /// Reads the group of the initial server: its alias, its servers and whether it mirrors by itself.
        /// </summary>
        private OperationActionResult Connect(OperationAction parent, ActionResultArguments e)
        {
            // Closing the earlier agent lets Connect be run again without leaving a connection
            // open.
            _agent?.Disconnect();
            _agent = new ServiceAgent();
            _agent.ConnectToServer(Configuration.InitialServer.Host, Credential);
            // First throws when the service reports no group with OurGroup set, which fails the
            // step.
            var group = _agent.Service.GetServerGroups().First(g => g.OurGroup);
            _systemManagedMirroring = group.SystemManagedMirroringEnabled;
            Configuration.ServerGroupAlias = group.Alias;
            // Cleared before refilling, so a repeated Connect replaces the list instead of
            // appending to it.
            Configuration.Servers.Clear();
            Configuration.Servers.AddRange(_agent.Service.GetServers().Where(s => s.GroupId == group.Id).Select(s => new StorableServerData
            {
                Host = s.HostName,
                Caption = s.Caption ?? s.HostName,
                DnsName = s.HostName,
                IsLocal = IsLocal(s.HostName)
            }));
            // For example: "Server group 'G1' with 3 servers."
            parent.Details = $"Server group '{group.Alias}' with {Configuration.Servers.Count} servers.";
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Each server gets a step of its own, keyed by its host.
        /// </summary>
        private OperationActionResult ValidateServers(OperationAction parent, ActionResultArguments e)
        {
            // An empty group would give Generate nothing to add, so it fails here instead.
            if (Configuration.Servers.Count == 0)
            {
                parent.Details = "The server group has no servers.";
                return OperationActionResult.Failed;
            }
            // Host names are compared without case, because each server step is named after its
            // host. For example, "SRV1" and "srv1" form a group of two, and the check fails.
            var shared = Configuration.Servers.GroupBy(s => s.Host, StringComparer.OrdinalIgnoreCase).FirstOrDefault(g => g.Count() > 1);
            if (shared != null)
            {
                parent.Details = $"More than one server has the host name '{shared.Key}'.";
                return OperationActionResult.Failed;
            }
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Adds one step per server below the execution step, in the order of Servers.
        /// </summary>
        private OperationActionResult Generate(OperationAction parent, ActionResultArguments e)
        {
            // The indexer takes the step name built from ExecutionPostfix.
            var execution = Steps[ExecutionStepName];
            foreach (var server in Configuration.Servers)
            {
                // The step key is the host, a NUL character and the postfix. For example, host
                // "srv1" gives "srv1\0" followed by the GUID text.
                var name = server.Host + '\0' + ExecutionPostfix;
                // Servers that already have a step are skipped, so running Generate again adds
                // steps only for new hosts.
                if (execution.TryFindByNameKey(name) == null)
                {
                    this.AddActions(execution.Add(name, new Step { Caption = server.Caption, Tag = server.Host }), server.Host, server.Caption, ServerActions);
                }
            }
            // Starts the run at the first server in the user's order; this is null when Servers is
            // empty.
            Configuration.CurrentServer = Configuration.Servers.FirstOrDefault();
            return OperationActionResult.Success;
        }

        /// <summary>
        /// A group that does not mirror by itself is updated too, with a warning.
        /// </summary>
        private OperationActionResult CheckSMMCompatibility(OperationAction parent, ActionResultArguments e)
        {
            // Only the flag read by Connect decides the result. The warning does not stop the
            // update.
            if (_systemManagedMirroring)
            {
                return OperationActionResult.Success;
            }
            parent.Details = $"System-managed mirroring is off in server group '{Configuration.ServerGroupAlias}'.";
            return OperationActionResult.Warning;
        }

        /// <summary>
        /// Sets the RalnezoAdmin account's password on each server, creating the account where it is missing.
        /// </summary>
        private OperationActionResult ConfigureRalnezoAdmin(OperationAction parent, ActionResultArguments e)
        {
            if (Configuration.SkipRalnezoAdminConfiguration)
            {
                parent.Details = "Skipped.";
                return OperationActionResult.Success;
            }
            // The password is wrapped in double quotes, with each inner quote doubled, before it
            // goes on the cmd.exe line. For example, ab"c becomes "ab""c".
            var password = "\"" + Configuration.RalnezoAdminPassword.Replace("\"", "\"\"") + "\"";
            foreach (var server in Configuration.Servers)
            {
                // The first net user call sets the password of an existing account. The part after
                // || runs only when that call fails, and creates the account with the password.
                var result = new ProcessInstallAction
                {
                    ComputerName = server.Host,
                    Credential = Credential,
                    CommandLine = $"cmd.exe /c net user {RalnezoAdminName} {password} || net user {RalnezoAdminName} {password} /add"
                }.Execute();
                // The first server that fails ends the step, and the servers after it are not
                // configured.
                if (result.State != ResultState.Success)
                {
                    parent.Details = $"{server.Caption}: the {RalnezoAdminName} account could not be configured (return code {result.ReturnCode}).";
                    return OperationActionResult.Failed;
                }
            }
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Status Onward marks a server that was rebooted and answered again.
        /// </summary>
        private OperationActionResult Reboot(OperationAction parent, ActionResultArguments e)
        {
            // RemoteInstaller.Report turns the reboot action's result into this step's result.
            var result = RemoteInstaller.Report(parent, new RebootInstallAction { ComputerName = parent.Tag, Credential = Credential }.Execute());
            if (result == OperationActionResult.Success)
            {
                // Status Onward is set only after a successful reboot.
                parent.Status = OperationActionStatus.Onward;
            }
            return result;
        }

        /// <summary>
        /// Tries the check against the server's storage service until it passes or the seconds are up;
        /// it is tried at least once.
        /// </summary>
        private OperationActionResult Poll(string host, int seconds, Action<IStorageServices> check)
        {
            // Because the exception filter compares against this deadline, a try that fails after
            // the deadline ends the loop. For example, with 0 seconds the first failure is thrown
            // at once.
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                // Each try uses a new agent, so a connection broken by the reboot is not reused.
                var agent = new ServiceAgent();
                try
                {
                    agent.ConnectToServer(host, Credential);
                    // WaitServer passes an empty check, so for it a successful connection is
                    // enough. WaitVirtualDisks passes CheckVirtualDisks, which throws until all
                    // disks are online.
                    check(agent.Service);
                    return OperationActionResult.Success;
                }
                catch (Exception) when (DateTime.UtcNow < deadline)
                {
                    // The sleep happens inside the catch, before finally disconnects. With 60
                    // seconds that allows about one try every ten seconds, plus the time each try
                    // takes.
                    Thread.Sleep(PollInterval);
                }
                finally
                {
                    // Runs on success and after each retry, and also when the last exception
                    // escapes.
                    agent.Disconnect();
                }
            }
        }

        private static void CheckVirtualDisks(IStorageServices service)
        {
            var offline = service.GetVirtualDisks().Where(d => !d.Online).Select(d => d.Alias).ToList();
            if (offline.Count > 0)
            {
                // Throwing here makes Poll try again. For example, disks "vd1" and "vd2" offline
                // give "Virtual disks not online: vd1, vd2."
                throw new InvalidOperationException($"Virtual disks not online: {string.Join(", ", offline)}.");
            }
        }

        /// <summary>
        /// A server with an older vCenter plug-in than the installer given gets the installer's.
        /// </summary>
        private OperationActionResult UpdateVCP(OperationAction parent, ActionResultArguments e)
        {
            var installer = Configuration.VCPInstallerPath;
            // Looks up the installed plug-in by its MSI upgrade code on the server named by the
            // step's Tag.
            var installed = new ProductPrerequisite { ComputerName = parent.Tag, Credential = Credential, MsiPackageUpgradeCode = VCPBaseTemplate.UpgradeCode }.Execute();
            // Nothing is installed when no installer file is given, the file is missing, the
            // detection fails, or the installed version is at least the given one. When
            // VCPInstallerVersion is null, the version is not compared.
            if (string.IsNullOrEmpty(installer) || !File.Exists(installer) || installed.State != ResultState.Success
                || (Configuration.VCPInstallerVersion != null && installed.DetectedVersion >= Configuration.VCPInstallerVersion))
            {
                parent.Details = "Nothing to update.";
                return OperationActionResult.Success;
            }
            var result = RemoteInstaller.Distribute(parent, parent.Tag, Credential, installer);
            // The installer runs only after the copy succeeded; otherwise the copy's result is
            // returned.
            return result == OperationActionResult.Success ? RemoteInstaller.Install(parent, parent.Tag, Credential, installer) : result;
        }

        private OperationActionResult WriteTmyLog(OperationAction parent, ActionResultArguments e)
        {
            // With UploadTmyData off the step passes without touching the server.
            if (!Configuration.UploadTmyData)
            {
                parent.Details = "Skipped.";
                return OperationActionResult.Success;
            }
            // A relative source path is resolved against the current directory, and an existing
            // destination file is overwritten.
            return RemoteInstaller.Report(parent, new DistributeFileInstallAction
            {
                ComputerName = parent.Tag,
                Credential = Credential,
                SourcePath = Path.GetFullPath(Configuration.TmyDataSourceFilePath),
                DestinationPath = Configuration.TmyDataDestinationFilePath,
                Overwrite = true
            }.Execute());
        }

        /// <summary>
        /// Closes the agent Connect opened and clears it.
        /// </summary>
        private OperationActionResult Finish(OperationAction parent, ActionResultArguments e)
        {
            _agent?.Disconnect();
            _agent = null;
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Whether the host is this machine.
        /// </summary>
        private static bool IsLocal(string host)
        {
            // A host counts as local when it names this machine (by machine name or DNS host
            // name), is "localhost" in any case, or is a loopback IP address such as 127.0.0.1.
            return IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(host, Environment.MachineName)
                || IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(host, Dns.GetHostName())
                || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || (IPAddress.TryParse(host, out var address) && IPAddress.IsLoopback(address));
        }
    }
}
