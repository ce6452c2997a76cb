/*
 * Drives an SMP provider deployment without user interaction. SetConfiguration copies positional
 * arguments into the template configuration. Deploy then runs six named steps in a fixed order
 * through the base RunStepUnattended. Each step's result goes to StepHandling, which throws on a
 * faulted result, so a failure stops every later step. A step skipped while resuming returns null
 * and is passed over. To resume, SetContinue is called before Deploy instead of SetConfiguration.
 */
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SMP;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// SMP Template Controller
    /// </summary>
    public class SMPTemplateController : UnattendedTemplateController<SmpProviderTemplate, SmpProviderConfiguration, XmlConfigurationTemplate>
    {
        #region consts

        private const string NodeStepKey = "Node";
        private const string SharedFolderStepKey = "SharedFolder";
        private const string InstallerStepKey = "Installer";
        private const string StorageArrayStepKey = "StorageArray";
        private const string NodeHostTag = "NodeHost";
        private const string NodeUserNameTag = "NodeUserName";
        private const string StorageArrayHostTag = "StorageArrayHost";
        private const string StorageArrayUserNameTag = "StorageArrayUserName";

        #endregion consts

        #region cTors

        /// <summary>
        /// Constructor where engine controller is provided
        /// </summary>
        /// <param name="engineController"></param>
        public SMPTemplateController(EngineController engineController) : base(engineController)
        {
            // Maps each step key to the tag names registered for it. SharedFolder and
            // DeferredExecution have no entry here.
            ValidationTags = new Dictionary<string, string[]>
            {
                { EulaStepKey, new[] { EulaStepKey } },
                { NodeStepKey, new[] { NodeHostTag, NodeUserNameTag } },
                { InstallerStepKey, new[] { "InstallerPath" } },
                { StorageArrayStepKey, new[] { StorageArrayHostTag, StorageArrayUserNameTag } },
            };
        }

        #endregion cTors

        #region UnattendedSMPTemplateController implementation

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);

            // EULA acceptance is set unconditionally; no argument controls it.
            Configuration.EulaAccepted = true;

            // An existing node connection object is reused, and only its host and credential are
            // overwritten.
            if (Configuration.NodeConnection == null)
            {
                Configuration.NodeConnection = new StorableConnectionData();
            }

            // Positional layout: args[0] node host, args[1] node NetworkCredential, args[2] shared
            // folder, args[3] installer path, args[4] storage array host, args[5] its credential.
            // A null args[0] throws; a null args[1] stores a null credential.
            Configuration.NodeConnection.Host = args[0].ToString();
            Configuration.NodeConnection.Credential = (NetworkCredential)args[1];

            // A null or empty shared folder or installer path leaves the value already in the
            // configuration unchanged.
            var sharedFolder = args[2]?.ToString();
            if (!string.IsNullOrEmpty(sharedFolder))
            {
                Configuration.SharedFolder = sharedFolder;
            }

            var installer = args[3]?.ToString();
            if (!string.IsNullOrEmpty(installer))
            {
                Configuration.InstallerPath = installer;
            }

            var arrayHost = args[4]?.ToString();
            // With no array host the configuration is marked Skip and args[5] is never read, so
            // five arguments are enough. For example, args[4] = "" sets Skip and leaves
            // StorageArrayConnection as it was.
            if (string.IsNullOrEmpty(arrayHost))
            {
                Configuration.Skip = true;
            }
            else
            {
                if (Configuration.StorageArrayConnection == null)
                {
                    Configuration.StorageArrayConnection = new StorableConnectionData();
                }

                Configuration.StorageArrayConnection.Host = arrayHost;
                Configuration.StorageArrayConnection.Credential = (NetworkCredential)args[5];
            }
        }

        /// <inheritdoc />
        public override async Task Deploy()
        {
            // Steps run strictly in sequence. StepHandling throws on the first faulted result, so
            // a failed Node step, for example, means SharedFolder and every later step never
            // start.
            StepHandling(await RunStepUnattended(EulaStepKey, nameof(EulaStepKey)));
            StepHandling(await RunStepUnattended(NodeStepKey, nameof(NodeStepKey)));
            StepHandling(await RunStepUnattended(SharedFolderStepKey, nameof(SharedFolderStepKey)));
            StepHandling(await RunStepUnattended(InstallerStepKey, nameof(InstallerStepKey)));
            StepHandling(await RunStepUnattended(StorageArrayStepKey, nameof(StorageArrayStepKey)));
            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        #endregion UnattendedSMPTemplateController implementation
    }
}
