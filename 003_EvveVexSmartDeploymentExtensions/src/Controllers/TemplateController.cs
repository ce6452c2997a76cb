/*
 * Base for controllers that run steps of the engine's current template and wait for them to
 * finish. RunStep first validates the configuration fields tagged for the step and selects the
 * step. It then hooks engine events, calls Next, and awaits a background wait that ends when the
 * step completes and, unless it faulted, when the next step is selected. RunStepSequence chains
 * these runs. Subclasses fill ValidationTags and wrap their commands in OnCommandStarting and
 * OnCommandCompleted, whose events the progress controllers listen to. Selecting or running a step
 * throws while the engine reports a step in progress.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public abstract class TemplateController
    {
        /// <summary>
        /// Maps a step's NameKey to the configuration field names whose validation errors block
        /// that step; when it is null, no validation is done.
        /// </summary>
        protected IDictionary<string, string[]> ValidationTags;

        public event CommandStartingEventHandler CommandStarting;
        public event CommandCompletedEventHandler CommandCompleted;

        public EngineController EngineController { get; private set; }

        protected TemplateController(EngineController engineController)
        {
            if (engineController == null) { throw new ArgumentNullException("engineController"); }
            // Checked here so that derived constructors and every member can dereference
            // EngineController.Template.
            if (engineController.Template == null) { throw new Exception("Invalid engine state. Current template must be set."); }
            EngineController = engineController;
        }

        public bool TemplateCompleted
        {
            get
            {
                return EngineController.Template.Completed;
            }
        }

        protected virtual NTree<Step> GetStep(string stepNameKey)
        {
            return EngineController.Template.Steps[stepNameKey];
        }

        protected virtual void SelectStep(string stepNameKey)
        {
            SelectStep(GetStep(stepNameKey));
        }

        protected virtual void SelectStep(NTree<Step> step)
        {
            if (EngineController.IsStepRunning)
            {
                throw new Exception("STEP_IN_PROGRESS");
            }

            // Skips TrySelectStep when the step is already selected; a failed selection surfaces
            // as an exception rather than as a false result.
            if (EngineController.SelectedStep != step && !EngineController.TrySelectStep(step))
            {
                throw new Exception("FAILED_TO_SELECT_STEP");
            }
        }

        protected virtual async Task<StepRunResult> RunStep(string stepNameKey)
        {
            return await RunStep(GetStep(stepNameKey));
        }

        protected virtual async Task<StepRunResult> RunStep(NTree<Step> step)
        {
            if (EngineController.IsStepRunning)
            {
                throw new Exception("STEP_IN_PROGRESS");
            }

            // Validation runs before selection, so a blocking configuration error leaves the
            // engine's selection untouched.
            ValidateConfiguration(step);

            SelectStep(step);

            var runResult = new StepRunResult();
            var actionsResults = new List<NTree<Action>>();
            var completedEvent = new ManualResetEvent(false);
            var changedEvent = new ManualResetEvent(false);
            // The handlers close over local state: on completion the engine's result is stored,
            // and of the collected actions only the OperationAction data is kept.
            StepCompletedEventHandler setCompletedEvent = (s, result, e) =>
            {
                runResult.RunResult = result;
                runResult.Actions = actionsResults.Select(a => a.Data).OfType<OperationAction>().ToArray();
                completedEvent.Set();
            };
            StepChangedEventHandler setChangedEvent = (s) => changedEvent.Set();
            ActionCompletedEventHandler collectActionResult = (action, result) => actionsResults.Add(action);
            try
            {
                // Handlers are attached before Next is called so that events raised by this run
                // are not missed; the finally block detaches them and disposes both wait events.
                EngineController.StepCompleted += setCompletedEvent;
                EngineController.SelectedStepChanged += setChangedEvent;
                EngineController.ActionCompleted += collectActionResult;
                // The wait runs on a pool thread so that the blocking WaitAll calls do not hold
                // the caller. After a successful step it also waits for the engine to select the
                // following step, so the method returns only once the selection has moved on.
                var wait = Task.Run(
                    () =>
                    {
                        // NOTE: Wait for the step to complete
                        WaitHandle.WaitAll(new WaitHandle[] { completedEvent });
                        if (!runResult.IsFaulted)
                        {
                            // NOTE: Wait for the next step to be selected
                            WaitHandle.WaitAll(new WaitHandle[] { changedEvent });
                        }
                        return runResult;
                    });
                // Next starts the selected step; the awaited task then yields the result that the
                // completion handler filled in.
                EngineController.Next();
                return await wait;
            }
            finally
            {
                EngineController.StepCompleted -= setCompletedEvent;
                EngineController.SelectedStepChanged -= setChangedEvent;
                EngineController.ActionCompleted -= collectActionResult;
                completedEvent.Dispose();
                changedEvent.Dispose();
            }
        }

        /// <summary>
        /// Runs the keys in order, keeping the last step's RunResult and concatenating every step's
        /// actions. The first faulted step stops the sequence, and its result is returned with the
        /// actions gathered so far: for keys A, B, C where B faults, C never runs.
        /// </summary>
        protected virtual async Task<StepRunResult> RunStepSequence(string[] keys)
        {
            var result = new StepRunResult();
            foreach (var key in keys)
            {
                var stepResult = await RunStep(key);
                result.RunResult = stepResult.RunResult;
                result.Actions = result.Actions.Concat(stepResult.Actions).ToArray();
                if (result.IsFaulted)
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Only configurations that implement IWithValidation are checked. For a step tagged with
        /// TemplateId, the first Error-severity result whose Name matches TemplateId, ignoring
        /// case, is logged and thrown; warnings and errors on untagged fields pass.
        /// </summary>
        protected virtual void ValidateConfiguration(NTree<Step> step)
        {
            var template = EngineController.Template.Configuration as IWithValidation;
            if (template != null && ValidationTags != null)
            {
                string[] fields;
                if (ValidationTags.TryGetValue(step.NameKey, out fields))
                {
                    foreach (var error in template.Validate().
                        Where(r => r.Severity == ValidationResult.IssueSeverity.Error))
                    {
                        if (fields.Contains(error.Name, StringComparer.OrdinalIgnoreCase))
                        {
                            Log.Write(error.Message);
                            throw new Exception(error.Message);
                        }
                    }

                }
            }
        }

        protected virtual void OnCommandStarting(string name, string[] keys)
        {
            CommandStarting?.Invoke(name, keys);
        }

        protected virtual void OnCommandCompleted()
        {
            CommandCompleted?.Invoke();
        }
    }
}
