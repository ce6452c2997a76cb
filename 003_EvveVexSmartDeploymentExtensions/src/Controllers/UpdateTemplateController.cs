/*
 * Runs an update template one command at a time. Each command builds a list of step keys,
 * announces it with OnCommandStarting, runs it through RunStepSequence or RunStep, and ends with
 * OnCommandCompleted. Per-server steps use a key built from the server's host.
 * ConfigureAdditionalServices includes only the optional steps the loaded template contains and
 * raises request events for them before running. The CanEdit methods report whether a step is
 * still enabled, and the validation override rejects Generate when a local server is configured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Update;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// Drives an update through its commands: Connect, PrepareUpdate, ConfigureAdditionalServices, UpdateServer
    /// for each server, then PostUpdate. Child steps are addressed as "parent^child".
    /// </summary>
    public class UpdateTemplateController : TemplateController<UpdateTemplate, UpdateConfiguration>
    {
        /// <summary>
        /// Shared suffix: it is part of ExecutionStepName and of every per-server key from
        /// GetServerStepKey, so those keys fall under the execution step.
        /// </summary>
        private const string ExecutionPostfix = "0D6A7439-0BCC-4F08-8259-C4C2F5E46E77";

        private const string ServerGroupStepName = "ServerGroup";
        private const string GenerateStepName = "Generate";
        private const string ValidationStepName = "Validation";
        private const string EulaStepName = "Eula";
        private const string AdditionalServicesStepName = "AdditionalServices";
        private const string DeferredExecutionStepName = "DeferredExecution";
        private const string ExecutionStepName = "Execution_" + ExecutionPostfix;
        private const string PostExecutionStepName = "PostExecution";

        /// <summary>
        /// Keys for children of the execution step, built as ExecutionStepName, then "^", then the
        /// child name.
        /// </summary>
        private const string AdditionalServicesStepKey = ExecutionStepName + "^" + AdditionalServicesStepName;
        private const string EulaStepKey = ExecutionStepName + "^" + EulaStepName;
        private const string DeferredExecutionStepKey = ExecutionStepName + "^" + DeferredExecutionStepName;

        /// <summary>
        /// Tag names that the constructor registers in ValidationTags under the step that checks
        /// them.
        /// </summary>
        private const string InitialServerTag = "InitialServerHost";
        private const string UserTag = "InitialServerUserName";
        private const string InstallerPathTag = "InstallerPath";
        private const string EulaTextTag = "EulaText";
        private const string EulaAcceptanceTag = "Eula";

        private const string SkipRalnezoAdminConfigurationTag = "SkipRalnezoAdminConfiguration";
        private const string RalnezoAdminPasswordTag = "RalnezoAdminPassword";

        public event Action EulaAcceptanceRequested;
        public event Action RalnezoAdminPasswordRequested;
        public event Action UpdateCompleted;

        public UpdateTemplateController( EngineController engine )
            : base( engine )
        {
            // Top-level steps are keyed by plain name, child steps by their parent^child key.
            ValidationTags = new Dictionary<string, string[]>
            {
                { ServerGroupStepName, new[] { InitialServerTag, UserTag } },
                { ExecutionStepName, new[] { InstallerPathTag } },
                { EulaStepKey, new[] { EulaTextTag, EulaAcceptanceTag } },
                { AdditionalServicesStepKey, new[] { SkipRalnezoAdminConfigurationTag, RalnezoAdminPasswordTag } }
            };
        }

        public async Task<StepRunResult> Connect()
        {
            // The server-group step runs first, then Validation.
            var steps = new[] { ServerGroupStepName, ValidationStepName };

            OnCommandStarting( "Connect", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> PrepareUpdate()
        {
            // Generate precedes Execution; ValidateConfiguration below rejects Generate whenever
            // any configured server is local.
            var steps = new[] { GenerateStepName, ExecutionStepName };

            OnCommandStarting( "PrepareUpdate", steps.ToArray() );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> ConfigureAdditionalServices()
        {
            // TryFindByNameKey gives null for steps the loaded template lacks, so the EULA and
            // additional-services steps are optional while DeferredExecution is always added.
            var eula = EngineController.Template.Steps.TryFindByNameKey( EulaStepKey );
            var addServices = EngineController.Template.Steps.TryFindByNameKey( AdditionalServicesStepKey );

            var steps = new List<string>();

            if( eula != null )
            {
                steps.Add( EulaStepKey );
            }

            if( addServices != null )
            {
                steps.Add( AdditionalServicesStepKey );
            }

            steps.Add( DeferredExecutionStepKey );

            OnCommandStarting( "ConfigureAdditionalServices", steps.ToArray() );

            // Handlers run synchronously here, after the command is announced and before any step
            // runs, so anything they set is already in place.
            if( eula != null )
            {
                OnEulaAcceptanceRequested();
            }

            if( addServices != null )
            {
                OnRalnezoAdminPasswordRequested();
            }

            var result = await RunStepSequence( steps.ToArray() );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> UpdateServer( StorableServerData server )
        {
            // The null check comes first because GetServerStepKey reads server.Host.
            if( server == null ) throw new ArgumentNullException( nameof( server ) );

            var steps = new[] { GetServerStepKey( server ) };

            OnCommandStarting( "UpdateServer", steps );

            // Runs the single per-server step through RunStep rather than as a sequence.
            var results = await RunStep( steps[0] );

            OnCommandCompleted();

            return results;
        }

        public async Task<StepRunResult> PostUpdate()
        {
            var steps = new[] { PostExecutionStepName };

            OnCommandStarting( "PostUpdate", steps );

            var results = await RunStep( steps[0] );

            OnCommandCompleted();

            // UpdateCompleted is raised only when PostExecution did not fault, and only after
            // OnCommandCompleted.
            if( !results.IsFaulted )
            {
                OnUpdateCompleted();
            }

            return results;
        }

        /// <summary>
        /// Each CanEdit method reports whether the engine still enables the step that uses the
        /// matching value.
        /// </summary>
        public bool CanEditInitialServer()
        {
            return EngineController.IsStepEnabled( GetStep( ServerGroupStepName ) );
        }

        public bool CanEditUpdateOrder()
        {
            return EngineController.IsStepEnabled( GetStep( GenerateStepName ) );
        }

        public bool CanEditEulaAcceptance()
        {
            return EngineController.IsStepEnabled( GetStep( EulaStepKey ) );
        }

        public bool CanEditRalnezoAdminPassword()
        {
            return EngineController.IsStepEnabled( GetStep( AdditionalServicesStepKey ) );
        }

        public bool IsServerRebooted( StorableServerData server )
        {
            // Uses the same key as UpdateServer, so the check concerns that server's own step and
            // its action map.
            var updateStep = GetStep( GetServerStepKey( server ) );

            // Locate the reboot action by name.
            var lastAction = EngineController.Engine.StepActionDriver.StepActionMap.GetActions( updateStep )
                .FirstOrDefault( a => a.Name.Equals( "Reboot" ) )?.Data as EvveVex.SmartDeployment.Engine.Model.OperationAction;

            // Return true if the reboot action exists and finished with success.
            return lastAction != null &&
                   lastAction.Status == EvveVex.SmartDeployment.Engine.Model.OperationActionStatus.Onward &&
                   lastAction.Result == EvveVex.SmartDeployment.Engine.Model.OperationActionResult.Success;
        }

        protected override void ValidateConfiguration( EvveVex.SmartDeployment.Engine.Common.Collections.NTree<EvveVex.SmartDeployment.Engine.Model.Step> step )
        {
            // Only the Generate step gets the extra check. It throws with the caption of the first
            // local server found, and otherwise falls through to the base checks.
            if( GenerateStepName.Equals( step.NameKey ) )
            {
                var localServer = Configuration.Servers.FirstOrDefault( s => s.IsLocal );
                if( localServer != null )
                {
                    throw new Exception( string.Format( Properties.Resources.LocalUpdateNotSupported, localServer.Caption ) );
                }
            }

            base.ValidateConfiguration( step );
        }

        protected virtual void OnEulaAcceptanceRequested()
        {
            // With no subscribers, the null-conditional call does nothing.
            EulaAcceptanceRequested?.Invoke();
        }

        protected virtual void OnRalnezoAdminPasswordRequested()
        {
            RalnezoAdminPasswordRequested?.Invoke();
        }

        protected virtual void OnUpdateCompleted()
        {
            UpdateCompleted?.Invoke();
        }

        internal static string GetServerStepKey( StorableServerData server )
        {
            // The host and the shared suffix are joined by a NUL character. For example, host
            // "srv1" gives ExecutionStepName + "^srv1" + NUL + ExecutionPostfix.
            var placeholder = $"{server.Host}{'\0'}{ExecutionPostfix}";
            return $"{ExecutionStepName}^{placeholder}";
        }
    }
}
