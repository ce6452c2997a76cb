/*
 * Runs an SMP provider update unattended. The constructor turns on XSD validation of the XML
 * configuration file. SetConfiguration reads the installer path and the host list from that
 * deserialized file. Deploy runs the Provider, Installation and DeferredExecution steps in order
 * and throws on the first faulted one. Apart from one shared credential, its settings come from
 * the XML file rather than from positional arguments.
 */
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SMP;
using EvveVex.SmartDeployment.Templates.SMP.XmlTemplate;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// SMP Template Controller
    /// </summary>
    public class SMPUpdateTemplateController : UnattendedTemplateController<SmpProviderUpdateTemplate, SmpProviderUpdateConfiguration, SMPUpdateXmlConfigurationTemplate>
    {
        #region consts

        private const string ProviderStepKey = "Provider";
        private const string InstallationStepKey = "Installation";
        private const string ProvidersUniqueTag = "ProvidersUnique";

        #endregion consts

        #region cTors

        /// <summary>
        /// Constructor where engine controller is provided
        /// </summary>
        /// <param name="engineController"></param>
        public SMPUpdateTemplateController(EngineController engineController) : base(engineController)
        {
            // Setting the schemas makes the base deserializer validate the file first, so any
            // validation error throws XmlSchemaException before deserialization.
            XmlConfigurationSchemas = new[] { EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate.Resources.SMPUpdateXmlConfigurationSchema };

            ValidationTags = new Dictionary<string, string[]>
            {
                { ProviderStepKey, new[] { EulaStepKey, "Providers", ProvidersUniqueTag, "ProvidersHost", "ProvidersUserName" } },
                { InstallationStepKey, new[] { "InstallerPath" } }
            };
        }

        #endregion cTors

        #region UnattendedSMPUpdateTemplateController implementation

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);

            // The cast needs base.SetConfiguration to have loaded a file. With an empty path,
            // XmlConfiguration keeps its earlier value, which is null on a fresh instance.
            var template = (SMPUpdateXmlConfigurationTemplate)XmlConfiguration;

            Configuration.EulaAccepted = true;

            var installer = template.InstallerPath;
            if (!string.IsNullOrEmpty(installer))
            {
                Configuration.InstallerPath = installer;
            }

            // Every host gets a new provider entry that shares the one credential in args[0], so
            // three hosts in the file give three entries with the same credential. Entries are
            // appended to whatever Providers already holds, and duplicate host names are not
            // filtered here.
            foreach (var smpHost in template.SMPHosts)
            {
                var smpData = new StorableSmpProviderData
                {
                    Host = smpHost.Name,
                    Credential = (NetworkCredential)args[0]
                };

                Configuration.Providers.Add(smpData);
            }
        }

        /// <inheritdoc />
        public override async Task Deploy()
        {
            StepHandling(await RunStepUnattended(ProviderStepKey, nameof(ProviderStepKey)));
            StepHandling(await RunStepUnattended(InstallationStepKey, nameof(InstallationStepKey)));
            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        #endregion UnattendedSMPUpdateTemplateController implementation
    }
}
