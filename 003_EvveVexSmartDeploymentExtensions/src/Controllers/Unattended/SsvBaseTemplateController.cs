/*
 * Shared base for the unattended server-software controllers. It defines step keys, built by
 * joining a root key and a suffix with '^', and the tag names subclasses use in ValidationTags. It
 * also runs server one's discovery and install steps in a fixed order. ServerNetworking copies
 * each configured adapter's settings from an XML server entry into Configuration, registers
 * validation tags for it and runs one networking step per adapter. It then copies roles for Fibre
 * Channel ports without running a step. Subclasses assign ValidationTags in their constructors
 * before ServerNetworking extends it.
 */
using System;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;
using System.Linq;
using System.Security;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    public abstract class SsvBaseTemplateController<TTemplate, TConfiguration, TXmlConfiguration> : UnattendedTemplateController<TTemplate, TConfiguration, TXmlConfiguration>
        where TTemplate : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : EvveVex.SmartDeployment.Templates.BaseOs.Configuration, new()
        where TXmlConfiguration : XmlConfigurationTemplate, new()
    {
        #region "Step keys"

        protected const string ServerOneStepKey = "ServerOne";
        /// <summary>
        /// Composed keys read as root, '^', suffix; for example this one is "ServerOne^Validation".
        /// </summary>
        protected const string ServerOneValidationStepKey = ServerOneStepKey + "^Validation";
        protected const string ServerOneNetworkingStepKey = ServerOneStepKey + "^Networking";
        protected const string ServerOneInstallerStepKey = ServerOneStepKey + "^Installer";
        protected const string ServerOneInstallationStepKey = ServerOneStepKey + "^Installation";
        protected const string ServerOnePasswordStepKey = ServerOneStepKey + "^Password";
        protected const string ServerOneCacheStepKey = ServerOneStepKey + "^Cache";    

        protected const string ServerTwoStepKey = "ServerTwo";
        protected const string ServerTwoValidationStepKey = ServerTwoStepKey + "^Validation";
        protected const string ServerTwoNetworkingStepKey = ServerTwoStepKey + "^Networking";
        protected const string ServerTwoInstallationStepKey = ServerTwoStepKey + "^Installation";
        protected const string ServerTwoPasswordStepKey = ServerTwoStepKey + "^Password";

        protected const string SANsymphonyVStepKey = "SANsymphony-V";
        protected const string ServerGroupStepKey = "ServerGroup";
        protected const string SANsymphonyVServerOnePortRolesStepKey = SANsymphonyVStepKey + "^ServerOne_PortRoles";
        protected const string SANsymphonyVServerTwoPortRolesStepKey = SANsymphonyVStepKey + "^ServerTwo_PortRoles";
        protected const string SANsymphonyVPortRolesStepKey = SANsymphonyVStepKey + "^PortRoles";
        protected const string ServerGroupPortRolesStepKey = ServerGroupStepKey + "^PortRoles";
        protected const string VDiskStepKey = "VDisk";

        /// <summary>
        /// The _0 and _1 suffixes pick server one or server two slots, matching the index used in
        /// the configuration arrays.
        /// </summary>
        protected const string SsvPath0Tag = "SSVPath_0";
        protected const string SsvPath1Tag = "SSVPath_1";
        protected const string PasswordTag = "Password";
        protected const string PortRoles0Tag = "PortRoles_0";
        protected const string PortRoles1Tag = "PortRoles_1";
        protected const string CacheSize0Tag = "CacheSize_0";
        protected const string CacheSize1Tag = "CacheSize_1";
        protected const string StorageDiskNameTag = "StorageDiskName";
        protected const string StorageDiskSizeTag = "StorageDiskSize";
        protected const string EnableDedupeTag = "EnableDedupe";

        #endregion

        protected SsvBaseTemplateController(EngineController engineController) : base(engineController)
        {

        }

        /// <summary>
        /// Index 0 means server one; any other index uses the ServerTwo key and Server2 in errors.
        /// Adapters and ports are matched only from configuration to XML: a configured one missing
        /// from the XML throws, and extra XML entries are ignored.
        /// </summary>
        protected virtual async Task ServerNetworking(int serverIndex, SsvServer server)
        {
            var serverNics = Configuration.NicConfiguration[serverIndex];
            for (int i = 0; i < serverNics.Length; i++)
            {
                var nic = Configuration.NicConfiguration[serverIndex][i];
                // The adapter's DeviceId extends the networking key, for example server index 0
                // and DeviceId 3 give "ServerOne^Networking^3".
                var stepNetId = $"{(serverIndex == 0 ? ServerOneNetworkingStepKey : ServerTwoNetworkingStepKey)}^{nic.DeviceId}";

                // Tags encode server index and adapter position, for example server 1, adapter 2
                // gives IP_1_2, Mask_1_2, Dns_1_2 and Gateway_1_2.
                string[] netTags = { $"IP_{serverIndex}_{i}", $"Mask_{serverIndex}_{i}", $"Dns_{serverIndex}_{i}", $"Gateway_{serverIndex}_{i}" };
                // An existing key is overwritten instead of added, because Dictionary.Add would
                // throw on a duplicate key if this runs again for the same adapter.
                if (ValidationTags.Keys.Contains(stepNetId))
                {
                    ValidationTags[stepNetId] = netTags;
                }
                else
                {
                    ValidationTags.Add(stepNetId, netTags);
                }

                // Matching ignores case, and the first match wins. A missing NetworkAdapters list
                // yields null and falls into the error below.
                var adapter = server.NetworkAdapters?.FirstOrDefault(n => n.PhysicalName.Equals(nic.PhysicalName, StringComparison.OrdinalIgnoreCase));
                if (adapter is null)
                {
                    throw new Exception($"XML configuration error. '{(serverIndex == 0 ? Configuration.Server1 : Configuration.Server2)}'. Failed to find Network Adapter with {nameof(nic.PhysicalName)}={nic.PhysicalName}");
                }

                // DHCP from the XML is accepted only when the adapter allows a DHCP change.
                // Otherwise the deployment stops before this adapter's step runs.
                if (!nic.AllowDhcpChange && adapter.DHCP)
                {
                    throw new Exception($"XML configuration error. '{(serverIndex == 0 ? Configuration.Server1 : Configuration.Server2)}'. Cannot enable DHCP to Network Adapter with {nameof(nic.PhysicalName)}={nic.PhysicalName}");
                }

                nic.Ip = adapter.IP;
                nic.Mask = adapter.Mask;
                // Blank or whitespace DNS and gateway values become empty strings, so null never
                // reaches the adapter configuration.
                nic.Dns = string.IsNullOrWhiteSpace(adapter.DNS) ? string.Empty : adapter.DNS;
                nic.Gateway = string.IsNullOrWhiteSpace(adapter.Gateway) ? string.Empty : adapter.Gateway;

                nic.DhcpEnabled = adapter.DHCP;
                nic.IsMirror = adapter.Mirror;
                nic.IsFrontEnd = adapter.FrontEnd;

                nic.Normalize();

                // Every adapter's step shares this fixed name while its key differs per device. An
                // earlier adapter's step therefore runs before the next adapter is matched.
                StepHandling(await this.RunStepUnattended(stepNetId, "stepServerNetworkingKey"));

            }

            // Fibre Channel ports only receive role flags; no step runs for them. A port without
            // an XML match throws just like a missing adapter.
            var fcs = Configuration.FcConfiguration[serverIndex];
            for (int i = 0; i < fcs.Length; i++)
            {
                var fc = Configuration.FcConfiguration[serverIndex][i];
                var c = server.FibreChannels?.FirstOrDefault(f => f.PhysicalName.Equals(fc.PhysicalName, StringComparison.OrdinalIgnoreCase));
                if (c is null)
                {
                    throw new Exception($"XML configuration error. '{(serverIndex == 0 ? Configuration.Server1 : Configuration.Server2)}'. Failed to find Fibre Channel with {nameof(fc.PhysicalName)}={fc.PhysicalName}");
                }
                fc.IsMirror = c.Mirror;
                fc.IsFrontEnd = c.FrontEnd;
                fc.IsBackEnd = c.BackEnd;
            }
        }

        /// <summary>
        /// Credentials, validation and networking run in this order, and each result goes through
        /// StepHandling before the next step starts.
        /// </summary>
        protected virtual async Task ServerOneDiscover()
        {
            // ENTER SERVER ONE CREDENTIALS
            StepHandling(await this.RunStepUnattended(ServerOneStepKey, nameof(ServerOneStepKey)));

            // SERVER ONE VALIDATION 
            StepHandling(await this.RunStepUnattended(ServerOneValidationStepKey, nameof(ServerOneValidationStepKey)));

            // SERVER ONE NETWORKING
            StepHandling(await this.RunStepUnattended(ServerOneNetworkingStepKey, nameof(ServerOneNetworkingStepKey)));
        }

        /// <summary>
        /// Installer selection, installation and password run in this order. Subclasses put their
        /// cache or group steps after this call.
        /// </summary>
        protected virtual async Task ServerOneInstall()
        {
            // SERVER ONE INSTALLER
            StepHandling(await this.RunStepUnattended(ServerOneInstallerStepKey, nameof(ServerOneInstallerStepKey)));

            // SERVER ONE INSTALLATION
            StepHandling(await this.RunStepUnattended(ServerOneInstallationStepKey, nameof(ServerOneInstallationStepKey)));

            // SERVER ONE PASSWORD
            StepHandling(await this.RunStepUnattended(ServerOnePasswordStepKey, nameof(ServerOnePasswordStepKey)));
        }
    }
}
