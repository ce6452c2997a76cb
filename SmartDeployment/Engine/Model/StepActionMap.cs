using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Collections;

namespace EvveVex.SmartDeployment.Engine.Model
{
    /// <summary>
    /// Pairs each action node of a template with the step it belongs to.
    /// </summary>
    public class StepActionMap : List<Tuple<NTree<Step>, NTree<Action>>>
    {
        /// <summary>
        /// The step's action nodes, parents before their sub-actions.
        /// </summary>
        public IEnumerable<NTree<Action>> GetActions(NTree<Step> step)
        {
            return this.Where(pair => pair.Item1 == step).Select(pair => pair.Item2);
        }
    }
}
