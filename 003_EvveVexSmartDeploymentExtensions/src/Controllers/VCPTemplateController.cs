/*
 * Controls a VCP install template through three commands: Connect, PreInstall and Install. Connect
 * includes only the EULA and storage-array steps that the loaded template contains, and raises
 * EulaAcceptanceRequested before they run. PreInstall runs the installer step, and Install runs
 * the deferred execution step, raising InstallCompleted when that run does not fault. Every
 * command is wrapped in OnCommandStarting and OnCommandCompleted. ValidationTags lists the tags
 * checked for each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class VCPTemplateController : TemplateController<VCPTemplate, VCPConfiguration>
    {
        /// <summary>
        /// Step keys are plain top-level names; the protected ones are visible to subclasses.
        /// </summary>
        private const string EulaStepKey = "Eula";
        protected const string StorageArrayStepKey = "StorageArray";
        protected const string InstallerStepKey = "Installer";
        protected const string DeferredExecutionStepKey = "DeferredExecution";

        private const string EulaTextTag = "EulaText";
        private const string EulaAcceptanceTag = "Eula";
        private const string NodeHostTag = "NodeHost";
        private const string NodeUserNameTag = "NodeUserName";

        public event Action EulaAcceptanceRequested;
        public event Action InstallCompleted;

        public VCPTemplateController( EngineController engine )
            : base( engine )
        {
            // The installer step is validated against a single InstallerPath tag.
            ValidationTags = new Dictionary<string, string[]>()
            {
                { EulaStepKey, new[] { EulaTextTag, EulaAcceptanceTag } },
                { StorageArrayStepKey, new[] { NodeHostTag, NodeUserNameTag } },
                { InstallerStepKey, new[] { "InstallerPath" } }
            };
        }

        public async Task<StepRunResult> Connect()
        {
            // Either step may be absent from the template; if both are missing, an empty array is
            // passed to RunStepSequence.
            var eula = EngineController.Template.Steps.TryFindByNameKey( EulaStepKey );
            var storageArray = EngineController.Template.Steps.TryFindByNameKey( StorageArrayStepKey );

            var steps = new List<string>();

            if( eula != null )
            {
                steps.Add( EulaStepKey );
            }

            if( storageArray != null )
            {
                steps.Add( StorageArrayStepKey );
            }

            OnCommandStarting( "Connect", steps.ToArray() );

            // Fires synchronously before the sequence starts, so handlers can record acceptance
            // before the EULA step runs.
            if( eula != null )
            {
                OnEulaAcceptanceRequested();
            }

            var result = await RunStepSequence( steps.ToArray() );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> PreInstall()
        {
            var steps = new string[] { InstallerStepKey };

            OnCommandStarting( "PreInstall", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> Install()
        {
            var steps = new string[] { DeferredExecutionStepKey };

            OnCommandStarting( "Install", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            // InstallCompleted follows only a non-faulted run, after OnCommandCompleted.
            if( !result.IsFaulted )
            {
                OnInstallCompleted();
            }

            return result;
        }

        /// <summary>
        /// True while the engine still enables the EULA step.
        /// </summary>
        public bool CanEditEulaAcceptance()
        {
            return EngineController.IsStepEnabled( GetStep( EulaStepKey ) );
        }

        protected virtual void OnEulaAcceptanceRequested()
        {
            EulaAcceptanceRequested?.Invoke();
        }

        protected virtual void OnInstallCompleted()
        {
            InstallCompleted?.Invoke();
        }
    }
}
