/*
 * Tracks one list of actions that run in parallel within a step and summarizes it for display.
 * Progress is the share of successful operation actions scaled to 0–100, and
 * LastRunningOrFirstFailedAction picks the action to show. TemplateProgressController2 fills
 * _actions when a parallel step starts.
 */
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class TemplateProgressControllerParallelTask
    {
        public const double ProgressMax = 100D;

        internal List<NTree<Action>> _actions;

        public string Name { get; set; }

        public OperationAction LastRunningOrFirstFailedAction
        {
            get
            {
                // Order of preference: a running action, else a failed action, else the first
                // action in the latest-started ordering.
                if (_actions == null || OperationActions.Count() == 0) { return null; }
                var latestFirst =
                    OperationActions.
                    OrderByDescending(action => action.Completed).
                    OrderByDescending(action => action.Started);
                var running = latestFirst.FirstOrDefault(action => action.Status == OperationActionStatus.Running);
                if (running != null) { return running; }
                var failed =
                    OperationActions.
                    OrderBy(action => action.Started).
                    OrderBy(action => action.Completed).
                    FirstOrDefault(action => action.Result == OperationActionResult.Failure);
                if (failed != null) { return failed; }
                var latest = latestFirst.First();
                if (OperationActions.All(action => action.Status == OperationActionStatus.Completed))
                {
                    // When every action has completed, the Title of the chosen action is changed
                    // to Finished; this changes the action object itself, so the new title stays
                    // on it.
                    latest.Title = "Finished";
                }
                return latest;
            }
        }

        public double Progress
        {
            get
            {
                if (_actions == null || OperationActions.Count() == 0) { return 0; }
                // Example: 2 of 8 operation actions successful give 2 * 100 / 8 = 25; an unset
                // list, or one with no operation actions, gives 0.
                return OperationActions.Count(action => action.IsSuccessful) * ProgressMax / OperationActions.Count();
            }
        }

        IEnumerable<OperationAction> OperationActions 
        {
            get
            {
                if (_actions == null) { return null; }
                return _actions.
                    Select(action => action.Data).
                    OfType<OperationAction>();
            }
        }
    }
}
