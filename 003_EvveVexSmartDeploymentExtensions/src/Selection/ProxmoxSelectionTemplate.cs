/*
 * Sets up the Proxmox template-choice steps. Connect and Query are no-ops that report success.
 * DiscoverOptions fills AvailableTemplates from the new choices and sets a default TemplateId.
 * SelectTemplate, registered last from the base class, later turns that id into the chosen
 * template.
 */
using System;
using System.Linq;
using EvveVex.SmartDeployment.Templates.ProxmoxGuestOS;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Extensions.Properties;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    public class ProxmoxSelectionTemplate : SimpleSelectionTemplate<ProxmoxSelectionConfiguration>
    {
        public override string[] Meta => new[] { Resources.ProxmoxSelection };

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

                Type defaultTemplate = typeof(ProxmoxGuestOsDeploymentTemplate);

                // Matches ProxmoxGuestOsDeploymentTemplate itself or any subclass and keeps the
                // earliest match in list order; for [X, Y, Z] with Y and Z matching, Y wins.
                TemplateMetadata defaultTemplateInstance = Configuration.AvailableTemplates.FirstOrDefault(m => m.Type.IsSubclassOf(defaultTemplate) || m.Type == defaultTemplate);
                // When nothing matches, the first listed template becomes the default, which
                // requires a non-empty list.
                Configuration.TemplateId = defaultTemplateInstance?.Id ?? Configuration.AvailableTemplates[0].Id;
                return OperationActionResult.Success;
            });
            SetSelectTemplate();
        }
    }
}
