using System;

namespace EvveVex.SmartDeployment.Engine.Model
{
    /// <summary>
    /// Runs one operation action; it may set the action's details and ask for a request.
    /// </summary>
    public delegate OperationActionResult ActionMethod(OperationAction parent, ActionResultArguments e);

    public enum OperationActionResult
    {
        None,
        Success,
        /// <summary>
        /// Done, with something worth a look; it does not fail the step.
        /// </summary>
        Warning,
        Failed,
        Failure = Failed,
        Error = Failed,
        /// <summary>
        /// Not run, because the run was ended or aborted first.
        /// </summary>
        Cancelled
    }

    public enum OperationActionStatus
    {
        Pending,
        Running,
        Completed,
        /// <summary>
        /// Completed, with work that goes on past the action (a reboot, for instance).
        /// </summary>
        Onward
    }

    public enum ActionDetailsType
    {
        Text,
        Plain = Text,
        Decoded = Text
    }

    public enum ActionResultRequest
    {
        None,
        /// <summary>
        /// Load the template chosen in Configuration.NewTemplate.
        /// </summary>
        Reload
    }

    /// <summary>
    /// A node of a template's action tree; nodes with sub-actions are plain actions that group them.
    /// </summary>
    public class Action
    {
        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// What the action works on, such as a host name.
        /// </summary>
        public string Tag { get; set; }
    }

    /// <summary>
    /// An action that runs a method of the template and records how it went.
    /// </summary>
    public class OperationAction : Action
    {
        public string Caption { get; set; }

        public DateTime? Started { get; set; }

        public DateTime? Completed { get; set; }

        public OperationActionStatus Status { get; set; }

        public OperationActionResult Result { get; set; }

        public bool IsSuccessful => Result == OperationActionResult.Success || Result == OperationActionResult.Warning;

        public ActionDetails Details { get; set; }
    }

    public class ActionDetails
    {
        public string Text { get; set; }

        public ActionDetailsType Type { get; set; }

        public static implicit operator ActionDetails(string text)
        {
            return new ActionDetails { Text = text, Type = ActionDetailsType.Text };
        }

        /// <summary>
        /// The text, where the program shows a server's details.
        /// </summary>
        public static implicit operator string(ActionDetails details)
        {
            return details?.Text;
        }
    }

    /// <summary>
    /// Shared by the actions of one run; an action sets Request to ask the engine for more.
    /// </summary>
    public class ActionResultArguments
    {
        public ActionResultRequest Request { get; set; }
    }
}
