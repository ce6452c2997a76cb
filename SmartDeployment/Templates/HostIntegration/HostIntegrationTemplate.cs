/*
 * Holds the work behind each named action of the host integration deployment and builds the tree
 * of steps and actions that runs it. Plan adds each host's page, its Installation step and one
 * step per server group, and hangs their actions under a per-host branch of DeferredExecution. The
 * group actions share state through three dictionaries: Discovery, then iSCSIInitiator, then
 * iSCSIConnect, then Rediscovery, then Client, each reading what an earlier one stored, so they
 * must run in that order for each host and group pair within one template instance. The host and
 * group an action works on are read back from its tag when it runs.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;
using EvveVex.Executive;
using EvveVex.Executive.iSCSI;
using EvveVex.Executive.Scsi;
using EvveVex.Integrations.Common.Management;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Templates.HostIntegration
{
    /// <summary>
    /// Installs the host integration kit on Windows hosts (the installer's publisher trusted, the
    /// installer copied and run with the chosen components, hotfixes beside the installer, a
    /// restart) and registers each host with its server groups through their storage service (the
    /// group's iSCSI targets found, the host's initiator connected to them, the host's port found
    /// by the group, the host made a client of the group's servers).
    /// </summary>
    /// <remarks>
    /// Execution adds a page per host, Execution^&lt;host&gt;, with two kinds of steps below it that
    /// no one runs: Installation (tag: host) and one per server group (tag: host NUL group). Their
    /// actions run in DeferredExecution, a branch per host; a host marked Skip, or a group the host
    /// skips, is passed over, so a DeferredExecution that failed may run again without them.
    /// </remarks>
    public class HostIntegrationTemplate : DeploymentTemplate<HostIntegrationConfiguration>
    {
        /// <summary>
        /// Returned in place of the work's result, so a skipped host or group ends its action
        /// without touching the host or the group.
        /// </summary>
        private const string Skipped = "Skipped.";
        /// <summary>
        /// AddWork adds these to each Installation step, and to the host's DeferredExecution
        /// branch, in this order.
        /// </summary>
        private static readonly string[] HostActions = { "Certificate", "Distribute", "Run", "Hotfixes", "Reboot" };
        /// <summary>
        /// The order matters: the indexers of _portals, _initiators and _ports throw
        /// KeyNotFoundException if an action runs before the one that fills its entry.
        /// </summary>
        private static readonly string[] ServerGroupActions = { "Discovery", "iSCSIInitiator", "iSCSIConnect", "Rediscovery", "Client" };

        /// <summary>
        /// How long the server group takes to see a host's initiator once it logged in.
        /// </summary>
        private static readonly TimeSpan RediscoveryTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Keyed by the action tag (host NUL group), so each host and group pair keeps the portal
        /// addresses its own Discovery found.
        /// </summary>
        private readonly ConcurrentDictionary<string, string[]> _portals = new ConcurrentDictionary<string, string[]>();
        /// <summary>
        /// Keyed by host name alone, because a host has one initiator node name; each group's
        /// iSCSIInitiator writes it again.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _initiators = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// The id of the port the group gave the host's initiator, per tag, written by Rediscovery
        /// and read by Client.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _ports = new ConcurrentDictionary<string, string>();

        public override string[] Meta => new[] { "Host integration kit" };

        public override void SetMethods()
        {
            // A throw expression inside the conditional fails the action when the agreement is not
            // accepted.
            SetWork("AcceptEula", action => Configuration.EulaAccepted ? "Accepted." : throw new InvalidOperationException("The license agreement is not accepted."));
            // Only the part before the first colon is resolved; an unknown name makes
            // GetHostAddresses throw, and First throws if no address comes back.
            SetWork("ResolveHosts", action => string.Join("; ", Configuration.Hosts.Select(h => h.Host).Concat(Configuration.ServerGroups.Select(g => g.Host))
                .Select(name => $"{name}: {Dns.GetHostAddresses(name.Split(':')[0]).First()}")));
            SetWork("CheckInstaller", action => $"Version {DeploymentSteps.InstallerVersion(Configuration.InstallerPath)}.");
            SetWork("Plan", Plan);
            SetWork("ReviewHost", action =>
            {
                // ReviewHost actions carry the bare host name as their tag, which HostOf reads.
                var host = HostOf(action);
                return $"{(host.InstallMpio ? "Multipath I/O. " : "")}{(host.InstallProvider ? "VSS hardware provider. " : "")}{(host.SkipReboot ? "No restart." : "Restart.")}"
                    + string.Concat(GroupsOf(host).Select(g => $" Registers with the group of {g}."));
            });
            SetHostWork("Certificate", host =>
            {
                X509Certificate certificate;
                try
                {
                    // A file without an Authenticode signature throws CryptographicException, and
                    // the action then succeeds without trusting any publisher.
                    certificate = X509Certificate.CreateFromSignedFile(Configuration.InstallerPath);
                }
                catch (CryptographicException)
                {
                    return "The installer is not signed.";
                }
                // One fixed file in the local temp folder, overwritten for each host.
                var file = Path.Combine(Path.GetTempPath(), "EvveVex.HostIntegration.cer");
                File.WriteAllBytes(file, certificate.Export(X509ContentType.Cert));
                // Distribute returns the copy's path on the host, which certutil adds to the
                // TrustedPublisher store; -f lets a repeated run succeed.
                DeploymentSteps.Run(host.Host, host.Credential, $"certutil.exe -f -addstore TrustedPublisher \"{DeploymentSteps.Distribute(host.Host, host.Credential, file)}\"");
                return $"{certificate.Subject} trusted.";
            });
            SetHostWork("Distribute", host => DeploymentSteps.Distribute(host.Host, host.Credential, Configuration.InstallerPath));
            // RunInstaller's true result is reported as an install that a restart completes; each
            // component is passed as an installer property of 1 or 0.
            SetHostWork("Run", host => DeploymentSteps.RunInstaller(host.Host, host.Credential, RemoteInstaller.RemotePath(Configuration.InstallerPath),
                RemoteInstaller.Property("MPIO", host.InstallMpio ? 1 : 0), RemoteInstaller.Property("VSSPROVIDER", host.InstallProvider ? 1 : 0)) ? "Installed; a restart completes it." : "Installed.");
            SetHostWork("Hotfixes", host =>
            {
                // The Hotfixes folder sits beside the installer; when it is missing no update is
                // run and the action reports 0 hotfixes.
                var folder = Path.Combine(Path.GetDirectoryName(Configuration.InstallerPath), "Hotfixes");
                var hotfixes = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.msu") : new string[0];
                // Each .msu is copied to the host and installed quietly without a restart, leaving
                // any restart to the Reboot action.
                foreach (var hotfix in hotfixes)
                {
                    // 0x240006: the update is installed already.
                    DeploymentSteps.Run(host.Host, host.Credential, $"wusa.exe \"{DeploymentSteps.Distribute(host.Host, host.Credential, hotfix)}\" /quiet /norestart", 0x240006);
                }
                return $"{hotfixes.Length} hotfixes.";
            });
            SetHostWork("Reboot", host =>
            {
                // SkipReboot leaves the host running, so an install that needs a restart stays
                // incomplete.
                if (host.SkipReboot)
                {
                    return "No restart.";
                }
                DeploymentSteps.Reboot(host.Host, host.Credential);
                return "Restarted.";
            });
            SetGroupWork("Discovery", (host, group, key) => OnStorageService(group, service =>
            {
                // Only ports with the Target role count; a port with null properties or portal
                // configuration adds no address, and Distinct drops addresses that several ports
                // share.
                var portals = service.GetPorts().OfType<ServeriScsiPortData>()
                    .Where(p => p.ServerPortProperties?.Role.HasFlag(PortRole.Target) == true)
                    .SelectMany(p => p.PortConfigInfo?.PortalsConfig ?? new iScsiPortalConfig[0])
                    .Select(c => c.Address).Distinct().ToArray();
                if (portals.Length == 0)
                {
                    throw new InvalidOperationException($"The server group of {group.Host} has no iSCSI target.");
                }
                // Saved under this pair's tag for iSCSIConnect.
                _portals[key] = portals;
                return string.Join(", ", portals);
            }));
            // The assignment expression yields the node name, so it is both stored for Rediscovery
            // and returned as the action's result.
            SetGroupWork("iSCSIInitiator", (host, group, key) => _initiators[host.Host] = StartInitiator(host));
            SetGroupWork("iSCSIConnect", (host, group, key) =>
            {
                // Throws if Discovery did not run for this pair in this template instance.
                ConnectTargets(host, _portals[key]);
                return $"Logged in to {string.Join(", ", _portals[key])}.";
            });
            SetGroupWork("Rediscovery", (host, group, key) => OnStorageService(group, service =>
            {
                // Polls every five seconds, matching the port name to the initiator node name
                // without regard to case; with a 60-second deadline that comes to about thirteen
                // queries before the timeout is thrown.
                var deadline = DateTime.UtcNow + RediscoveryTimeout;
                ScsiPortData port;
                while ((port = service.GetPorts().FirstOrDefault(p => string.Equals(p.PortName, _initiators[host.Host], StringComparison.OrdinalIgnoreCase))) == null)
                {
                    if (DateTime.UtcNow > deadline)
                    {
                        throw new System.TimeoutException($"The server group of {group.Host} does not see the initiator {_initiators[host.Host]} of {host.Host}.");
                    }
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                }
                // The port's id is what Client assigns to the host.
                _ports[key] = port.Id;
                return port.PortName;
            }));
            SetGroupWork("Client", (host, group, key) => OnStorageService(group, service =>
            {
                var servers = service.GetServers().Select(s => s.Id).ToArray();
                // A client already matching the host is reused, so a rerun does not register the
                // host twice; a new client is registered with every server of the group and is
                // MPIO-capable only when the host gets multipath I/O.
                var client = service.GetClients().FirstOrDefault(c => DeploymentSteps.IsHost(c.HostName, host.Host))
                    ?? service.RegisterClientEx(new ClientHostData { HostName = host.Host, Type = ClientMachineType.Other, MpioCapable = host.InstallMpio }, servers);
                // Binds the port found by Rediscovery to the client.
                service.AssignPort(client.Id, _ports[key]);
                return $"{host.Host} is a client of {servers.Length} servers.";
            }));
        }

        /// <summary>
        /// Starts the host's iSCSI initiator service, for good; returns the initiator's node name.
        /// </summary>
        protected virtual string StartInitiator(StorableHostIntegrationData host)
        {
            using (var service = new HostService(host.Host, host.Credential))
            {
                service.ChangeWinServiceStartMode("MSiSCSI", ServiceStartMode.Automatic);
                service.StartWinService("MSiSCSI", TimeSpan.FromMinutes(1));
                return service.iSCSINodeName;
            }
        }

        /// <summary>
        /// Logs the host's initiator in to the targets of each portal.
        /// </summary>
        protected virtual void ConnectTargets(StorableHostIntegrationData host, string[] portals)
        {
            using (var service = new HostService(host.Host, host.Credential))
            {
                // Connects to the portals one by one in the order Discovery found them; the first
                // failure stops the rest.
                Array.ForEach(portals, service.QuikIscsiConnect);
            }
        }

        /// <summary>
        /// Adds the page of each host and the work of DeferredExecution.
        /// </summary>
        private string Plan(Action action)
        {
            // The step that owns the Plan action is the Execution step that receives the host
            // pages.
            var execution = NodeOf(action).Item1;
            var deferred = Steps["DeferredExecution"];
            // Pages from an earlier run mean the tree is built; returning here keeps a rerun from
            // adding duplicate pages and actions.
            if (execution.Children.Any())
            {
                return "Planned in an earlier run.";
            }
            foreach (var host in Configuration.Hosts.Where(h => !h.Skip))
            {
                var page = AddStep(execution, host.Host, new Step { Caption = host.Host, Tag = host.Host });
                AddAction(page, null, new OperationAction { Name = "ReviewHost", Title = host.Host, Caption = $"Review the work on {host.Host}", Tag = host.Host });
                // One branch per host under DeferredExecution; installation actions hang under it
                // directly, group actions under a registration action below it.
                var branch = AddAction(deferred, null, new Action { Name = host.Host, Title = host.Host, Tag = host.Host });
                AddWork(AddStep(page, "Installation", new Step { Caption = $"Installation on {host.Host}", Tag = host.Host, NoPage = true }), branch, deferred, HostActions);
                foreach (var group in GroupsOf(host))
                {
                    // A NUL separator: HostOf takes the host from part 0 and SetGroupWork the
                    // group from part 1, so "h1" and "sg1" give the tag "h1\0sg1".
                    var tag = host.Host + "\0" + group;
                    var owner = AddStep(page, group, new Step { Caption = $"Registration of {host.Host} with the group of {group}", Tag = tag, NoPage = true });
                    var registration = AddAction(owner, branch, new Action { Name = group, Title = group, Tag = tag });
                    // Maps the registration action to DeferredExecution, as AddWork does for each
                    // of its actions.
                    StepActionMap.Add(Tuple.Create(deferred, registration));
                    AddWork(owner, registration, deferred, ServerGroupActions);
                }
            }
            // Counts the hosts planned, the non-skipped ones.
            return $"{Configuration.Hosts.Count(h => !h.Skip)} hosts.";
        }

        /// <summary>
        /// Adds the actions, first given to their owner step, whose tag names their host and
        /// group, then to DeferredExecution, which runs them.
        /// </summary>
        private void AddWork(NTree<Step> owner, NTree<Action> parent, NTree<Step> deferred, string[] names)
        {
            foreach (var name in names)
            {
                // Each action takes its owner step's tag, which is how HostOf and SetGroupWork
                // find its host and group when it runs.
                var node = AddAction(owner, parent, new OperationAction { Name = name, Title = name, Caption = $"{name} ({owner.Data.Caption})", Tag = owner.Data.Tag });
                StepActionMap.Add(Tuple.Create(deferred, node));
            }
        }

        private string[] GroupsOf(StorableHostIntegrationData host)
        {
            // No groups at all when registration is off; otherwise the host's skipped groups are
            // removed without regard to case.
            return Configuration.Registration
                ? Configuration.ServerGroups.Select(g => g.Host).Except(Configuration.GetSkipServerGroup(host.Host), StringComparer.OrdinalIgnoreCase).ToArray()
                : new string[0];
        }

        private StorableHostIntegrationData HostOf(Action action)
        {
            // First throws if the host named in the tag is no longer in the configuration.
            var name = action.Tag.Split('\0')[0];
            return Configuration.Hosts.First(h => string.Equals(h.Host, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Registers the method of a host's action, which passes a skipped host.
        /// </summary>
        protected void SetHostWork(string name, Func<StorableHostIntegrationData, string> work)
        {
            // Skip is read when the action runs, not when it was planned, so a host marked Skip
            // later has its actions passed over.
            SetDeferredWork(name, action => HostOf(action).Skip ? Skipped : work(HostOf(action)));
        }

        private void SetGroupWork(string name, Func<StorableHostIntegrationData, StorableRegistrationData, string, string> work)
        {
            SetDeferredWork(name, action =>
            {
                var host = HostOf(action);
                // First throws if the group named in the tag is no longer in the configuration.
                var group = Configuration.ServerGroups.First(g => string.Equals(g.Host, action.Tag.Split('\0')[1], StringComparison.OrdinalIgnoreCase));
                // The host's skip list is read at run time too, so a group skipped after planning
                // is passed over.
                return host.Skip || Configuration.GetSkipServerGroup(host.Host).Contains(group.Host, StringComparer.OrdinalIgnoreCase) ? Skipped : work(host, group, action.Tag);
            });
        }

        private static string OnStorageService(StorableRegistrationData group, Func<IStorageServices, string> work)
        {
            return DeploymentSteps.OnStorageService(group.Host, group.Credential, work);
        }
    }
}
