/*
 * Provides the SelectTemplate step that the selection templates share. It looks up the new
 * template choice whose Id equals the configured TemplateId, passes the product type on to that
 * choice's configuration, and sets it as the new template. The base SetMethods registers only this
 * step. Derived templates register their own steps and then call SetSelectTemplate themselves.
 */
using System.Linq;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Choices;
using EvveVex.SmartDeployment.Engine.Workflow.Choices;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Extensions.Properties;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    /// <inheritdoc />
    public class SimpleSelectionTemplate<T> : MetaConfigurationTemplate<T>
        where T : SimpleSelectionConfiguration<T>, new()
    {
        public override string[] Meta => new[] { Resources.SimpleSelection };

        protected virtual void SetSelectTemplate()
        {
            SetMethod("SelectTemplate", delegate (OperationAction parent, ActionResultArguments e)
            {
                // The Id match is exact and case-sensitive. The result is cast to
                // TemplateChoiceWithState so that its State.Template configuration can be reached
                // below.
                var selected = (TemplateChoiceWithState)Configuration.TemplateChoices.New
                    .FirstOrDefault(t => Configuration.TemplateId.Equals(t.TemplateMetadata.Id));

                // An id matching no new choice ends the step as a failure, with the unmatched id
                // written into the parent action's details.
                if (selected == null)
                {
                    parent.Details = $"'{Configuration.TemplateId}' template not found.";
                    return OperationActionResult.Failure;
                }
                
                // Only a configuration implementing IProductSpecificConfiguration receives the
                // product type; any other is left untouched.
                if (selected.State.Template.Configuration is IProductSpecificConfiguration selectedConfiguration)
                {
                    selectedConfiguration.ProductType = Configuration.ProductType;
                }

                Configuration.NewTemplate = selected;

                // The Reload request is attached to the result arguments before success is
                // returned.
                e.Request = ActionResultRequest.Reload;
                return OperationActionResult.Success;
            });
        }

        /// <inheritdoc />
        public override void SetMethods()
        {
            SetSelectTemplate();
        }
    }

    /// <inheritdoc />
    public class SimpleSelectionTemplate : SimpleSelectionTemplate<SimpleSelectionConfiguration>
    {
    }
}
