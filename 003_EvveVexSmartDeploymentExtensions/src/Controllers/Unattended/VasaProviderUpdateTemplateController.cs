/*
 * Updates a VASA provider unattended. It reuses the base class's argument handling but runs its
 * own step order: vCenter, storage provider, installer, then deferred execution. It runs no EULA
 * or storage array step.
 */
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Vasa Update Template Controller
    /// </summary>
    public class VasaProviderUpdateTemplateController : VasaProviderBaseTemplateController<VasaProviderUpdateTemplate, VasaProviderUpdateConfiguration>
    {
        #region consts

        /// <summary>
        /// The constructor registers this step with the same node host and user name tags that the
        /// base class uses for the storage array step.
        /// </summary>
        private const string StorageProviderStepKey = "StorageProvider";

        #endregion consts

        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engineController"></param>
        public VasaProviderUpdateTemplateController(EngineController engineController) : base(engineController)
        {
            ((ICollection<KeyValuePair<string, string[]>>)ValidationTags).Add(new KeyValuePair<string, string[]>(InstallerStepKey, new[] { "InstallerPath", "RalnezoVasaPassword" }));
            ((ICollection<KeyValuePair<string, string[]>>)ValidationTags).Add(new KeyValuePair<string, string[]>(StorageProviderStepKey, new[] { NodeHostTag, NodeUserNameTag }));
        }

        #endregion cTors

        /// <inheritdoc />
        public override async Task Deploy()
        {
            // vCenter runs first here. StepHandling still throws on the first faulted step, which
            // stops the rest.
            StepHandling(await RunStepUnattended(VCenterStepKey, nameof(VCenterStepKey)));
            StepHandling(await RunStepUnattended(StorageProviderStepKey, nameof(StorageProviderStepKey)));
            StepHandling(await RunStepUnattended(InstallerStepKey, nameof(InstallerStepKey)));
            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }
    }
}
