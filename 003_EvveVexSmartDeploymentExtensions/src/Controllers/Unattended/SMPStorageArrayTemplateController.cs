using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SMP;
using System.Collections.Generic;
using System.Net;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// SmpStorageArray Template Controller
    /// </summary>
    public class SMPStorageArrayTemplateController : UnattendedTemplateController<SmpStorageArrayTemplate, SmpStorageArrayConfiguration, XmlConfigurationTemplate>
    {
        private const string NodeStepKey = "Node";
        private const string StorageArrayStepKey = "StorageArray";

        private const string NodeHostTag = "NodeHost";
        private const string NodeUserNameTag = "NodeUserName";
        private const string StorageArrayHostTag = "StorageArrayHost";
        private const string StorageArrayUserNameTag = "StorageArrayUserName";

        /// <param name="engineController">The <see cref="EngineController" /> instance.</param>
        public SMPStorageArrayTemplateController(EngineController engineController)
            : base(engineController)
        {
            // The node step has to pass validation before the storage array step is run.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { NodeStepKey, new[] { NodeHostTag, NodeUserNameTag } },
                { StorageArrayStepKey, new[] { StorageArrayHostTag, StorageArrayUserNameTag } }
            };
        }

        /// <summary>
        /// Sets the configuration of the template with the given details.
        /// The order of the args should follow the step execution order (ASCENDING) unless a specific order is established in the title of the tag.
        /// </summary>
        /// <param name="xmlConfigurationPath">The XML configuration name, ignored if empty.</param>
        /// <param name="args">The arguements pass to the template controller.</param>
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            // Expects args in step order: node host, node credential, array host, array
            // credential. The host values must not be null, and the credentials must be
            // NetworkCredential or null, otherwise the cast throws.
            base.SetConfiguration(xmlConfigurationPath, args);

            // Existing connection objects are reused, so only Host and Credential are overwritten.
            Configuration.NodeConnection = Configuration.NodeConnection ?? new StorableConnectionData();
            Configuration.NodeConnection.Host = args[0].ToString();
            Configuration.NodeConnection.Credential = (NetworkCredential)args[1];

            Configuration.StorageArrayConnection = Configuration.StorageArrayConnection ?? new StorableConnectionData();
            // Skip is cleared so the storage array step always runs, even if the loaded
            // configuration set Skip.
            Configuration.Skip = false;
            Configuration.StorageArrayConnection.Host = args[2].ToString();
            Configuration.StorageArrayConnection.Credential = (NetworkCredential)args[3];
        }

        /// <summary>
        /// Runs the installation of the templated component.
        /// </summary>
        public override async Task Deploy()
        {
            // Node must run before StorageArray, matching the order of args.
            StepHandling(await RunStepUnattended(NodeStepKey, nameof(NodeStepKey)));

            StepHandling(await RunStepUnattended(StorageArrayStepKey, nameof(StorageArrayStepKey)));

            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }
    }
}
