using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Helpers;
using ServiceAgent = EvveVex.NonEventingServiceAgent.NonEventingServiceAgent;

namespace EvveVex.SmartDeployment.Templates.VasaProvider
{
    /// <summary>
    /// A storage server of the group that runs a storage provider vCenter has registered.
    /// </summary>
    public class VasaNode
    {
        /// <summary>
        /// The provider's id with vCenter's storage monitoring service.
        /// </summary>
        public string Id { get; internal set; }

        public string Host { get; internal set; }

        /// <summary>
        /// The number of storage arrays the provider is the active one of; 0 for a standby provider.
        /// </summary>
        public int ActiveStatus { get; internal set; }
    }

    public class VasaProviderUpdateConfiguration : VasaProviderBaseConfiguration<VasaProviderUpdateConfiguration>
    {
        /// <summary>
        /// The port the provider listens at.
        /// </summary>
        public ushort Port { get; set; }

        public IEnumerable<VasaNode> VasaNodes { get; internal set; } = new VasaNode[0];
    }

    /// <summary>
    /// Updates the storage provider on the group's nodes that vCenter has it registered for
    /// (VasaProviderUpdateTemplate.layout), standby nodes before active ones.
    /// </summary>
    public class VasaProviderUpdateTemplate : VasaProviderBaseTemplate<VasaProviderUpdateConfiguration>
    {
        public override string[] Meta => new[] { "Storage provider update" };

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("QueryProviders", QueryProviders);
            SetMethod("PrepareInstallation", PrepareInstallation);
        }

        protected override string NodeHost(string tag)
        {
            return Configuration.VasaNodes.First(n => n.Id == tag).Host;
        }

        protected override string[] InstallerProperties()
        {
            return new[] { RemoteInstaller.Property("PASSWORD", Configuration.RalnezoVasaPassword), RemoteInstaller.Property("PORT", Configuration.Port) };
        }

        /// <summary>
        /// The nodes are the group's servers (read through the storage service) that a registered
        /// provider's address names.
        /// </summary>
        private OperationActionResult QueryProviders(OperationAction parent, ActionResultArguments e)
        {
            var agent = new ServiceAgent();
            agent.ConnectToServer(Configuration.NodeConnection.Host, Credential);
            string[] servers;
            try
            {
                servers = agent.Service.GetServers().Select(s => s.HostName).ToArray();
            }
            finally
            {
                agent.Disconnect();
            }
            Configuration.VasaNodes = RegisteredProviders
                .Where(p => Uri.TryCreate(p.url, UriKind.Absolute, out _))
                .Select(p => new VasaNode
                {
                    Id = p.uid,
                    Host = servers.FirstOrDefault(s => IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(s, new Uri(p.url).Host)),
                    ActiveStatus = p.relatedStorageArray?.Count(a => a.active) ?? 0
                })
                .Where(n => n.Host != null)
                .ToArray();
            if (!Configuration.VasaNodes.Any())
            {
                parent.Details = $"vCenter has no storage provider of the server group of '{Configuration.NodeConnection.Host}' registered.";
                return OperationActionResult.Failed;
            }
            parent.Details = string.Join(", ", Configuration.VasaNodes.Select(n => n.Host));
            return OperationActionResult.Success;
        }

        private OperationActionResult PrepareInstallation(OperationAction parent, ActionResultArguments e)
        {
            var step = Steps["DeferredExecution"];
            if (!StepActionMap.GetActions(step).Any())
            {
                foreach (var node in Configuration.VasaNodes.OrderBy(n => n.ActiveStatus))
                {
                    this.AddActions(step, node.Id, node.Host, NodeActions);
                }
            }
            return OperationActionResult.Success;
        }
    }
}
