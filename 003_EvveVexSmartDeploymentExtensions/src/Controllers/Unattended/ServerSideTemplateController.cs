/*
 * Configures and deploys a single HCI server-side node from an HCI node XML configuration and an
 * admin password passed in args[0]. SetConfiguration copies the server name, cache size, installer
 * path and virtual disk settings from the XML into the configuration, filling index 0 and 1 of the
 * per-server arrays with the same values. Deploy awaits each stage in a fixed order: discovery,
 * networking for server 0, installation, cache, SANsymphony installation and port roles, virtual
 * disk, and deferred execution. The discovery, networking and installation stages and several step
 * keys come from the inherited base controller.
 */
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SSV.ServerSide;
using EvveVex.SmartDeployment.Templates.SSV.ServerSide.XmlTemplate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate.Resources;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// ServerSide Template Controller
    /// </summary>
    public class ServerSideTemplateController : SsvBaseTemplateController<ServerSideTemplate, EvveVex.SmartDeployment.Templates.SSV.ServerSide.Configuration, HciNodeXmlConfigurationTemplate>
    {
        /// <param name="engineController">The <see cref="EngineController" /> instance.</param>
        public ServerSideTemplateController(EngineController engineController)
            : base(engineController)
        {
            // The XML configuration may use any of these five schemas.
            XmlConfigurationSchemas = new[]
            {
                VirtualDiskXmlConfigurationSchema,
                NetworkAdapterXmlConfigurationSchema,
                FibreChannelXmlConfigurationSchema,
                HciServerXmlConfigurationSchema,
                HciNodeXmlConfigurationSchema,
            };

            // Maps each step key to the tags validated for that step.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { ServerOneStepKey, new[] { "Server1" } },
                { ServerOneInstallationStepKey, new[] { EulaStepKey, SsvPath0Tag } },
                { ServerOnePasswordStepKey, new[] { PasswordTag } },
                { ServerOneCacheStepKey, new[] { CacheSize0Tag } },
                { SANsymphonyVPortRolesStepKey, new[] { PortRoles0Tag } },
                { VDiskStepKey, new[] { StorageDiskNameTag, StorageDiskSizeTag, EnableDedupeTag } }
            };
        }

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            // Runs first because the rest of the method reads XmlConfiguration and Configuration.
            base.SetConfiguration(xmlConfigurationPath, args);

            var hciConfiguration = (HciNodeXmlConfigurationTemplate)XmlConfiguration;

            // ProductType is fixed to "Standard", the EULA is treated as accepted, and args[0] is
            // converted to a string for the admin password.
            Configuration.ProductType = "Standard";
            Configuration.EulaAccepted = true;
            Configuration.RalnezoAdminPassword = args[0].ToString();

            // Replaces any existing Server1 with a connection that holds only the host name from
            // the XML.
            Configuration.Server1 = new StorableConnectionData
            {
                Host = hciConfiguration.HciServer.Name
            };

            // Both slots get the same text; for example, CacheSizeGB 64 becomes "64" at index 0
            // and index 1.
            Configuration.CacheSize[0] = Configuration.CacheSize[1] = hciConfiguration.HciServer.CacheSizeGB.ToString();
            Configuration.VirtualizationOnly[0] = Configuration.VirtualizationOnly[1] = hciConfiguration.VirtualizationComponentsOnly;

            // A null or empty installer path leaves both SSVPath entries unchanged.
            if (!string.IsNullOrEmpty(hciConfiguration.InstallerPath))
            {
                Configuration.SSVPath[0] = Configuration.SSVPath[1] = hciConfiguration.InstallerPath;
            }

            // Virtual disk details
            Configuration.VD.StorageDiskName = hciConfiguration.VirtualDisk.Name;
            // The size in GB is stored as text, like the cache size.
            Configuration.VD.StorageDiskSize = hciConfiguration.VirtualDisk.SizeGB.ToString();
            Configuration.VD.EnableDedupe = hciConfiguration.VirtualDisk.Deduplication;
        }

        /// <summary>
        /// Runs the deployment.
        /// </summary>
        public override async Task Deploy()
        {
            // Discovery has to come before networking and installation, which depend on the server
            // found here.
            await ServerOneDiscover();
            
            var hciConfiguration = (HciNodeXmlConfigurationTemplate)XmlConfiguration;

            // Index 0 is the single server slot, configured from the XML's HciServer entry.
            await ServerNetworking(0, hciConfiguration.HciServer);

            await ServerOneInstall();

            StepHandling(await RunStepUnattended(ServerOneCacheStepKey, nameof(ServerOneCacheStepKey)));

            await SANsymphonyV();

            // The virtual disk step runs after SANsymphony is installed and its port roles are
            // set.
            StepHandling(await RunStepUnattended(VDiskStepKey, nameof(VDiskStepKey)));

            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        /// <summary>
        /// Sets up SANsymphony.
        /// </summary>
        private async Task SANsymphonyV()
        {
            // Storage installation step
            StepHandling(await RunStepUnattended(SANsymphonyVStepKey, nameof(SANsymphonyVStepKey)));

            // SANsymphony roles step
            StepHandling(await RunStepUnattended(SANsymphonyVPortRolesStepKey, nameof(SANsymphonyVPortRolesStepKey)));
        }
    }
}
