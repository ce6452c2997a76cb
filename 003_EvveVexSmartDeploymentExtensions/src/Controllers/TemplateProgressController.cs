/*
 * Turns engine events into a single 0–100 progress value for a run of CommandCount commands.
 * Command events record how many step keys a command runs, and block events record the steps per
 * block. Each action block splits its share of the range evenly among its actions, and PerformStep
 * adds one share as each action completes. The first command of a run sets progress to zero, and
 * the last sets it to exactly the maximum if the accumulated value differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow.Drivers;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class TemplateProgressController
    {
        public const double ProgressMax = 100D;

        readonly TemplateController _controller;
        int _stepsPerCommand;
        int _stepsPerBlock;
        /// <summary>
        /// Amount added to _commandProgress for each completed action in the current block.
        /// </summary>
        double _progressStep;
        double _commandProgress;
        int _commandCount;
        /// <summary>
        /// 1-based position of the running command within the run; it returns to 0 once
        /// CommandCount commands have completed.
        /// </summary>
        int _commandIndex;

        public event CommandProgressChangedEventHandler ProgressChanged;

        public int CommandCount
        {
            get
            {
                return _commandCount;
            }
            set
            {
                if (value < 1) { throw new ArgumentOutOfRangeException("CommandCount"); }
                _commandCount = value;
            }
        }

        public TemplateProgressController(TemplateController controller)
        {
            if (controller == null) { throw new ArgumentNullException("controller"); }
            _controller = controller;
            InitEventHandlers();

            // One command per run unless the caller sets more; values below 1 are rejected, so
            // dividing by CommandCount cannot divide by zero.
            CommandCount = 1;
        }

        public void Reset()
        {
            // Zeroes the counters and progress but keeps CommandCount and the event subscriptions.
            _progressStep = _commandIndex = _stepsPerCommand = _stepsPerBlock = 0;
            SetProgress(0);
        }

        protected virtual void OnProgressChanged()
        {
            ProgressChanged?.Invoke(_commandProgress);
        }

        void InitEventHandlers()
        {
            _controller.CommandStarting += _controller_CommandStarting;
            _controller.CommandCompleted += _controller_CommandCompleted;
            _controller.EngineController.StepsBlockStarting += _controller_StepsBlockStarting;
            _controller.EngineController.StepsBlockCompleted += _controller_StepsBlockCompleted;
            _controller.EngineController.ActionBlockStarting += _controller_ActionBlockStarting;
            _controller.EngineController.ActionBlockCompleted += _controller_ActionBlockCompleted;
            _controller.EngineController.ActionStarting += _controller_ActionStarting;
            _controller.EngineController.ActionCompleted += _controller_ActionCompleted;
        }

        void _controller_CommandStarting(string name, string[] keys)
        {
            _commandIndex++;
            // Only the first command of a run starts from zero, so later commands keep adding to
            // the same 0–100 range.
            if (_commandIndex == 1)
            {
                SetProgress(0);
            }
            _stepsPerCommand = keys.Length;
        }

        void _controller_CommandCompleted()
        {
            if (_commandIndex >= CommandCount)
            {
                _commandIndex = 0;
                // Snaps to exactly ProgressMax, and raises ProgressChanged, only when the
                // accumulated value differs from it.
                if (Math.Abs(_commandProgress - ProgressMax) > double.Epsilon)
                {
                    SetProgress(ProgressMax);
                }
            }
        }

        void _controller_StepsBlockStarting(List<NTree<Step>> steps)
        {
            _stepsPerBlock = steps.Count;
        }

        void _controller_StepsBlockCompleted(List<NTree<Step>> steps, ActionBlockRunResult result, ActionResultArguments e)
        {
        }

        void _controller_ActionBlockStarting(List<NTree<Action>> actions)
        {
            // Example: CommandCount 2, a command with 1 step key, a block of 5 steps and 4 actions
            // give a stepRange of 100/2/1/5 = 10, so each action adds 2.5.
            double stepRange = ProgressMax / CommandCount / _stepsPerCommand / _stepsPerBlock;
            // An empty block has no ActionCompleted event to advance progress, so its whole range
            // is added at once.
            if (actions.Count() == 0)
            {
                _progressStep = stepRange;
                PerformStep();
            }
            else
            {
                _progressStep = stepRange / actions.Count(); ;
            }
        }

        void _controller_ActionBlockCompleted(ActionBlockRunResult result, ActionResultArguments e)
        {
        }

        void _controller_ActionStarting(NTree<Action> action)
        {
        }

        void _controller_ActionCompleted(NTree<Action> action, OperationActionResult result)
        {
            PerformStep();
        }

        void PerformStep()
        {
            _commandProgress = _commandProgress + _progressStep;
            OnProgressChanged();
        }

        void SetProgress(double commandProgress)
        {
            _commandProgress = commandProgress;
            OnProgressChanged();
        }
    }
}
