/*
 * Wraps one EngineBase so callers can reach its template, selection state and step drivers through
 * pass-through members, and re-raises the engine, step-driver and action-driver callbacks as this
 * class's own events. The constructor rejects null and wires all thirteen callbacks at once, so
 * events can fire as soon as the controller exists. Start refuses to run when the engine's Sync
 * already reports started. Exit requests shutdown and then blocks until the engine reports it has
 * exited, or until five seconds pass.
 */
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using EvveVex.SmartDeployment.Extensions.Properties;
using System;
using System.Collections.Generic;
using System.Threading;
using Model = EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class EngineController
	{
		/// <summary>
		/// Set once in the constructor and never replaced, so every property below reads live state
		/// from this engine instead of a cached copy.
		/// </summary>
		private readonly EngineBase _engine;

		/// <summary>
		/// Raised with no arguments; the engine's isNew flag is dropped by the forwarder.
		/// </summary>
		public event TemplateLoadedEventHandler TemplateLoaded;
		public event StepChangedEventHandler SelectedStepChanged;
		public event StepStartingEventHandler StepStarting;
		public event StepCompletedEventHandler StepCompleted;
		public event StepsBlockStartingEventHandler StepsBlockStarting;
		public event StepsBlockCompletedEventHandler StepsBlockCompleted;
		public event StepInBlockStartingEventHandler StepInBlockStarting;
		public event StepInBlockParallelStartingEventHandler StepInBlockParallelStarting;
		public event StepInBlockCompletedEventHandler StepInBlockCompleted;
		public event ActionBlockStartingEventHandler ActionBlockStarting;
		public event ActionBlockCompletedEventHandler ActionBlockCompleted;
		public event ActionStartingEventHandler ActionStarting;
		public event ActionCompletedEventHandler ActionCompleted;

		public EngineBase Engine => _engine;

		public TemplateBase Template => _engine.Template;

		public bool IsSelectionTemplate => _engine.IsSelectionTemplate;

		/// <summary>
		/// Read from the step action driver on each access.
		/// </summary>
		public bool IsStepRunning => _engine.StepActionDriver.IsStepRunning;

		public NTree<Step> SelectedStep => _engine.StepDriver.SelectedStep;

		public EngineController(EngineBase engine)
		{
			if (engine == null)
			{
				throw new ArgumentNullException(nameof(engine));
			}

			_engine = engine;
			// Runs after _engine is assigned because InitEventHandlers dereferences the engine's
			// drivers.
			InitEventHandlers();
		}

		/// <summary>
		/// Returns the step driver's answer unchanged; the step driver decides whether a selection
		/// is refused.
		/// </summary>
		public bool TrySelectStep(NTree<Step> step)
		{
			return _engine.StepDriver.TrySelectStep(step);
		}

		public bool IsStepEnabled(NTree<Step> step)
		{
			return _engine.StepActionDriver.IsStepEnabled(step);
		}

		public void Next()
		{
			_engine.Next();
		}

		public void Start()
		{
			// A second Start on an engine whose Sync is already started throws with a resource
			// message instead of starting it again.
			if (_engine.Sync.IsStarted)
			{
				throw new Exception(Resources.MultipleEngineInstancesNotSupported);
			}

			// The engine is started with an empty argument list.
			_engine.Start(new string[0]);
		}

		public void Exit()
		{
			// Starts unsignalled so the wait below blocks until exitHandler sets it.
			using (var resetEvent = new ManualResetEvent(false))
			{
				EngineBase.OnEngineExitedDelegate exitHandler = () => { resetEvent.Set(); };

				// Subscribes before RequestExit so an exit signalled during the request still
				// reaches the handler; subscribing afterwards could miss it and end in a timeout.
				_engine.OnEngineExited += exitHandler;
				try
				{
					_engine.RequestExit();
					// Waits at most five seconds; a false result means the engine did not report
					// exit in time, and that becomes a TimeoutException.
					if (!WaitHandle.WaitAll(new WaitHandle[] { resetEvent }, TimeSpan.FromSeconds(5)))
					{
						throw new TimeoutException();
					}
				}
				finally
				{
					// Detaches in finally so a later exit notification cannot call Set on the
					// event after the using block has disposed it.
					_engine.OnEngineExited -= exitHandler;
				}
			}
		}

		/// <summary>
		/// Routes each engine callback to a private forwarder that re-raises it with the same
		/// arguments, checking for subscribers first.
		/// </summary>
		private void InitEventHandlers()
		{
			_engine.OnTemplateLoaded += _engine_OnTemplateLoaded;
			_engine.StepDriver.OnSelectedStepChanged += StepDriver_OnSelectedStepChanged;
			_engine.StepActionDriver.OnStepCompleted += StepActionDriver_OnStepCompleted;
			_engine.StepActionDriver.OnStepStarted += StepActionDriver_OnStepStarted;
			_engine.StepActionDriver.OnStepsBlockCompleted += StepActionDriver_OnStepsBlockCompleted;
			_engine.StepActionDriver.OnStepsBlockStarted += StepActionDriver_OnStepsBlockStarted;
			_engine.StepActionDriver.OnStepInBlockCompleted += StepActionDriver_OnStepInBlockCompleted;
			_engine.StepActionDriver.OnStepInBlockStarted += StepActionDriver_OnStepInBlockStarted;
			_engine.StepActionDriver.OnStepInBlockParallelStarted += StepActionDriver_OnStepInBlockParallelStarted;

			_engine.ActionDriver.OnActionBlockCompleted += ActionDriver_OnActionBlockCompleted;
			_engine.ActionDriver.OnActionBlockStarted += ActionDriver_OnActionBlockStarted;
			_engine.ActionDriver.OnActionCompleted += ActionDriver_OnActionCompleted;
			_engine.ActionDriver.OnActionStarted += ActionDriver_OnActionStarted;
		}

		private void _engine_OnTemplateLoaded(bool isNew)
		{
			if (TemplateLoaded != null) TemplateLoaded();
		}

		private void StepDriver_OnSelectedStepChanged(NTree<Step> previousStep)
		{
			if (SelectedStepChanged != null) SelectedStepChanged(previousStep);
		}

		private void StepActionDriver_OnStepCompleted(NTree<Step> step, ActionBlockRunResult result, ActionResultArguments e)
		{
			if (StepCompleted != null) StepCompleted(step, result, e);
		}

		private void StepActionDriver_OnStepStarted(NTree<Step> step)
		{
			if (StepStarting != null) StepStarting(step);
		}

		private void StepActionDriver_OnStepsBlockCompleted(List<NTree<Step>> steps, ActionBlockRunResult result, ActionResultArguments e)
		{
			if (StepsBlockCompleted != null) StepsBlockCompleted(steps, result, e);
		}

		private void StepActionDriver_OnStepsBlockStarted(List<NTree<Step>> steps)
		{
			if (StepsBlockStarting != null) StepsBlockStarting(steps);
		}

		private void StepActionDriver_OnStepInBlockCompleted(NTree<Step> step, ActionBlockRunResult result, ActionResultArguments e)
		{
			if (StepInBlockCompleted != null) StepInBlockCompleted(step, result, e);
		}

		private void StepActionDriver_OnStepInBlockStarted(NTree<Step> step, List<NTree<Model.Action>> actions)
		{
			if (StepInBlockStarting != null) StepInBlockStarting(step, actions);
		}

		private void StepActionDriver_OnStepInBlockParallelStarted(NTree<Step> step, List<List<NTree<Model.Action>>> actionLists)
		{
			// Same null check as the other forwarders, in null-conditional form.
			StepInBlockParallelStarting?.Invoke(step, actionLists);
		}

		private void ActionDriver_OnActionBlockCompleted(ActionBlockRunResult result, ActionResultArguments e)
		{
			if (ActionBlockCompleted != null) ActionBlockCompleted(result, e);
		}

		private void ActionDriver_OnActionBlockStarted(List<NTree<Model.Action>> actions)
		{
			if (ActionBlockStarting != null) ActionBlockStarting(actions);
		}

		private void ActionDriver_OnActionCompleted(NTree<Model.Action> action, OperationActionResult result)
		{
			if (ActionCompleted != null) ActionCompleted(action, result);
		}

		private void ActionDriver_OnActionStarted(NTree<Model.Action> action)
		{
			if (ActionStarting != null) ActionStarting(action);
		}
	}
}
