using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using System.Collections.Generic;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// Called when template is loaded
    /// </summary>
    public delegate void TemplateLoadedEventHandler();

    #region Step Events
    /// <summary>
    /// Action run result
    /// </summary>
    /// <param name="result">Action run result</param>
    /// <param name="e">Action result arguments</param>
    public delegate void ActionBlockCompletedEventHandler(ActionBlockRunResult result, ActionResultArguments e);
    /// <summary>
    /// Action blocks run result
    /// </summary>
    /// <param name="actions">List of action blocks</param>
    public delegate void ActionBlockStartingEventHandler(List<NTree<Action>> actions);
    /// <summary>
    /// Action blocks run result
    /// </summary>
    /// <param name="action">Action</param>
    /// <param name="result">Action result</param>
    public delegate void ActionCompletedEventHandler(NTree<Action> action, OperationActionResult result);
    /// <summary>
    /// Actions run event handler
    /// </summary>
    public delegate void ActionStartingEventHandler(NTree<Action> action);
    /// <summary>
    /// On step changed event handler
    /// </summary>
    /// <param name="previousStep">Selected step</param>
    public delegate void StepChangedEventHandler(NTree<Step> previousStep);
    /// <summary>
    /// Step run result
    /// </summary>
    /// <param name="step">Step</param>
    /// <param name="result">Action run result</param>
    /// <param name="e">Action run result arguments</param>
    public delegate void StepCompletedEventHandler(NTree<Step> step, ActionBlockRunResult result, ActionResultArguments e);
    /// <summary>
    /// Step run result
    /// </summary>
    /// <param name="step">Step</param>
    /// <param name="result">Action run result</param>
    /// <param name="e">Action run result arguments</param>
    public delegate void StepInBlockCompletedEventHandler(NTree<Step> step, ActionBlockRunResult result, ActionResultArguments e);
    /// <summary>
    /// Actions run event handler
    /// </summary>
    /// <param name="step">Step</param>
    /// <param name="actionLists">Action block</param>
    public delegate void StepInBlockParallelStartingEventHandler(NTree<Step> step, List<List<NTree<Action>>> actionLists);
    /// <summary>
    /// Action blocks run result
    /// </summary>
    /// <param name="step">Step</param>
    /// <param name="actions">List of action blocks</param>
    public delegate void StepInBlockStartingEventHandler(NTree<Step> step, List<NTree<Action>> actions);
    /// <summary>
    /// Steps run event handler
    /// </summary>
    public delegate void StepStartingEventHandler(NTree<Step> step);
    /// <summary>
    /// Action blocks run result
    /// </summary>
    /// <param name="steps">List of action steps</param>
    /// <param name="result">Action run result</param>
    /// <param name="e">Action run result arguments</param>
    public delegate void StepsBlockCompletedEventHandler(List<NTree<Step>> steps, ActionBlockRunResult result, ActionResultArguments e);
    /// <summary>
    /// Action blocks run result
    /// </summary>
    /// <param name="steps">List of action steps</param>
    public delegate void StepsBlockStartingEventHandler(List<NTree<Step>> steps);

    #endregion Step Events

    #region Unattended delegates

    /// <summary>
    /// Called when command starts
    /// </summary>
    /// <param name="name"></param>
    /// <param name="keys"></param>
    public delegate void CommandStartingEventHandler(string name, string[] keys);

    /// <summary>
    /// Called when command progress changed
    /// </summary>
    /// <param name="commandProgress"></param>
    public delegate void CommandProgressChangedEventHandler(double commandProgress);

    /// <summary>
    /// Called when command completes
    /// </summary>
    public delegate void CommandCompletedEventHandler();

    /// <summary>
    /// Called when command informs about current task
    /// </summary>
    /// <param name="taskName"></param>
    public delegate void CommandTaskChangedEventHandler(string taskName);

    #endregion
}
