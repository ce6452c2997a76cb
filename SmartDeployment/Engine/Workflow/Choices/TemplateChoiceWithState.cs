/*
 * Pairs a template choice's metadata with a state object that holds a template instance, both
 * fixed at construction.
 */
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Choices;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Engine.Workflow.Choices
{
    /// <summary>
    /// A choice whose template the engine has already built.
    /// </summary>
    public class TemplateChoiceWithState : TemplateChoice
    {
        public TemplateChoiceWithState(TemplateMetadata templateMetadata, TemplateState state)
            : base(templateMetadata)
        {
            State = state;
        }

        public TemplateState State { get; }
    }

    public class TemplateState
    {
        /// <summary>
        /// The template is kept as given; nothing checks it for null or against the choice's
        /// metadata.
        /// </summary>
        public TemplateState(TemplateBase template)
        {
            Template = template;
        }

        public TemplateBase Template { get; }
    }
}
