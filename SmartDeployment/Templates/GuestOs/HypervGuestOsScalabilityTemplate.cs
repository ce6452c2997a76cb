using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using EvveVex.Integrations.Common.Management;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// More VMs for an existing virtual SAN: the deployment is found through one of its servers (the initial
    /// connection), and hypervisors that already run one of its servers get none.
    /// </summary>
    public class HypervGuestOsScalabilityConfiguration : HypervGuestOsConfiguration<HypervGuestOsScalabilityConfiguration>
    {
        public string InitialConnectionHost { get; set; }

        public string InitialConnectionUserName { get; set; }

        public string InitialConnectionPassword { get; set; }

        /// <summary>
        /// The deployment's servers and the hypervisor each runs on; null until discovered.
        /// </summary>
        public Dictionary<string, string> PriorDeployment { get; set; }

        /// <summary>
        /// The hypervisors that already run a server of the deployment.
        /// </summary>
        public string[] PortAlreadyInUse { get; set; } = new string[0];

        public override IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in base.Validate())
                yield return result;
            if (string.IsNullOrWhiteSpace(InitialConnectionHost))
                yield return new ValidationResult(nameof(InitialConnectionHost), "The server of the deployment is missing.");
            if (string.IsNullOrWhiteSpace(InitialConnectionUserName))
                yield return new ValidationResult(nameof(InitialConnectionUserName), "The user name for the deployment's servers is missing.");
            if (string.IsNullOrWhiteSpace(RalnezoAdminUserName))
                yield return new ValidationResult(nameof(RalnezoAdminUserName), "The storage administrator's user name is missing.");
            if (PriorDeployment == null)
                yield return new ValidationResult(nameof(PriorDeployment), "Discover the deployment first.");
            foreach (var hypervisor in Hypervisors.Intersect(PortAlreadyInUse, StringComparer.OrdinalIgnoreCase))
                yield return new ValidationResult(nameof(PortAlreadyInUse), $"Hypervisor '{hypervisor}' already runs a server of the deployment.");
        }
    }

    public class HypervGuestOsScalabilityTemplate : HypervGuestOsTemplate<HypervGuestOsScalabilityConfiguration>
    {
        public override string[] Meta => new[] { "Hyper-V Guest OS Scalability" };

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("Discover", (parent, e) => Discover(parent));
        }

        protected override int FirstComputerNumber => Configuration.PriorDeployment.Count + 1;

        protected internal override string GroupServer => Configuration.InitialConnectionHost;

        protected override bool CanHost(string hypervisor) => !Configuration.PortAlreadyInUse.Contains(hypervisor, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads the deployment's servers from the initial connection's storage service, and from each server (a
        /// Hyper-V guest) the hypervisor it runs on.
        /// </summary>
        protected virtual OperationActionResult Discover(OperationAction parent)
        {
            var agent = new NonEventingServiceAgent.NonEventingServiceAgent();
            agent.ConnectToServer(Configuration.InitialConnectionHost, StorageCredential);
            string[] servers;
            try
            {
                servers = agent.Service.GetServers().Select(s => s.HostName).ToArray();
            }
            finally
            {
                agent.Disconnect();
            }
            var credential = new NetworkCredential(Configuration.InitialConnectionUserName, Configuration.InitialConnectionPassword);
            var prior = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var server in servers)
            {
                using (var host = new HostService(server, credential))
                {
                    prior[server] = host.GetVirtualMachineParameters()[WellKnownVirtualMachineParameters.PhysicalHostName] as string;
                }
            }
            SetDiscovered(prior);
            parent.Details = string.Join(", ", prior.Select(p => $"{p.Key} on {p.Value}"));
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Keeps the deployment found; its hypervisors are no longer chosen for a VM.
        /// </summary>
        protected internal void SetDiscovered(Dictionary<string, string> prior)
        {
            Configuration.PriorDeployment = prior;
            Configuration.PortAlreadyInUse = prior.Values.Where(h => h != null).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            Configuration.Hypervisors = Configuration.Hypervisors.Where(CanHost).ToArray();
        }
    }
}
