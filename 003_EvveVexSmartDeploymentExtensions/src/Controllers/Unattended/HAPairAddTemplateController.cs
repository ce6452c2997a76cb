/*
 * Runs an unattended deployment that adds one server to an existing server group. SetConfiguration
 * fills the template's Configuration from the XML file's single SsvServer entry and the group
 * server name. Deploy then walks server one through discovery, per-adapter networking,
 * installation and password, joins the group, sets port roles and finishes with the deferred
 * execution step. Deploy casts XmlConfiguration and networking reads Configuration, so
 * SetConfiguration has to run first.
 */
using System;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.SSV.HAPairAdd;
using EvveVex.SmartDeployment.Templates.SSV.HAPairAdd.XmlTemplate;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using System.Collections.Generic;
using System.Security;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    public class HAPairAddTemplateController : SsvBaseTemplateController<HAPairAddTemplate, HAPairAddConfiguration, HAPairAddXmlConfigurationTemplate>
    {
        public HAPairAddTemplateController(
            EngineController engineController) : base(engineController)
        {
            XmlConfigurationSchemas =
               new[]
               {
                    Resources.NetworkAdapterXmlConfigurationSchema,
                    Resources.FibreChannelXmlConfigurationSchema,
                    Resources.SsvServerXmlConfigurationSchema,
                    Resources.HAPairAddXmlConfigurationSchema
               };


            // This flow has no ServerTwo steps because the second host is the existing group
            // server, so "Server2" is checked with the password on the group step.
            // ServerNetworking adds per-adapter entries to this dictionary later.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { ServerOneStepKey,                 new []{ "Server1" } },
                { ServerOneInstallationStepKey,     new []{ EulaStepKey, SsvPath0Tag} },
                { ServerOnePasswordStepKey,         new []{ PasswordTag } },
                { ServerGroupStepKey,               new []{ "Server2", PasswordTag}},
                { ServerGroupPortRolesStepKey,      new []{ PortRoles0Tag } }
            };
        }

        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);
            // The cast holds because this controller's XML type parameter is
            // HAPairAddXmlConfigurationTemplate; it reads what base.SetConfiguration loaded.
            var config = (HAPairAddXmlConfigurationTemplate)XmlConfiguration;

            Configuration.ProductType = "Standard";
            Configuration.EulaAccepted = true;
            Configuration.Server1 = new StorableConnectionData() { Host = config.SsvServer.Name };
            Configuration.Server2 = new StorableConnectionData() { Host = config.SANsymphonyServerName };
            // The first argument is required: calling with no extra arguments makes args empty and
            // throws IndexOutOfRangeException, and a null first argument throws
            // NullReferenceException.
            Configuration.RalnezoAdminPassword = args[0].ToString();

            // With no installer path in the XML, both SSVPath slots keep their existing values.
            // Both slots receive the path even though only server one is installed here.
            if (!string.IsNullOrEmpty(config.InstallerPath))
            {
                Configuration.SSVPath[0] = Configuration.SSVPath[1] = config.InstallerPath;
            }

            // Both servers are forced to a full install, whatever the configuration held before.
            Configuration.VirtualizationOnly[0] = Configuration.VirtualizationOnly[1] = false;
            Configuration.DisableAutoLogin = config.DisableISCSIAutoLogin;
        }

        public override async Task Deploy()
        {
            await ServerOneDiscover();

            var config = (HAPairAddXmlConfigurationTemplate)XmlConfiguration;
            // Index 0 selects the ServerOne networking key prefix and the first NicConfiguration
            // and FcConfiguration slots.
            await ServerNetworking(0, config.SsvServer);

            await ServerOneInstall();

            await ServerGroupDiscover();

            // Deferred execution runs only after every earlier step has passed through
            // StepHandling.
            StepHandling(await this.RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        /// <summary>
        /// The group step runs before port roles. Port roles are checked with PortRoles0Tag because
        /// the only newly configured server sits at index 0.
        /// </summary>
        private async Task ServerGroupDiscover()
        {
            StepHandling(await this.RunStepUnattended(ServerGroupStepKey, nameof(ServerGroupStepKey)));
            StepHandling(await this.RunStepUnattended(ServerGroupPortRolesStepKey, nameof(ServerGroupPortRolesStepKey)));
        }
    }
}
