using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Helpers;
using ServiceAgent = EvveVex.NonEventingServiceAgent.NonEventingServiceAgent;

namespace EvveVex.SmartDeployment.Templates.vCenterPlugin
{
    /// <summary>
    /// Installs or updates the vCenter plug-in on storage servers of a group (VCPBaseTemplate.layout):
    /// StorageArray lists the group's servers through the storage service and the plug-in version each
    /// has, Installer adds a copy and a run of the installer per chosen server to DeferredExecution.
    /// </summary>
    public abstract class VCPBaseTemplate
    {
        /// <summary>
        /// The upgrade code the plug-in's package is installed under.
        /// </summary>
        public static readonly Guid UpgradeCode = new Guid("0BF40D3E-63B4-477D-AAC3-381EF4FB13C5");
    }

    public abstract class VCPBaseTemplate<TConfiguration> : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : VCPBaseConfiguration, new()
    {
        private static readonly (string, string)[] ServerActions =
        {
            ("Distribute", "Copy the installer"),
            ("Install", "Run the installer")
        };

        protected NetworkCredential Credential => Configuration.NodeConnection?.Credential;

        public override void SetMethods()
        {
            SetMethod("Connect", (parent, e) =>
            {
                var agent = new ServiceAgent();
                agent.ConnectToServer(Configuration.NodeConnection.Host, Credential);
                try
                {
                    parent.Details = Connect(agent.Service.GetServers().Select(s => s.HostName).ToArray());
                }
                finally
                {
                    agent.Disconnect();
                }
                return OperationActionResult.Success;
            });
            SetMethod("PrepareInstallation", PrepareInstallation);
            SetMethod("Distribute", (parent, e) => RemoteInstaller.Distribute(parent, parent.Tag, Credential, Configuration.InstallerPath));
            SetMethod("Install", (parent, e) => RemoteInstaller.Install(parent, parent.Tag, Credential, Configuration.InstallerPath));
        }

        /// <summary>
        /// Takes in the group's servers; returns what was found.
        /// </summary>
        protected abstract string Connect(string[] hosts);

        /// <summary>
        /// The servers the installer runs on.
        /// </summary>
        protected abstract IEnumerable<string> Servers();

        /// <summary>
        /// The plug-in version on the server, or null when none is found there.
        /// </summary>
        protected Version InstalledVersion(string host)
        {
            var result = new ProductPrerequisite { ComputerName = host, Credential = Credential, MsiPackageUpgradeCode = VCPBaseTemplate.UpgradeCode }.Execute();
            return result.State == ResultState.Success ? result.DetectedVersion : null;
        }

        private OperationActionResult PrepareInstallation(OperationAction parent, ActionResultArguments e)
        {
            var step = Steps["DeferredExecution"];
            var servers = Servers().ToList();
            if (!StepActionMap.GetActions(step).Any())
            {
                servers.ForEach(host => this.AddActions(step, host, host, ServerActions));
            }
            parent.Details = servers.Count == 0 ? "No server to run the installer on." : string.Join(", ", servers);
            return OperationActionResult.Success;
        }
    }
}
