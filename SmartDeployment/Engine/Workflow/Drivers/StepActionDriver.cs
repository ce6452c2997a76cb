/*
 * Runs one step on the engine's worker thread. It resets the step's operation actions, raises the
 * start events and hands the action branches to the engine's ActionDriver. It then applies a
 * Reload request and, on success, records the step in _done and selects the next step.
 * EngineBase.Next sets IsStepRunning before it queues Run, and Run clears the flag just before
 * OnStepCompleted, so handlers of that event can already start another step.
 */
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Engine.Workflow.Drivers
{
    /// <summary>
    /// Runs a step's actions and reports the step's progress.
    /// </summary>
    public class StepActionDriver
    {
        private readonly EngineBase _engine;
        /// <summary>
        /// Steps that have succeeded. Run only adds to this set, so a succeeded step stays
        /// disabled.
        /// </summary>
        private readonly HashSet<NTree<Step>> _done = new HashSet<NTree<Step>>();

        internal StepActionDriver(EngineBase engine)
        {
            _engine = engine;
        }

        public event StepStartedDelegate OnStepStarted;
        public event StepCompletedDelegate OnStepCompleted;
        public event StepsBlockStartedDelegate OnStepsBlockStarted;
        public event StepsBlockCompletedDelegate OnStepsBlockCompleted;
        public event StepInBlockStartedDelegate OnStepInBlockStarted;
        public event StepInBlockParallelStartedDelegate OnStepInBlockParallelStarted;
        public event StepCompletedDelegate OnStepInBlockCompleted;

        public bool IsStepRunning { get; internal set; }

        public StepActionMap StepActionMap => _engine.Template?.StepActionMap;

        /// <summary>
        /// Whether the step may still run, so its values may still be edited: not while a step
        /// runs, nor once it has succeeded.
        /// </summary>
        public bool IsStepEnabled(NTree<Step> step)
        {
            return !IsStepRunning && !_done.Contains(step);
        }

        /// <summary>
        /// Runs the step, then swaps templates if an action asked for a Reload, or selects the
        /// next step after a success.
        /// </summary>
        internal void Run(TemplateBase template, NTree<Step> step)
        {
            var e = new ActionResultArguments();
            var steps = new List<NTree<Step>> { step };
            var actions = template.StepActionMap.GetActions(step).ToList();
            // In parallel mode, each top-level action (one whose parent is not among the step's
            // actions) becomes one branch holding the operation actions of its subtree. Otherwise
            // all operation actions form a single branch in map order.
            var branches = step.Data.Parallel
                ? actions.Where(a => !actions.Contains(a.Parent)).Select(a => a.AllNodes.Where(n => n.Data is OperationAction).ToList()).ToList()
                : new List<List<NTree<Action>>> { actions.Where(a => a.Data is OperationAction).ToList() };
            // Clears the previous run's state, so a step run again after a failure starts from
            // Pending with no times or details.
            foreach (var action in actions.Select(a => a.Data).OfType<OperationAction>())
            {
                action.Status = OperationActionStatus.Pending;
                action.Result = OperationActionResult.None;
                action.Started = action.Completed = null;
                action.Details = null;
            }
            Log.LogInfo($"Step '{step.NameKey}' started.");
            template.OnStepStarting(step);
            OnStepStarted?.Invoke(step);
            OnStepsBlockStarted?.Invoke(steps);
            OnStepInBlockStarted?.Invoke(step, branches.SelectMany(b => b).ToList());
            if (step.Data.Parallel)
            {
                OnStepInBlockParallelStarted?.Invoke(step, branches);
            }
            var result = _engine.ActionDriver.Run(template, branches, e);
            // Reload is tried only after a success. If the reload fails, the step counts as
            // failed, so it is not marked done and no next step is selected.
            if (result == ActionBlockRunResult.Successful && e.Request == ActionResultRequest.Reload && !_engine.Reload())
            {
                result = ActionBlockRunResult.Failed;
            }
            OnStepInBlockCompleted?.Invoke(step, result, e);
            OnStepsBlockCompleted?.Invoke(steps, result, e);
            // Taken from the old template in depth-first order before any selection; the template
            // counts as completed when the succeeded step has no successor.
            var next = StepDriver.NextOf(step);
            if (result == ActionBlockRunResult.Successful)
            {
                _done.Add(step);
                template.Completed = next == null;
            }
            Log.LogInfo($"Step '{step.NameKey}' completed: {result}.");
            IsStepRunning = false;
            OnStepCompleted?.Invoke(step, result, e);
            // After a Reload, Load has already selected the first step of the new template, and
            // selecting a step of the old template would replace it.
            if (result == ActionBlockRunResult.Successful && e.Request != ActionResultRequest.Reload)
            {
                _engine.StepDriver.Select(next);
            }
        }
    }
}
