using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Config;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// Configuration of the test template: Input must be set before Prepare; Install fails when
    /// FailInstall is set.
    /// </summary>
    public class TestConfiguration : ConfigurationBase, IWithValidation, IProductSpecificConfiguration
    {
        public string Input { get; set; }
        public bool FailInstall { get; set; }
        public string ProductType { get; set; }

        public IEnumerable<ValidationResult> Validate()
        {
            if (string.IsNullOrEmpty(Input)) yield return new ValidationResult("Input", "Input is missing.");
        }
    }

    /// <summary>
    /// Two steps (TestTemplate.layout): Prepare with Check and Copy, Deploy with Install.
    /// </summary>
    public class TestTemplate : MetaConfigurationTemplate<TestConfiguration>
    {
        public readonly List<string> Ran = new List<string>();

        /// <summary>
        /// When set, Check waits for it.
        /// </summary>
        public System.Threading.ManualResetEventSlim Gate;

        public override void SetMethods()
        {
            SetMethod("Check", (parent, e) => { Gate?.Wait(); Ran.Add("Check:" + Configuration.Input); return OperationActionResult.Success; });
            SetMethod("Copy", (parent, e) => { Ran.Add("Copy"); return OperationActionResult.Success; });
            SetMethod("Install", (parent, e) =>
            {
                Ran.Add("Install");
                if (!Configuration.FailInstall) return OperationActionResult.Success;
                parent.Details = "disk full";
                return OperationActionResult.Failed;
            });
        }
    }

    /// <summary>
    /// One parallel step (ParallelTemplate.layout) whose two branches copy and run.
    /// </summary>
    public class ParallelTemplate : MetaConfigurationTemplate<TestConfiguration>
    {
        public override void SetMethods()
        {
            SetMethod("Copy", (parent, e) => OperationActionResult.Success);
            SetMethod("Run", (parent, e) => OperationActionResult.Success);
        }
    }

    public class TestDepot : TemplateDepot
    {
        private readonly TemplateMetadata[] _templates =
        {
            new TemplateMetadata { Type = typeof(TestTemplate), Title = "Test" },
            new TemplateMetadata { Type = typeof(ParallelTemplate), Title = "Parallel" }
        };

        public override TemplateMetadata[] Templates => _templates;

        public override TemplateMetadata SelectionTemplate => new TemplateMetadata { Type = typeof(VimSelectionTemplate) };

        public override void ResetAvailability()
        {
            foreach (var t in _templates) t.Enabled = true;
        }
    }

    public class TestController : TemplateController<MetaConfigurationTemplate<TestConfiguration>, TestConfiguration>
    {
        public TestController(EngineController engine) : base(engine)
        {
            ValidationTags = new Dictionary<string, string[]> { { "Prepare", new[] { "Input" } } };
        }

        public async Task<StepRunResult> Run(params string[] keys)
        {
            OnCommandStarting("Run", keys);
            var result = await RunStepSequence(keys);
            OnCommandCompleted();
            return result;
        }
    }

    internal static class Engines
    {
        /// <summary>
        /// Keeps the log these tests cause in the temp folder.
        /// </summary>
        public static void LogToTemp()
        {
            EvveVex.SmartDeployment.Engine.Common.Log.LogFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EvveVex.SmartDeployment.Tests.log");
        }

        /// <summary>
        /// A started engine switched from the selection template to the test template, as 007 does.
        /// </summary>
        public static EngineController SelectTestTemplate(int index = 0)
        {
            return Select(new TestDepot(), index);
        }

        /// <summary>
        /// A started engine switched to the depot's template at the index, as 007's scenarios do.
        /// </summary>
        public static EngineController Select(TemplateDepot depot, int index)
        {
            var engine = new EngineController(new WinEngine(depot));
            engine.Start();
            var selection = new VimTemplateSelectionController(engine);
            selection.Configuration.TemplateId = depot.Templates[index].Id;
            var result = Task.Run(() => selection.Select()).Result;
            if (result.IsFaulted) throw new System.Exception("Failed to select template.");
            return engine;
        }
    }
}
