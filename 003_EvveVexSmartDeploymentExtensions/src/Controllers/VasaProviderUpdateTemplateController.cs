/*
 * Controls a VASA provider update template with three commands: Connect, PreUpdate and Update.
 * Connect always runs the vCenter step and then the storage-provider step, without checking
 * whether the template has them. PreUpdate runs the installer step, and Update runs the deferred
 * execution step, raising UpdateCompleted only when it does not fault. Each command sits between
 * OnCommandStarting and OnCommandCompleted.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.VasaProvider;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class VasaProviderUpdateTemplateController : TemplateController<VasaProviderUpdateTemplate, VasaProviderUpdateConfiguration>
    {
        /// <summary>
        /// Top-level step keys, reused as keys in ValidationTags.
        /// </summary>
        protected const string VCenterStepKey = "vCenter";
        protected const string StorageProviderStepKey = "StorageProvider";
        protected const string InstallerStepKey = "Installer";
        protected const string DeferredExecutionStepKey = "DeferredExecution";

        private const string VimHostTag = "VimHost";
        private const string VimUserNameTag = "VimUserName";
        private const string NodeHostTag = "NodeHost";
        private const string NodeUserNameTag = "NodeUserName";

        public event Action UpdateCompleted;

        public VasaProviderUpdateTemplateController( EngineController engine )
            : base( engine )
        {
            // The Installer step needs both an installer path and a RalnezoVasaPassword tag to
            // validate.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { VCenterStepKey, new[] { VimHostTag, VimUserNameTag } },
                { StorageProviderStepKey, new[] { NodeHostTag, NodeUserNameTag } },
                { InstallerStepKey, new[] { "InstallerPath", "RalnezoVasaPassword" } }
            };
        }

        public async Task<StepRunResult> Connect()
        {
            // Both steps are always included, with vCenter first.
            var steps = new string[] { VCenterStepKey, StorageProviderStepKey };

            OnCommandStarting( "Connect", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> PreUpdate()
        {
            var steps = new string[] { InstallerStepKey };

            OnCommandStarting( "PreUpdate", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> Update()
        {
            var steps = new string[] { DeferredExecutionStepKey };

            OnCommandStarting( "Update", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            // UpdateCompleted follows only a non-faulted run, after OnCommandCompleted.
            if( !result.IsFaulted )
            {
                OnUpdateCompleted();
            }

            return result;
        }

        protected virtual void OnUpdateCompleted()
        {
            UpdateCompleted?.Invoke();
        }
    }
}
