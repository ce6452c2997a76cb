/*
 * Shared base for VASA provider controllers. It builds the step-to-tag map that derived
 * constructors extend and fills the node, VASA password, installer and vCenter settings from
 * positional arguments. Its Deploy runs the EULA, storage array, installer, vCenter and
 * deferred-execution steps in that order. Step keys and node tag names are protected so that
 * subclasses can reuse them in their own tag entries and Deploy overrides. Each step's result goes
 * to StepHandling, so a faulted step stops the remaining ones.
 */
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Vasa Template Controller
    /// </summary>
    public abstract class VasaProviderBaseTemplateController<TTemplate, TConfiguration> : UnattendedTemplateController<TTemplate, TConfiguration, XmlConfigurationTemplate>
            where TTemplate : VasaProviderBaseTemplate<TConfiguration>
            where TConfiguration : VasaProviderBaseConfiguration<TConfiguration>, new()
    {
        #region consts

        protected const string StorageArrayStepKey = "StorageArray";
        protected const string InstallerStepKey = "Installer";
        protected const string VCenterStepKey = "vCenter";
        protected const string NodeHostTag = "NodeHost";
        protected const string NodeUserNameTag = "NodeUserName";
        private const string VimHostTag = "VimHost";
        private const string VimUserNameTag = "VimUserName";

        #endregion consts

        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engine"></param>
        protected VasaProviderBaseTemplateController(EngineController engine) : base(engine)
        {
            // No Installer entry is added here; derived constructors add one with their own
            // password tag through ICollection.Add, which throws ArgumentException if the key is
            // already present.
            ValidationTags = new Dictionary<string, string[]>
            {
                { EulaStepKey, new[] {EulaStepKey } },
                { StorageArrayStepKey, new[] {NodeHostTag, NodeUserNameTag}},
                { VCenterStepKey, new[] {VimHostTag, VimUserNameTag}}
            };
        }

        #endregion cTors

        #region UnattendedVasaProviderTemplateController implementation

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);

            // EULA acceptance is set unconditionally; no argument controls it.
            Configuration.EulaAccepted = true;

            // Existing connection objects are reused for both the node and vCenter; only their
            // host and credential are replaced.
            if (Configuration.NodeConnection == null)
            {
                Configuration.NodeConnection = new StorableConnectionData();
            }

            // Expected args: node host, node credential, RALNEZO VASA password, installer path
            // (optional), vCenter host, vCenter credential. Only the installer path may be null; a
            // null args[2] or args[4] throws here.
            Configuration.NodeConnection.Host = args[0].ToString();
            Configuration.NodeConnection.Credential = (NetworkCredential)args[1];

            Configuration.RalnezoVasaPassword = args[2].ToString();

            // A null or empty installer path keeps the value already configured.
            var installerPath = args[3]?.ToString();
            if (!string.IsNullOrEmpty(installerPath))
            {
                Configuration.InstallerPath = installerPath;
            }

            if (Configuration.VimConnection == null)
            {
                Configuration.VimConnection = new StorableConnectionData();
            }

            Configuration.VimConnection.Host = args[4].ToString();
            Configuration.VimConnection.Credential = (NetworkCredential)args[5];
        }

        /// <inheritdoc />
        public override async Task Deploy()
        {
            // Steps run in this fixed order, and the first faulted result throws before the next
            // step starts. Derived classes can override this order, as the update controller does.
            StepHandling(await RunStepUnattended(EulaStepKey, nameof(EulaStepKey)));
            StepHandling(await RunStepUnattended(StorageArrayStepKey, nameof(StorageArrayStepKey)));
            StepHandling(await RunStepUnattended(InstallerStepKey, nameof(InstallerStepKey)));
            StepHandling(await RunStepUnattended(VCenterStepKey, nameof(VCenterStepKey)));
            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        #endregion UnattendedVasaProviderTemplateController implementation
    }
}
