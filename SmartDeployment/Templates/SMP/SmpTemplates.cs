/*
 * Defines deployment templates for a storage management provider, each registering named steps
 * through SetWork and SetDeferredWork. SmpTemplate supplies the shared steps: it checks the node,
 * reads the storage array's group through one of its servers, and registers the node as a client
 * host of that group. When Skip is set, the array steps only return a message. SmpProviderTemplate
 * adds licence, shared folder and installer checks, then distributes and runs the installer on the
 * node. SmpStorageArrayTemplate uses only the shared steps, and SmpProviderUpdateTemplate
 * distributes and runs the installer on every configured node.
 */
using System;
using System.IO;
using System.Linq;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.SMP
{
    /// <summary>
    /// The storage management provider's node, reached as its credential, and the storage array
    /// (a server group) it manages, reached through the storage service of one of its servers,
    /// which learns the node as a client host.
    /// </summary>
    public abstract class SmpTemplate<TConfiguration> : DeploymentTemplate<TConfiguration>
        where TConfiguration : SmpStorageArrayConfiguration, new()
    {
        public override void SetMethods()
        {
            SetWork("ValidateNode", action =>
            {
                DeploymentSteps.CheckConnection(Configuration.NodeConnection.Host, Configuration.NodeConnection.Credential);
                return $"{Configuration.NodeConnection.Host} answers.";
            });
            // With Skip set, the step returns at once and never opens the array's storage service.
            SetWork("ConnectStorageArray", action => Configuration.Skip ? "No storage array." : OnStorageArray(service =>
            {
                // First throws when no group has OurGroup set, so the step fails instead of
                // reporting a group.
                var group = service.GetServerGroups().First(g => g.OurGroup);
                return $"Storage array {group.Alias ?? group.Id} of {service.GetServers().Length} servers.";
            }));
            SetDeferredWork("RegisterStorageArray", action => Configuration.Skip ? "No storage array." : OnStorageArray(service =>
            {
                var node = Configuration.NodeConnection.Host;
                // A node already listed as a client, matched by DeploymentSteps.IsHost, is left
                // alone. This lets the step run again without registering the node twice.
                if (service.GetClients().Any(c => DeploymentSteps.IsHost(c.HostName, node)))
                {
                    return $"{node} is known to the storage array already.";
                }
                // The node is registered with the Ids of all servers the service lists at this
                // moment, so it becomes a client of every server in the group.
                service.RegisterClientEx(new ClientHostData { HostName = node, Description = "Storage management provider", Type = ClientMachineType.Other },
                    service.GetServers().Select(s => s.Id).ToArray());
                return $"{node} registered with the storage array.";
            }));
        }

        /// <summary>
        /// Every array step goes through this helper, so all of them use the connection and
        /// credential of the array's server, not the node's.
        /// </summary>
        private string OnStorageArray(Func<IStorageServices, string> work)
        {
            return DeploymentSteps.OnStorageService(Configuration.StorageArrayConnection.Host, Configuration.StorageArrayConnection.Credential, work);
        }
    }

    /// <summary>
    /// Installs the provider on its node, with its shared folder, and registers a storage array (SmpProviderTemplate.layout).
    /// </summary>
    public class SmpProviderTemplate : SmpTemplate<SmpProviderConfiguration>
    {
        public override string[] Meta => new[] { "Storage management provider" };

        public override void SetMethods()
        {
            // The base steps are registered first, so the provider template keeps the node and
            // array steps and adds its own.
            base.SetMethods();
            // The throw expression makes the step fail unless the licence was accepted.
            SetWork("AcceptEula", action => Configuration.EulaAccepted ? "Accepted." : throw new InvalidOperationException("The license agreement is not accepted."));
            // A null or empty folder passes. A given folder must exist as seen by the process
            // running this step, because Directory.Exists checks locally.
            SetWork("CheckSharedFolder", action => string.IsNullOrEmpty(Configuration.SharedFolder) ? "No shared folder."
                : Directory.Exists(Configuration.SharedFolder) ? $"{Configuration.SharedFolder} is reachable." : throw new DirectoryNotFoundException($"The shared folder '{Configuration.SharedFolder}' cannot be reached."));
            SetWork("CheckInstaller", action => $"Version {DeploymentSteps.InstallerVersion(Configuration.InstallerPath)}.");
            SetDeferredWork("Distribute", action => DeploymentSteps.Distribute(Configuration.NodeConnection.Host, Configuration.NodeConnection.Credential, Configuration.InstallerPath));
            // SHAREDFOLDER goes to the installer only when a folder is set. When RunInstaller
            // returns true, the message says a restart is still needed.
            SetDeferredWork("Run", action => DeploymentSteps.RunInstaller(Configuration.NodeConnection.Host, Configuration.NodeConnection.Credential, RemoteInstaller.RemotePath(Configuration.InstallerPath),
                string.IsNullOrEmpty(Configuration.SharedFolder) ? new string[0] : new[] { RemoteInstaller.Property("SHAREDFOLDER", Configuration.SharedFolder) }) ? "Installed; a restart completes it." : "Installed.");
        }
    }

    /// <summary>
    /// Registers a storage array with an installed provider (SmpStorageArrayTemplate.layout).
    /// </summary>
    public class SmpStorageArrayTemplate : SmpTemplate<SmpStorageArrayConfiguration>
    {
        public override string[] Meta => new[] { "Storage array of a storage management provider" };
    }

    /// <summary>
    /// Updates the provider on its nodes (SmpProviderUpdateTemplate.layout).
    /// </summary>
    public class SmpProviderUpdateTemplate : DeploymentTemplate<SmpProviderUpdateConfiguration>
    {
        public override string[] Meta => new[] { "Storage management provider update" };

        public override void SetMethods()
        {
            SetWork("ValidateProviders", action =>
            {
                Configuration.Providers.ForEach(p => DeploymentSteps.CheckConnection(p.Host, p.Credential));
                return $"{Configuration.Providers.Count} nodes answer.";
            });
            SetWork("CheckInstaller", action => $"Version {DeploymentSteps.InstallerVersion(Configuration.InstallerPath)}.");
            // string.Join enumerates the lazy Select, so the installer is distributed to the nodes
            // one at a time, in list order, and each result is tagged with its host.
            SetDeferredWork("Distribute", action => string.Join(", ", Configuration.Providers.Select(p => DeploymentSteps.Distribute(p.Host, p.Credential, Configuration.InstallerPath) + " on " + p.Host)));
            // The update passes no installer properties; each node's result is reported
            // separately.
            SetDeferredWork("Run", action => string.Join(" ", Configuration.Providers.Select(p =>
                DeploymentSteps.RunInstaller(p.Host, p.Credential, RemoteInstaller.RemotePath(Configuration.InstallerPath)) ? $"{p.Host} updated; a restart completes it." : $"{p.Host} updated.")));
        }
    }
}
