/*
 * Deploys a new two-server pair unattended. SetConfiguration takes both hosts from the XML's
 * Servers list, index 0 and 1, and sets shared product, EULA, password and installer values.
 * Deploy runs server one's discovery, networking and install from the base class, then the same
 * sequence for server two using this class's helpers. It then creates the group and sets port
 * roles for each server before deferred execution. The networking calls pair each XML server with
 * its index, so Servers[0] is always server one and Servers[1] server two.
 */
using System;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SSV.HAPair;
using EvveVex.SmartDeployment.Templates.SSV.HAPair.XmlTemplate;
using System.Collections.Generic;
using System.Security;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    public class HAPairTemplateController : SsvBaseTemplateController<HAPairTemplate, EvveVex.SmartDeployment.Templates.SSV.HAPair.Configuration, HAPairXmlConfigurationTemplate>
    {
        public HAPairTemplateController(
            EngineController engine) : base(engine)
        {
            XmlConfigurationSchemas =
               new[]
               {
                    Resources.NetworkAdapterXmlConfigurationSchema,
                    Resources.FibreChannelXmlConfigurationSchema,
                    Resources.SsvServerXmlConfigurationSchema,
                    Resources.HAPairXmlConfigurationSchema
               };


            // Each server has its own credential, installation, password and port-role entry. The
            // EULA tag is checked only with server one's installation, so server two's
            // installation checks only its own installer path tag.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { ServerOneStepKey,                         new []{ "Server1" } },
                { ServerTwoStepKey,                         new []{ "Server2" } },
                { ServerOneInstallationStepKey,             new []{ EulaStepKey, SsvPath0Tag} },
                { ServerTwoInstallationStepKey,             new []{ SsvPath1Tag } },
                { ServerOnePasswordStepKey,                 new []{ PasswordTag } },
                { ServerTwoPasswordStepKey,                 new []{ PasswordTag } },
                { SANsymphonyVServerOnePortRolesStepKey,    new []{ PortRoles0Tag } },
                { SANsymphonyVServerTwoPortRolesStepKey,    new []{ PortRoles1Tag } }
            };
        }

        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);
            // The cast relies on this controller's XML type parameter being
            // HAPairXmlConfigurationTemplate.
            var config = (HAPairXmlConfigurationTemplate)XmlConfiguration;

            Configuration.ProductType = "Standard";
            Configuration.EulaAccepted = true;
            // An XML file with fewer than two Servers entries makes the next line throw, so both
            // entries are required.
            Configuration.Server1 = new StorableConnectionData() {Host = config.Servers[0].Name };
            Configuration.Server2 = new StorableConnectionData() { Host = config.Servers[1].Name };
            // Requires at least one extra argument; with none, args is empty and indexing it
            // throws.
            Configuration.RalnezoAdminPassword = args[0].ToString();

            // Empty or missing installer path leaves both SSVPath slots unchanged; otherwise both
            // servers install from the same path.
            if (!string.IsNullOrEmpty(config.InstallerPath))
            {
                Configuration.SSVPath[0] = Configuration.SSVPath[1] = config.InstallerPath;
            }

            // Unlike the two add controllers, this pair flow leaves DisableAutoLogin untouched.
            Configuration.VirtualizationOnly[0] = Configuration.VirtualizationOnly[1] = false;
        }

        public override async Task Deploy()
        {
            // SERVER ONE
            await ServerOneDiscover();

            // The XML cast is done once and reused for both ServerNetworking calls below.
            var xmlConfig = (HAPairXmlConfigurationTemplate)XmlConfiguration;
            await ServerNetworking(0, xmlConfig.Servers[0]);

            await ServerOneInstall();
            
            // SERVER TWO
            await ServerTwoDiscover();

            // Index 1 makes ServerNetworking use the ServerTwo networking key prefix, the second
            // configuration slots and Server2 in its error messages.
            await ServerNetworking(1, xmlConfig.Servers[1]);

            await ServerTwoInstall();

            // SANSYMPHONY-V
            await SANsymphonyV();


            // Deferred execution is the last step, after both servers and the group are set up.
            StepHandling(await this.RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        /// <summary>
        /// Mirrors the base class's ServerOneDiscover with the ServerTwo step keys: credentials,
        /// validation, then the general networking step.
        /// </summary>
        private async Task ServerTwoDiscover()
        {
            // ENTER SERVER TWO CREDENTIALS
            StepHandling(await this.RunStepUnattended(ServerTwoStepKey, nameof(ServerTwoStepKey)));

            // SERVER TWO VALIDATION 
            StepHandling(await this.RunStepUnattended(ServerTwoValidationStepKey, nameof(ServerTwoValidationStepKey)));

            // SERVER TWO NETWORKING
            StepHandling(await this.RunStepUnattended(ServerTwoNetworkingStepKey, nameof(ServerTwoNetworkingStepKey)));


        }

        /// <summary>
        /// Unlike ServerOneInstall there is no installer step for server two. Installation is
        /// checked against SsvPath1Tag only.
        /// </summary>
        private async Task ServerTwoInstall()
        {
            // SERVER TWO INSTALLATION
            StepHandling(await this.RunStepUnattended(ServerTwoInstallationStepKey, nameof(ServerTwoInstallationStepKey)));

            // SERVER TWO PASSWORD
            StepHandling(await this.RunStepUnattended(ServerTwoPasswordStepKey, nameof(ServerTwoPasswordStepKey)));

        }

        /// <summary>
        /// The group step runs before either server's port-role step. Server one's roles come
        /// before server two's, and they are checked with PortRoles0Tag and PortRoles1Tag.
        /// </summary>
        private async Task SANsymphonyV()
        {
            // SANSYMPHONY-V
            StepHandling(await this.RunStepUnattended(SANsymphonyVStepKey, nameof(SANsymphonyVStepKey)));


            // SERVER ONE PORT ROLES
            StepHandling(await this.RunStepUnattended(SANsymphonyVServerOnePortRolesStepKey, nameof(SANsymphonyVServerOnePortRolesStepKey)));

            // SERVER TWO PORT ROLES
            StepHandling(await this.RunStepUnattended(SANsymphonyVServerTwoPortRolesStepKey, nameof(SANsymphonyVServerTwoPortRolesStepKey)));
        }
    }
}
