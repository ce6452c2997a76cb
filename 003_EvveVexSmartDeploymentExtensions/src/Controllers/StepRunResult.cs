/*
 * Holds the outcome of a step sequence run, namely the overall block result and the individual
 * operation actions, and builds one message from the failed actions.
 */
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using EvveVex.SmartDeployment.Extensions.Properties;
using System;
using System.Linq;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class StepRunResult
	{
		public StepRunResult()
		{
			RunResult = default(ActionBlockRunResult);
			// Starts empty rather than null, so ConstructMessage can enumerate it without a check.
			Actions = Array.Empty<OperationAction>();
		}

		public ActionBlockRunResult RunResult { get; set; }
		public OperationAction[] Actions { get; set; }

		/// <summary>
		/// Any result other than Successful counts as faulted.
		/// </summary>
		public bool IsFaulted => RunResult != ActionBlockRunResult.Successful;

		public static string ConstructMessage(StepRunResult result)
		{
			var failedStepActions = result.Actions
				.Where(a => a.Result == OperationActionResult.Failed)
				.Select(a =>
				{
					// Uses the detail text only when it is non-empty and typed as Text; otherwise
					// the result name, such as "Failed", is used.
					string actionMessage = !string.IsNullOrEmpty(a.Details?.Text) && a.Details.Type == ActionDetailsType.Text ? a.Details.Text : a.Result.ToString();
					// Trailing periods are trimmed and exactly one is added, so "Disk full.."
					// becomes "Disk full.".
					return a.Caption + ": " + actionMessage.TrimEnd('.') + ".";
				});
			// The header comes first, then one line per failed action; with no failures the
			// message is the header followed by a newline.
			return Resources.StepExecutionFailureMessage + "\n" + String.Join("\n", failedStepActions);
		}
	}
}
