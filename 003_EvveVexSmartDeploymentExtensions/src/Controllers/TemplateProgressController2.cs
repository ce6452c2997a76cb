/*
 * Computes progress and a current task name from engine events, deriving progress from action
 * status rather than adding increments. Each step in a block opens a new slice of the 0–100 range:
 * the previous slice is folded into _progressBase and the new step's actions are kept. Progress is
 * then the base plus the successful fraction of that slice. Parallel steps also build
 * ParallelTasks, one per non-empty action list, each reporting its own progress. The task name
 * follows the step caption for parallel steps and the starting action's caption otherwise.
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
    public class TemplateProgressController2
    {
        public const double ProgressMax = 100D;

        readonly TemplateController _controller;
        int _commandCount;
        int _stepsPerCommand;
        int _stepsPerBlock;
        double _progressBase;
        /// <summary>
        /// Size of the current step's slice of the range.
        /// </summary>
        double _blockMax;
        List<NTree<Action>> _actions;
        int _commandIndex;
        /// <summary>
        /// Counts steps across the run; only Reset clears it, so the base keeps growing across
        /// commands.
        /// </summary>
        int _stepIndex;
        string _currentTaskName;
        public readonly List<TemplateProgressControllerParallelTask> ParallelTasks;
        public string CurrentTaskName { get { return _currentTaskName; } }
        public bool IsParallel { get; private set; }

        public event CommandProgressChangedEventHandler ProgressChanged;
        public event CommandTaskChangedEventHandler TaskChanged;

        public double Progress
        {
            get
            {
                // Before any step starts, or when the step has no operation actions, progress is
                // just the completed base.
                if (_actions == null || OperationActions.Count() == 0) { return _progressBase; }
                // Example: base 20, slice 10, and 3 of 4 operation actions successful give 20 + 3
                // * 10 / 4 = 27.5.
                return _progressBase + OperationActions.Count(action => action.IsSuccessful) * _blockMax / OperationActions.Count();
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

        object thisTaskNameLock = new object();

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

        public TemplateProgressController2(TemplateController controller)
        {
            if (controller == null) { throw new ArgumentNullException("controller"); }
            _controller = controller;
            InitEventHandlers();

            CommandCount = 1;
            ParallelTasks = new List<TemplateProgressControllerParallelTask>();
        }

        public void Reset()
        {
            // Clears the run state and the parallel tasks but keeps CommandCount and the
            // subscriptions; the ProgressChanged raised here reports 0 because _actions is null
            // and the base is zero.
            ParallelTasks.Clear();
            _commandIndex = _stepsPerCommand = _stepsPerBlock = _stepIndex = 0;
            _progressBase = _blockMax = 0;
            _actions = null;
            OnProgressChanged();
        }

        protected virtual void OnProgressChanged()
        {
            ProgressChanged?.Invoke(Progress);
        }

        protected virtual void OnTaskChanged()
        {
            TaskChanged?.Invoke(CurrentTaskName);
        }

        void InitEventHandlers()
        {
            _controller.CommandStarting += _controller_CommandStarting;
            _controller.CommandCompleted += _controller_CommandCompleted;
            _controller.EngineController.StepsBlockStarting += _controller_StepsBlockStarting;
            _controller.EngineController.StepInBlockStarting += _controller_StepInBlockStarting;
            _controller.EngineController.StepInBlockParallelStarting += _controller_StepInBlockParallelStarting;
            _controller.EngineController.ActionStarting += _controller_ActionStarting;
            _controller.EngineController.ActionCompleted += _controller_ActionCompleted;
        }

        void _controller_StepInBlockParallelStarting(NTree<Step> step, List<List<NTree<Action>>> actionLists)
        {
            ParallelTasks.Clear();
            // Empty lists get no task. Each task tracks one list's actions and is named by the
            // Title of the node found in the action tree by a key built from the first four
            // elements of its first action's Path.
            foreach (var actions in actionLists.Where(list => list.Count > 0))
            {
                var prog = new TemplateProgressControllerParallelTask();
                prog.Name =
                    actions.
                    First().
                    Root.FindByKey(actions.First().Path.GetRange(0, 4).ToString()).
                    Data.Title;

                prog._actions = actions;
                ParallelTasks.Add(prog);
            }

            OnProgressChanged();
        }

        void _controller_CommandStarting(string name, string[] keys)
        {
            _commandIndex++;
            _stepsPerCommand = keys.Length;
        }

        void _controller_CommandCompleted()
        {
        }

        void _controller_StepsBlockStarting(List<NTree<Step>> steps)
        {
            _stepsPerBlock = steps.Count;
        }

        void _controller_StepInBlockStarting(NTree<Step> step, List<NTree<Action>> actions)
        {
            IsParallel = step.Data.Parallel;
            if (IsParallel)
            {
                _currentTaskName = step.Data.Caption;
            }
            _stepIndex++;
            // The first step adds nothing to the base; each later step first adds the slice of the
            // step before it.
            if (_stepIndex > 1)
            {
                _progressBase = _progressBase + _blockMax;
            }
            // Example: CommandCount 1, 2 step keys and 5 steps per block give 100/1/2/5 = 10 per
            // step.
            _blockMax = ProgressMax / CommandCount / _stepsPerCommand / _stepsPerBlock;
            _actions = actions;
            OnProgressChanged();
        }

        void _controller_ActionStarting(NTree<Action> action)
        {
            // For parallel steps the caption set when the step started stays as the task name,
            // because concurrent actions would otherwise keep overwriting it.
            if (!IsParallel)
            {
                lock (thisTaskNameLock)
                {
                    _currentTaskName = ((OperationAction)action.Data).Caption;
                }
            }
            OnTaskChanged();
        }

        void _controller_ActionCompleted(NTree<Action> action, OperationActionResult result)
        {
            // Progress is recomputed from action status, so each completion only republishes it.
            OnProgressChanged();
        }
    }
}
