/*
 * Base for controllers that drive a selection template, a template whose step should end with the
 * engine loading another template. The constructor refuses an engine whose current template is not
 * a selection template. RunSelectionStep validates and selects a step, subscribes to the engine's
 * completion, load and action events, and calls Next. It then waits on a pool thread for
 * completion and checks whether a load happened. It returns the step result together with the
 * completed operation actions, and always unsubscribes and disposes its wait handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public abstract class TemplateSelectionController<TTemplate, TConfiguration> : TemplateController<TTemplate, TConfiguration>
        where TTemplate : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : ConfigurationBase, new()
    {
        protected TemplateSelectionController( EngineController engine )
            : base( engine )
        {
            if( !EngineController.IsSelectionTemplate )
            {
                throw new Exception( "Invalid engine state. Invalid current template. Current template must be set to depot selection template." );
            }
        }

        /// <summary>
        /// Resolves the name key to its step tree through GetStep and delegates to the overload
        /// below.
        /// </summary>
        protected async Task<StepRunResult> RunSelectionStep( string stepNameKey )
        {
            return await RunSelectionStep( GetStep( stepNameKey ) );
        }

        /// <summary>
        /// Runs one step and waits at most 5 seconds for the step to complete, which follows any new
        /// template load. If it does not happen in time, a TimeoutException comes out of the await
        /// below.
        /// </summary>
        protected async Task<StepRunResult> RunSelectionStep( NTree<Step> step )
        {
            var timeout = TimeSpan.FromSeconds( 5 );

            // Refuses to start while any step is running, because the handlers below react to any
            // completion the engine raises.
            if( EngineController.IsStepRunning )
            {
                throw new Exception( "STEP_IN_PROGRESS" );
            }

            // Validation comes before SelectStep, so a step whose configuration fails the virtual
            // ValidateConfiguration check is never selected or started.
            ValidateConfiguration( step );
            SelectStep( step );

            var runResult = new StepRunResult();
            var actionsResults = new List<NTree<EvveVex.SmartDeployment.Engine.Model.Action>>();

            // Both events start unsignalled; the engine callbacks set them from whatever thread
            // raises the engine events.
            var completedEvent = new ManualResetEvent( false );
            var loadedEvent = new ManualResetEvent( false );

            StepCompletedEventHandler setCompletedEvent = ( s, result, e ) =>
            {
                runResult.RunResult = result;
                completedEvent.Set();
            };

            TemplateLoadedEventHandler setLoadedEvent = () =>
            {
                // Writes Aborted when the template loads. Because the load precedes completion,
                // the completed handler then overwrites it with the step's own result.
                runResult.RunResult = EvveVex.SmartDeployment.Engine.Workflow.Drivers.ActionBlockRunResult.Aborted;
                loadedEvent.Set();
            };

            ActionCompletedEventHandler collectActionResult = ( action, result ) =>
            {
                // Collects every completed action tree; only data of type OperationAction is kept
                // further down.
                actionsResults.Add( action );
            };

            try
            {
                // Handlers are attached before Next, so no event raised by the step is missed; the
                // manual-reset events also stay set if they fire early.
                EngineController.StepCompleted += setCompletedEvent;
                EngineController.TemplateLoaded += setLoadedEvent;
                EngineController.ActionCompleted += collectActionResult;

                // The blocking WaitOne calls run on a pool thread so the caller only awaits a
                // task.
                var completed = Task.Run( () =>
                {
                    // The engine loads the new template before it completes the step, so the wait
                    // is for the completion, and the load is read after it.
                    if( !completedEvent.WaitOne( timeout ) )
                    {
                        throw new TimeoutException();
                    }

                    // A zero timeout only samples the load event: true if the template loaded
                    // before completion, false otherwise.
                    return loadedEvent.WaitOne( 0 );
                } );

                EngineController.Next();

                // Completion without a template load is an error unless the step faulted. For
                // example, completed false with IsFaulted false throws, while a faulted step
                // returns its result.
                if( !await completed && !runResult.IsFaulted )
                {
                    throw new Exception( "NO_REQUEST_TO_CHANGE_TEMPLATE" );
                }

                // Keeps only OperationAction data, in the order the actions completed.
                runResult.Actions = actionsResults.Select( a => a.Data ).OfType<OperationAction>().ToArray();
                return runResult;
            }
            finally
            {
                // Removing the handlers in finally, even after a timeout or exception, stops them
                // from writing into this run's result when later steps raise events.
                EngineController.StepCompleted -= setCompletedEvent;
                EngineController.TemplateLoaded -= setLoadedEvent;
                EngineController.ActionCompleted -= collectActionResult;

                completedEvent.Dispose();
                loadedEvent.Dispose();
            }
        }
    }
}
