using System;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// Adds to a template, while it runs, the work it learns of: actions for each machine.
    /// </summary>
    public static class TemplateExtensions
    {
        /// <summary>
        /// Adds to the step a group of operation actions, each running the template's method of its
        /// name; the group and its actions are tagged with what they work on.
        /// </summary>
        public static NTree<Action> AddActions(this TemplateBase template, NTree<Step> step, string tag, string title, params (string Name, string Caption)[] actions)
        {
            var group = new NTree<Action>(tag, new Action { Name = tag, Title = title, Tag = tag });
            template.StepActionMap.Add(Tuple.Create(step, group));
            foreach (var (name, caption) in actions)
            {
                var action = group.Add(name, new OperationAction { Name = name, Title = caption, Caption = caption, Tag = tag });
                template.StepActionMap.Add(Tuple.Create(step, action));
            }
            return group;
        }
    }
}
