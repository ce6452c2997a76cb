/*
 * Drives a product update unattended across a server group. SetConfiguration copies positional
 * arguments into the update configuration. Deploy first runs fixed steps for the server group,
 * validation, generation and execution. Next come optional child steps under the execution step,
 * when the loaded template contains them. Then it runs deferred execution, one step per server in
 * Configuration.Servers, and finally post-execution. Every result goes to StepHandling, so the
 * first faulted step throws and stops the rest; during a resume, all of these steps, server steps
 * included, are skipped until the engine's selected step is reached.
 */
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.Update;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Update Template Controller
    /// </summary>
    public class UpdateTemplateController : UnattendedTemplateController<UpdateTemplate, UpdateConfiguration, XmlConfigurationTemplate>
    {
        #region consts

        private const string ExecutionPostfix = "0D6A7439-0BCC-4F08-8259-C4C2F5E46E77";
        private const string ServerGroupStepKey = "ServerGroup";
        private const string GenerateStepKey = "Generate";
        private const string ValidationStepKey = "Validation";
        private const string AdditionalServicesStepName = "AdditionalServices";
        /// <summary>
        /// Child step keys join the execution step key and the child name with '^'. For example,
        /// UpdateEulaStepKey is "Execution_" + ExecutionPostfix + "^Eula". Deploy looks these keys
        /// up in the template as they are.
        /// </summary>
        private const string ExecutionStepKey = "Execution_" + ExecutionPostfix;
        private const string AdditionalServicesStepKey = ExecutionStepKey + "^" + AdditionalServicesStepName;
        private const string UpdateEulaStepKey = ExecutionStepKey + "^" + EulaStepKey;
        private const string UpdateDeferredExecutionStepKey = ExecutionStepKey + "^" + DeferredExecutionStepKey;
        private const string PostExecutionStepKey = "PostExecution";
        private const string InitialServerTag = "InitialServerHost";
        private const string UserTag = "InitialServerUserName";

        #endregion consts

        #region cTors

        /// <summary>
        /// Constructor where engine controller is provided
        /// </summary>
        /// <param name="engineController"></param>
        public UpdateTemplateController(EngineController engineController) : base(engineController)
        {
            // Validation tags are registered for four keys, including the nested EULA and
            // additional-services keys. Validation, Generate, deferred execution, post-execution
            // and the per-server steps have none.
            ValidationTags = new Dictionary<string, string[]>
            {
                { UpdateEulaStepKey, new[] { EulaStepKey } },
                { ServerGroupStepKey, new[] { InitialServerTag, UserTag } },
                { ExecutionStepKey, new[] { "InstallerPath" } },
                { AdditionalServicesStepKey, new[] { "RalnezoAdminPassword" } }
            };
        }

        #endregion cTors

        #region UnattendedUpdateTemplateController implementation

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            // get template
            base.SetConfiguration(xmlConfigurationPath, args);

            //setup updateTemplate configuration
            Configuration.EulaAccepted = true;
            // Expected args: product type, host, credential, installer path (optional), RALNEZO admin
            // password, then two uint delays. args[5] and args[6] must be boxed uint; a boxed int
            // throws InvalidCastException. A value above int.MaxValue wraps to a negative number,
            // e.g. 4294967295 becomes -1.
            Configuration.ProductType = args[0].ToString();

            // initial server
            if (Configuration.InitialServer == null)
            {
                // An existing InitialServer object is reused; its host and credential are
                // overwritten on every call.
                Configuration.InitialServer = new StorableConnectionData();
            }
            Configuration.InitialServer.Host = args[1].ToString();
            Configuration.InitialServer.Credential = (NetworkCredential)args[2];

            // A null or empty installer path keeps the value already configured.
            var installerPath = args[3]?.ToString();
            if (!string.IsNullOrEmpty(installerPath))
            {
                Configuration.InstallerPath = installerPath;
            }

            // ralnezo admin password
            Configuration.RalnezoAdminPassword = args[4].ToString();
            Configuration.WaitHostsDelay = (int)(uint)args[5];
            Configuration.WaitVirtualDisksDelay = (int)(uint)args[6];
        }

        /// <inheritdoc />
        public override async Task Deploy()
        {
            // These four steps run unconditionally in this order; a faulted one throws before the
            // next starts.
            StepHandling(await RunStepUnattended(ServerGroupStepKey, nameof(ServerGroupStepKey)));
            StepHandling(await RunStepUnattended(ValidationStepKey, nameof(ValidationStepKey)));
            StepHandling(await RunStepUnattended(GenerateStepKey, nameof(GenerateStepKey)));
            StepHandling(await RunStepUnattended(ExecutionStepKey, nameof(ExecutionStepKey)));

            // The EULA and additional-services steps run only when the template holds a step with
            // that exact key. When TryFindByNameKey returns null, the step is left out without
            // error.
            if (EngineController.Template.Steps.TryFindByNameKey(UpdateEulaStepKey) != null)
            {
                StepHandling(await RunStepUnattended(UpdateEulaStepKey, nameof(UpdateEulaStepKey)));
            }

            if (EngineController.Template.Steps.TryFindByNameKey(AdditionalServicesStepKey) != null)
            {
                StepHandling(await RunStepUnattended(AdditionalServicesStepKey, nameof(AdditionalServicesStepKey)));
            }

            StepHandling(await RunStepUnattended(UpdateDeferredExecutionStepKey, nameof(UpdateDeferredExecutionStepKey)));

            // Per-server steps run after deferred execution and before post-execution. Their keys
            // come from the server list rather than from fixed constants.
            await UpdateServers();

            StepHandling(await RunStepUnattended(PostExecutionStepKey, nameof(PostExecutionStepKey)));
        }

        #endregion UnattendedUpdateTemplateController implementation

        /// <summary>
        /// Updates servers
        /// </summary>
        /// <returns></returns>
        private async Task UpdateServers()
        {
            // Servers are updated one at a time in list order. A fault on one stops the loop, so
            // later servers are not updated. An empty list runs no server steps.
            foreach (var server in Configuration.Servers)
            {
                await UpdateServer(server);
            }
        }

        /// <summary>
        /// Runs update for the server
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        private async Task UpdateServer(StorableServerData server)
        {
            // A null entry in Servers throws ArgumentNullException, which stops the loop at that
            // entry.
            if (server == null) throw new ArgumentNullException(nameof(server));

            // Full qualification is required: inside this class, the simple name
            // UpdateTemplateController refers to this class, not to the class in the parent
            // namespace that provides GetServerStepKey.
            var serverStepKey = EvveVex.SmartDeployment.Extensions.Controllers.UpdateTemplateController.GetServerStepKey(server);

            // Every server step reports the same command name, UpdateServer, so only the
            // server-specific key in the event tells the servers apart.
            StepHandling(await RunStepUnattended(serverStepKey, nameof(UpdateServer)));
        }
    }
}
