/*
 * Runs an unattended add of one server to an existing group, taking the server from the XML's
 * HciServer entry. Compared with the HA pair add, SetConfiguration also fills cache size, the
 * virtualization-only flag and virtual disk settings. Deploy runs a cache step after server one's
 * install and a virtual disk step after joining the group.
 */
using System;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.SSV.ServerSideAdd;
using EvveVex.SmartDeployment.Templates.SSV.ServerSideAdd.XmlTemplate;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SSV.ServerSide;
using System.Collections.Generic;
using System.Security;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    public class ServerSideAddTemplateController : SsvBaseTemplateController<ServerSideAddTemplate, EvveVex.SmartDeployment.Templates.SSV.ServerSideAdd.Configuration, HciNodeAddXmlConfigurationTemplate>
    {
        public ServerSideAddTemplateController(
            EngineController engineController) : base(engineController)
        {
            // A virtual disk schema is listed first because this flow reads a VirtualDisk section
            // from the XML.
            XmlConfigurationSchemas =
               new[]
               {
                   Resources.VirtualDiskXmlConfigurationSchema,
                    Resources.NetworkAdapterXmlConfigurationSchema,
                    Resources.FibreChannelXmlConfigurationSchema,
                    Resources.HciServerXmlConfigurationSchema,
                    Resources.HciNodeAddXmlConfigurationSchema

               };

            // Adds cache and virtual disk entries to the add-flow tags. The cache entry checks
            // only slot 0, though SetConfiguration fills both cache slots.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { ServerOneStepKey,                 new []{ "Server1" } },
                { ServerOneInstallationStepKey,     new []{ EulaStepKey, SsvPath0Tag} },
                { ServerOnePasswordStepKey,         new []{ PasswordTag } },
                { ServerOneCacheStepKey,            new []{ CacheSize0Tag} },
                { ServerGroupStepKey,               new []{ "Server2", PasswordTag}},
                { ServerGroupPortRolesStepKey,      new []{ PortRoles0Tag } },
                { VDiskStepKey,                     new []{ StorageDiskNameTag, StorageDiskSizeTag, EnableDedupeTag } }

            };
        }

        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);
            var config = (HciNodeAddXmlConfigurationTemplate)XmlConfiguration;

            Configuration.ProductType = "Standard";
            Configuration.EulaAccepted = true;
            // Needs at least one extra argument; an empty args throws here before any other
            // setting is made.
            Configuration.RalnezoAdminPassword = args[0].ToString();

            Configuration.Server1 = new StorableConnectionData() { Host = config.HciServer.Name };
            // The XML size becomes text for both slots, for example a CacheSizeGB of 16 gives "16"
            // in CacheSize[0] and CacheSize[1].
            Configuration.CacheSize[0] = Configuration.CacheSize[1] = config.HciServer.CacheSizeGB.ToString();


            // Here the flag comes from the XML, while the HA pair controllers always set it to
            // false.
            Configuration.VirtualizationOnly[0] = Configuration.VirtualizationOnly[1] = config.VirtualizationComponentsOnly;

            if (!string.IsNullOrEmpty(config.InstallerPath))
            {
                Configuration.SSVPath[0] = Configuration.SSVPath[1] = config.InstallerPath;
            }

            // VirtualDisk must be present in the XML; a null section throws NullReferenceException
            // on this line.
            Configuration.VD.StorageDiskName = config.VirtualDisk.Name;
            // Size is stored as text, for example SizeGB 200 becomes "200".
            Configuration.VD.StorageDiskSize = config.VirtualDisk.SizeGB.ToString();
            Configuration.VD.EnableDedupe = config.VirtualDisk.Deduplication;

            // Server2 is the existing group server, which the group step checks under the
            // "Server2" tag.
            Configuration.Server2 = new StorableConnectionData() { Host = config.SANsymphonyServerName };
            Configuration.DisableAutoLogin = config.DisableISCSIAutoLogin;

        }

        public override async Task Deploy()
        {
            await ServerOneDiscover();

            var config = (HciNodeAddXmlConfigurationTemplate)XmlConfiguration;
            await ServerNetworking(0, config.HciServer);

            await ServerOneInstall();
            // The cache step runs after server one is installed and before it joins the group.
            StepHandling(await this.RunStepUnattended(ServerOneCacheStepKey, nameof(ServerOneCacheStepKey)));

            await ServerGroupDiscover();

            // The virtual disk is created only after the group and port-role steps have run.
            StepHandling(await this.RunStepUnattended(VDiskStepKey, nameof(VDiskStepKey)));
            StepHandling(await this.RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        /// <summary>
        /// Group step and then port roles for server one, checked with PortRoles0Tag.
        /// </summary>
        private async Task ServerGroupDiscover()
        {
            StepHandling(await this.RunStepUnattended(ServerGroupStepKey, nameof(ServerGroupStepKey)));
            StepHandling(await this.RunStepUnattended(ServerGroupPortRolesStepKey, nameof(ServerGroupPortRolesStepKey)));
        }
    }
}
