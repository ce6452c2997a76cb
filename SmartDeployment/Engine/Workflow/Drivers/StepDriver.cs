using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Engine.Workflow.Drivers
{
    /// <summary>
    /// Keeps the step that Next runs.
    /// </summary>
    public class StepDriver
    {
        private readonly EngineBase _engine;

        internal StepDriver(EngineBase engine)
        {
            _engine = engine;
        }

        public event SelectedStepChangedDelegate OnSelectedStepChanged;

        public NTree<Step> SelectedStep { get; internal set; }

        /// <summary>
        /// Selects a step of the current template; false while a step runs or for a foreign node.
        /// </summary>
        public bool TrySelectStep(NTree<Step> step)
        {
            if (step?.Parent == null || _engine.StepActionDriver.IsStepRunning || step.Root != _engine.Template?.Steps)
            {
                return false;
            }
            Select(step);
            return true;
        }

        /// <summary>
        /// The step after this one, parents before children; null after the last.
        /// </summary>
        internal static NTree<Step> NextOf(NTree<Step> step)
        {
            return step.Root.AllNodes.SkipWhile(s => s != step).Skip(1).FirstOrDefault();
        }

        internal void Select(NTree<Step> step)
        {
            var previous = SelectedStep;
            SelectedStep = step;
            OnSelectedStepChanged?.Invoke(previous);
        }
    }
}
