/*
 * Defines controllers for Tin deployment templates and for Tin template selection. Each public
 * command puts one named engine step in an array, or two steps for discovery. It announces the
 * command with OnCommandStarting, awaits the inherited RunStepSequence, calls OnCommandCompleted
 * and returns the StepRunResult. The abstract base fixes the step names and registers a validation
 * tag for Deploy. The Hyper-V and ESX subclasses bind concrete template and configuration types,
 * and the ESX one adds tags for QueryData. The selection controller gives its configuration a
 * default ProductType.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates;
using EvveVex.SmartDeployment.Templates.Tin;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// The constraints require the configuration to be a TinDeploymentConfiguration of itself and
    /// to have a parameterless constructor.
    /// </summary>
    public abstract class TinDeploymentTemplateController<TTemplate, TConfiguration> : TemplateController<TTemplate, TConfiguration>, ITinDeploymentTemplateController
        where TTemplate: TinDeploymentTemplate<TConfiguration>
        where TConfiguration : TinDeploymentConfiguration<TConfiguration>, new()
    {
        /// <summary>
        /// Name keys used to look up engine steps; subclasses also use them as keys in
        /// ValidationTags.
        /// </summary>
        protected const string ValidateEnvironmentStepName = "ValidateEnvironment";
        protected const string PrepareEnvironmentStepName = "PrepareEnvironment";
        protected const string QueryDataStepName = "QueryData";
        protected const string DeployStepName = "Deploy";

        protected TinDeploymentTemplateController( EngineController engine )
            : base( engine )
        {
            // This assigns a new dictionary, so a subclass must add entries after the base
            // constructor, as the ESX controller does with Add; assigning its own dictionary would
            // drop the Deploy entry.
            ValidationTags = new Dictionary<string, string[]>
            {
                { DeployStepName, new[] { "SelectedInventoryItem" } }
            };
        }

        /// <summary>
        /// Editing is allowed only while the engine still permits the Deploy step.
        /// </summary>
        public bool CanEditConfiguration()
        {
            // The Deploy step is looked up on every call, so the answer follows the engine's
            // current state.
            return EngineController.IsStepEnabled( GetStep( DeployStepName ) );
        }

        public async Task<StepRunResult> ValidateEnvironment()
        {
            var steps = new[] { ValidateEnvironmentStepName };

            // OnCommandCompleted runs only after the await returns normally; there is no
            // try/finally, so if RunStepSequence throws, it is not called.
            OnCommandStarting( ValidateEnvironmentStepName, steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> PrepareEnvironment()
        {
            var steps = new[] { PrepareEnvironmentStepName };

            OnCommandStarting( PrepareEnvironmentStepName, steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> QueryData()
        {
            var steps = new[] { QueryDataStepName };

            OnCommandStarting( QueryDataStepName, steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        public async Task<StepRunResult> Deploy()
        {
            var steps = new[] { DeployStepName };

            OnCommandStarting( DeployStepName, steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }

        /// <summary>
        /// Explicit interface members expose the typed configuration and the controller itself only
        /// through ITinDeploymentTemplateController.
        /// </summary>
        ITinDeploymentConfiguration ITinDeploymentTemplateController.Configuration => Configuration;

        TemplateController ITinDeploymentTemplateController.Me => this;
    }

    public class TinHypervDeploymentTemplateController : TinDeploymentTemplateController<TinHypervDeploymentTemplate, TinHypervDeploymentConfiguration>
    {
        public TinHypervDeploymentTemplateController( EngineController engineController )
            : base( engineController )
        {
        }
    }

    public class TinEsxDeploymentTemplateController : TinDeploymentTemplateController<TinEsxDeploymentTemplate, TinEsxDeploymentConfiguration>
    {
        public TinEsxDeploymentTemplateController( EngineController engineController )
            : base( engineController )
        {
            // Adds to the dictionary created by the base constructor, so QueryData gains host and
            // user-name tags while Deploy keeps its tag.
            ValidationTags.Add( QueryDataStepName, new[] { "EsxConnectionHost", "EsxConnectionUserName" } );
        }
    }

    public class TinTemplateSelectionController : SimpleTemplateSelectionController<TinSelectionTemplate, TinSelectionConfiguration>, ITinTemplateSelectionController
    {
        /// <summary>
        /// Declared here as well because this class does not derive from the Tin deployment base
        /// that defines the same name.
        /// </summary>
        private const string QueryDataStepName = "QueryData";
        private const string DiscoverStepName = "Discover";

        public TinTemplateSelectionController( EngineController engine )
            : base( engine )
        {
            // The base constructor has already run, so Configuration can be set here; every new
            // instance starts with ProductType "Standard".
            Configuration.ProductType = "Standard";
        }

        public async Task<StepRunResult> DiscoverOptions()
        {
            // QueryData runs before Discover, in one sequence under the single command name
            // DiscoverOptions.
            var steps = new[] { QueryDataStepName, DiscoverStepName };

            OnCommandStarting( "DiscoverOptions", steps );

            var result = await RunStepSequence( steps );

            OnCommandCompleted();

            return result;
        }
    }
}
