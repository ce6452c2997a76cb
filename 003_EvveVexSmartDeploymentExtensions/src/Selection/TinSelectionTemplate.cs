/*
 * Sets up the Tin template-choice steps. Connect and Query succeed immediately. DiscoverOptions
 * collects the new choices' metadata and preselects a default TemplateId. The base SelectTemplate
 * step, added last, applies whatever template that id identifies.
 */
using System;
using System.Linq;
using EvveVex.SmartDeployment.Templates.Tin;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Extensions.Properties;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    public class TinSelectionTemplate : SimpleSelectionTemplate<TinSelectionConfiguration>
    {
        public override string[] Meta => new[] { Resources.TinSelection };

        /// <inheritdoc />
        public override void SetMethods()
        {
            SetMethod("Connect", delegate { return OperationActionResult.Success; });
            SetMethod("Query", delegate { return OperationActionResult.Success; });
            SetMethod("DiscoverOptions", delegate
            {
                Configuration.AvailableTemplates = Configuration.TemplateChoices.New
                    .Select(t => t.TemplateMetadata)
                    .ToArray();

                Type defaultTemplate = typeof(TinHypervDeploymentTemplate);

                // Prefers TinHypervDeploymentTemplate or a type derived from it. Among several
                // matches, the first in AvailableTemplates order is taken.
                var defaultTemplateInstance = Configuration.AvailableTemplates.FirstOrDefault(m => m.Type.IsSubclassOf(defaultTemplate) || m.Type == defaultTemplate);
                // Falls back to the first available template's Id when none matches, so an empty
                // list would throw here.
                Configuration.TemplateId = defaultTemplateInstance?.Id ?? Configuration.AvailableTemplates[0].Id;
                return OperationActionResult.Success;
            });
            SetSelectTemplate();
        }
    }
}
