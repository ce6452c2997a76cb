/*
 * Declares how a block of actions or steps ends, and the delegate types for events that report
 * steps, step blocks and action blocks starting and completing.
 */
using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Engine.Workflow.Drivers
{
    /// <summary>
    /// How a block of actions or steps ended. Successful is the default, so an empty block succeeds.
    /// </summary>
    public enum ActionBlockRunResult
    {
        Successful,
        Failed,
        /// <summary>
        /// The action driver ranks Aborted over Failed over Successful when it combines branch
        /// results.
        /// </summary>
        Aborted
    }

    public delegate void SelectedStepChangedDelegate(NTree<Step> previousStep);

    public delegate void StepStartedDelegate(NTree<Step> step);

    /// <summary>
    /// The handler also gets the run's shared arguments, so it can read a Request such as Reload
    /// set by an action.
    /// </summary>
    public delegate void StepCompletedDelegate(NTree<Step> step, ActionBlockRunResult result, ActionResultArguments e);

    public delegate void StepsBlockStartedDelegate(List<NTree<Step>> steps);

    public delegate void StepsBlockCompletedDelegate(List<NTree<Step>> steps, ActionBlockRunResult result, ActionResultArguments e);

    public delegate void StepInBlockStartedDelegate(NTree<Step> step, List<NTree<Action>> actions);

    /// <summary>
    /// One action list per branch, the shape the action driver runs side by side.
    /// </summary>
    public delegate void StepInBlockParallelStartedDelegate(NTree<Step> step, List<List<NTree<Action>>> actionLists);

    public delegate void ActionBlockStartedDelegate(List<NTree<Action>> actions);

    public delegate void ActionBlockCompletedDelegate(ActionBlockRunResult result, ActionResultArguments e);

    public delegate void ActionStartedDelegate(NTree<Action> action);

    public delegate void ActionCompletedDelegate(NTree<Action> action, OperationActionResult result);
}
