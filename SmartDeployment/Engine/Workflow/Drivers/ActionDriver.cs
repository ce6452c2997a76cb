/*
 * Runs a block of operation actions split into branches: a single branch runs on the calling
 * thread, and several run as long-running tasks that the caller blocks on. In a branch the actions
 * run in order, each calling the method its template registered under the action's name, and the
 * first unsuccessful one ends the branch. Events report the block and each action as they start
 * and finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Engine.Workflow.Drivers
{
    /// <summary>
    /// Runs blocks of operation actions by calling the methods their template registered.
    /// </summary>
    public class ActionDriver
    {
        /// <summary>
        /// Its ExitRequested flag is read before each action to cancel what is left of the branch.
        /// </summary>
        private readonly EngineBase _engine;

        internal ActionDriver(EngineBase engine)
        {
            _engine = engine;
        }

        public event ActionBlockStartedDelegate OnActionBlockStarted;
        public event ActionBlockCompletedDelegate OnActionBlockCompleted;
        public event ActionStartedDelegate OnActionStarted;
        public event ActionCompletedDelegate OnActionCompleted;

        /// <summary>
        /// Runs the branches side by side, each in order until one of its actions fails. Each branch
        /// has a thread of its own: its actions wait for long on remote machines and services, whose
        /// replies a starved thread pool would never hand back.
        /// </summary>
        internal ActionBlockRunResult Run(TemplateBase template, List<List<NTree<Action>>> branches, ActionResultArguments e)
        {
            var all = branches.SelectMany(b => b).ToList();
            OnActionBlockStarted?.Invoke(all);
            // Branches share e, so a Request set in one is seen after all of them end; with no
            // branches the block comes out Successful.
            var results = branches.Count == 1
                ? new[] { RunBranch(template, branches[0], e) }
                : Task.WhenAll(branches.Select(b => Task.Factory.StartNew(() => RunBranch(template, b, e), TaskCreationOptions.LongRunning))).Result;
            // Aborted outranks Failed, which outranks Successful: branches ending Failed and
            // Aborted give Aborted.
            var result = results.Contains(ActionBlockRunResult.Aborted) ? ActionBlockRunResult.Aborted
                : results.Contains(ActionBlockRunResult.Failed) ? ActionBlockRunResult.Failed
                : ActionBlockRunResult.Successful;
            OnActionBlockCompleted?.Invoke(result, e);
            return result;
        }

        private ActionBlockRunResult RunBranch(TemplateBase template, List<NTree<Action>> branch, ActionResultArguments e)
        {
            for (var i = 0; i < branch.Count; i++)
            {
                var node = branch[i];
                if (_engine.ExitRequested)
                {
                    return Cancel(branch, i);
                }
                var action = (OperationAction)node.Data;
                var aborting = false;
                action.Status = OperationActionStatus.Running;
                action.Started = DateTime.Now;
                OnActionStarted?.Invoke(node);
                try
                {
                    // A missing method throws inside the try, so it fails only this action.
                    var method = template.GetMethod(action.Name) ?? throw new InvalidOperationException($"No method '{action.Name}' is set.");
                    action.Result = method(action, e);
                }
                catch (Exception exception)
                {
                    Log.LogError(exception);
                    // Only an AbortingException cancels the branch's remaining actions; any other
                    // exception leaves the action Failed, which the check below turns into a
                    // failed branch.
                    aborting = exception is AbortingException;
                    action.Result = OperationActionResult.Failed;
                    action.Details = exception.Message;
                }
                action.Completed = DateTime.Now;
                // A method may set its own status, such as Onward; only one still Running becomes
                // Completed.
                if (action.Status == OperationActionStatus.Running)
                {
                    action.Status = OperationActionStatus.Completed;
                }
                OnActionCompleted?.Invoke(node, action.Result);
                if (aborting)
                {
                    // Cancelling from i + 1 keeps this action's Failed result, while an exit
                    // request cancels from i.
                    return Cancel(branch, i + 1);
                }
                if (!action.IsSuccessful)
                {
                    return ActionBlockRunResult.Failed;
                }
            }
            return ActionBlockRunResult.Successful;
        }

        /// <summary>
        /// Marks the actions of the branch from index on as cancelled.
        /// </summary>
        private static ActionBlockRunResult Cancel(List<NTree<Action>> branch, int index)
        {
            // Only Result changes; status and times stay as they were, and no completed event
            // fires for these actions.
            foreach (var node in branch.Skip(index))
            {
                ((OperationAction)node.Data).Result = OperationActionResult.Cancelled;
            }
            return ActionBlockRunResult.Aborted;
        }
    }
}
