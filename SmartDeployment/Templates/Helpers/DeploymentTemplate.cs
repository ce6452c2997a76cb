using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// A template whose earlier steps check and plan, and whose DeferredExecution step carries out
    /// the work. A run of DeferredExecution that failed is run again once its cause is mended; the
    /// work that succeeded then is not done twice.
    /// </summary>
    public abstract class DeploymentTemplate<TConfiguration> : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : ConfigurationBase, new()
    {
        private readonly HashSet<OperationAction> _done = new HashSet<OperationAction>();

        /// <summary>
        /// Registers an action's method: work returns the action's details, and throws to fail it.
        /// </summary>
        protected void SetWork(string name, Func<OperationAction, string> work)
        {
            SetMethod(name, (parent, e) =>
            {
                parent.Details = work(parent);
                return OperationActionResult.Success;
            });
        }

        /// <summary>
        /// Registers the method of a DeferredExecution action, which a repeated run passes once it succeeded.
        /// </summary>
        protected void SetDeferredWork(string name, Func<OperationAction, string> work)
        {
            SetMethod(name, (parent, e) =>
            {
                lock (_done)
                {
                    if (_done.Contains(parent))
                    {
                        parent.Details = "Done in an earlier run.";
                        return OperationActionResult.Success;
                    }
                }
                parent.Details = work(parent);
                lock (_done)
                {
                    _done.Add(parent);
                }
                return OperationActionResult.Success;
            });
        }

        /// <summary>
        /// The node of the action, and the step it was first given to.
        /// </summary>
        protected Tuple<NTree<Step>, NTree<Action>> NodeOf(Action action)
        {
            return StepActionMap.First(pair => pair.Item2.Data == action);
        }
    }
}
