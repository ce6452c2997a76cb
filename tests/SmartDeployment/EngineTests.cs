/*
 * Runs the deployment engine against test fixtures: a depot, test templates and controllers from
 * the Engines helper. EngineController wraps a WinEngine. Start loads the selection template, Next
 * starts the selected step without waiting, so the tests block on events, and Exit raises
 * OnEngineExited. Selecting a template replaces the selection template with the chosen one. A
 * TemplateController then validates and runs that template's steps by name, while the progress
 * controllers turn the same events into percentages. The static Log is checked line by line in a
 * temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using EvveVex.SmartDeployment.Extensions.Controllers;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    // Both classes point the static Log at their own file, so they run one after the other.
    [Collection("Log")]
    public class EngineTests
    {
        public EngineTests()
        {
            Engines.LogToTemp();
        }

        [Fact]
        public void EngineController_StartsOnce_RelaysEvents_RunsNext_ExitsWithin5s()
        {
            var engine = new EngineController(new WinEngine(new TestDepot()));
            var events = new List<string>();
            engine.TemplateLoaded += () => events.Add("loaded");
            engine.Start();
            Assert.True(engine.IsSelectionTemplate);
            Assert.Equal(new[] { "loaded" }, events);
            Assert.Equal("Select", engine.SelectedStep.NameKey);
            // A second Start on the same controller throws.
            Assert.Throws<Exception>(() => engine.Start());

            using (var done = new System.Threading.ManualResetEventSlim())
            {
                engine.StepStarting += s => events.Add("step " + s.Name);
                engine.ActionStarting += a => events.Add("action " + a.Name);
                // done is set last in the completion handler, so events holds the whole sequence
                // once Wait returns.
                engine.StepCompleted += (s, r, e) => { events.Add("completed " + r); done.Set(); };
                engine.Next(); // no TemplateId chosen: SelectTemplate throws, so the step fails
                Assert.True(done.Wait(5000));
            }
            // The order is fixed: loaded, then step start, then action start, then completion with
            // Failed.
            Assert.Equal(new[] { "loaded", "step Select", "action SelectTemplate", "completed Failed" }, events);
            Assert.False(engine.IsStepRunning);

            var exited = false;
            engine.Engine.OnEngineExited += () => exited = true;
            engine.Exit();
            // exited is read straight after Exit with no wait, so OnEngineExited must be raised
            // before Exit returns.
            Assert.True(exited);
            engine.Engine.Dispose();
        }

        [Fact]
        public void Engine_ExitRequestedDuringStep_CancelsRestOfStep_AndExits()
        {
            var engine = Engines.SelectTestTemplate();
            var template = (TestTemplate)engine.Template;
            var checking = new System.Threading.ManualResetEventSlim();
            var exited = new System.Threading.ManualResetEventSlim();
            var results = new List<ActionBlockRunResult>();
            // The gate is handed to the template before Next and released only after RequestExit,
            // so the exit request arrives while the step is still running.
            template.Gate = new System.Threading.ManualResetEventSlim();
            engine.ActionStarting += a => checking.Set();
            engine.StepCompleted += (s, r, e) => results.Add(r);
            engine.Engine.OnEngineExited += () => exited.Set();

            engine.Next();
            Assert.True(checking.Wait(5000));
            // RequestExit comes before Gate.Set: the first action then ends with Success, the
            // second is marked Cancelled, and the step is Aborted.
            engine.Engine.RequestExit();
            template.Gate.Set();

            Assert.True(exited.Wait(5000));
            // Assert.Single also checks that StepCompleted was raised exactly once.
            Assert.Equal(ActionBlockRunResult.Aborted, Assert.Single(results));
            var actions = template.StepActionMap.GetActions(engine.SelectedStep).Select(a => (OperationAction)a.Data);
            Assert.Equal(new[] { "Success", "Cancelled" }, actions.Select(a => a.Result.ToString()));
            engine.Engine.Dispose();
        }

        [Fact]
        public void SelectionTemplate_SelectTemplate_ReloadsChosenTemplate()
        {
            var engine = Engines.SelectTestTemplate();
            Assert.False(engine.IsSelectionTemplate);
            var template = Assert.IsType<TestTemplate>(engine.Template);
            // The chosen template's metadata Id is its type's full name, and the selected step
            // moves from Select to Prepare.
            Assert.Equal(typeof(TestTemplate).FullName, template.TemplateMetadata.Id);
            Assert.Equal("Standard", template.Configuration.ProductType);
            Assert.Equal("Prepare", engine.SelectedStep.NameKey);
            engine.Exit();
        }

        [Fact]
        public void SelectionTemplate_UnknownTemplateId_FailsValidation()
        {
            var engine = new EngineController(new WinEngine(new TestDepot()));
            engine.Start();
            // The nested initializer sets TemplateId on the existing Configuration object instead
            // of assigning a new one.
            var selection = new VimTemplateSelectionController(engine) { Configuration = { TemplateId = "nope" } };
            // Select runs through Task.Run and Wait, so its exception arrives wrapped in an
            // AggregateException; InnerException is the validation error.
            var error = Assert.Throws<AggregateException>(() => Task.Run(() => selection.Select()).Wait()).InnerException;
            Assert.Equal("Select one of the available templates.", error.Message);
            // After a failed selection, the selection template is still loaded.
            Assert.True(engine.IsSelectionTemplate);
            engine.Exit();
        }

        [Fact]
        public async Task TemplateController_ValidatesStepTags_RunsSteps_GathersResults()
        {
            var engine = Engines.SelectTestTemplate();
            var controller = new TestController(engine);
            var template = (TestTemplate)controller.Template;

            // Without Input, Prepare fails validation before any action runs, so Ran stays empty.
            var invalid = await Assert.ThrowsAsync<Exception>(() => controller.Run("Prepare"));
            Assert.Equal("Input is missing.", invalid.Message);
            Assert.Empty(template.Ran);

            controller.Configuration.Input = "x";
            // FailInstall makes Install fail. Run then ends faulted after Check, Copy and Install
            // have run, and the message joins the failure header with the failing action's caption
            // and error.
            controller.Configuration.FailInstall = true;
            var result = await controller.Run("Prepare", "Deploy");
            Assert.True(result.IsFaulted);
            Assert.Equal(new[] { "Check:x", "Copy", "Install" }, template.Ran);
            Assert.Equal(new[] { "Check input", "Copy files", "Install" }, result.Actions.Select(a => a.Caption));
            Assert.Equal("Step Execution Failure\nInstall: disk full.", StepRunResult.ConstructMessage(result));
            // After the failure, Deploy stays enabled for a retry and Prepare, already done, is
            // disabled; the template completes only once Deploy succeeds below.
            Assert.False(controller.TemplateCompleted);
            Assert.True(engine.IsStepEnabled(controller.Template.Steps["Deploy"]));
            Assert.False(engine.IsStepEnabled(controller.Template.Steps["Prepare"]));

            controller.Configuration.FailInstall = false;
            result = await controller.Run("Deploy");
            Assert.False(result.IsFaulted);
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public async Task ProgressControllers_ReportPercentagesFromEngineEvents()
        {
            var engine = Engines.SelectTestTemplate();
            var controller = new TestController(engine) { Configuration = { Input = "x" } };
            var progress = new List<double>();
            var progress2 = new List<double>();
            var tasks = new List<string>();
            new TemplateProgressController(controller).ProgressChanged += p => progress.Add(p);
            var second = new TemplateProgressController2(controller);
            second.ProgressChanged += p => progress2.Add(p);
            second.TaskChanged += t => tasks.Add(t);

            Assert.False((await controller.Run("Prepare", "Deploy")).IsFaulted);

            // Both controllers end at 100, but the second one reports 50 twice and names each task
            // as it starts.
            Assert.Equal(new[] { 0d, 25, 50, 100 }, progress);
            Assert.Equal(new[] { 0d, 25, 50, 50, 100 }, progress2);
            Assert.Equal(100, second.Progress);
            Assert.Equal(new[] { "Check input", "Copy files", "Install" }, tasks);
            engine.Exit();
        }

        [Fact]
        public async Task ProgressController2_FollowsTheBranchesOfAParallelStep()
        {
            // The argument 1 picks a test template other than the one the earlier tests use.
            var engine = Engines.SelectTestTemplate(1);
            var controller = new TestController(engine);
            var progress = new TemplateProgressController2(controller);

            Assert.False((await controller.Run("Execution", "Execution^Hosts")).IsFaulted);

            // Each branch becomes its own parallel task, listed in order, and every one of them
            // reaches 100 along with the overall progress.
            Assert.Equal(new[] { "Host one", "Host two" }, progress.ParallelTasks.Select(t => t.Name));
            Assert.All(progress.ParallelTasks, t => Assert.Equal(100, t.Progress));
            Assert.Equal(100, progress.Progress);
            Assert.Equal("Update hosts", progress.CurrentTaskName);
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public void Log_WritesLevelledLinesToTheLogFile()
        {
            // A new file and a unique mark keep this test's lines apart from anything else written
            // to the log.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            var mark = Guid.NewGuid().ToString("N");
            // The static settings are saved here and restored in finally, so later tests keep
            // their own log file and console setting.
            var (name, console) = (Log.LogFileName, Log.UseConsole);
            try
            {
                Log.LogFileName = file;
                Log.UseConsole = false;
                Log.LogInfo(mark + " started");
                Log.LogWarning(mark + " careful");
                Log.LogError(new InvalidOperationException(mark + " broken"));
                Log.Write(mark + " plain");
                // The file is read straight after writing, so Log is expected to write
                // synchronously.
                var lines = File.ReadAllLines(file).Where(l => l.Contains(mark)).ToArray();
                Assert.Equal(4, lines.Length);
                Assert.EndsWith($"[INFO] {mark} started", lines[0]);
                Assert.EndsWith($"[WARNING] {mark} careful", lines[1]);
                // LogError writes the exception's type name and message after the level tag.
                Assert.EndsWith($"[ERROR] System.InvalidOperationException: {mark} broken", lines[2]);
                // Write adds only a timestamp with milliseconds, and no level tag.
                Assert.Matches($@"^\d{{4}}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{{3}} {mark} plain$", lines[3]);
            }
            finally
            {
                (Log.LogFileName, Log.UseConsole) = (name, console);
                // File.Delete raises no error when the file does not exist.
                File.Delete(file);
            }
        }
    }
}
