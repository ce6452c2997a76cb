/*
 * Proxmox selection settings: the inherited template id, product type and validation, plus the
 * template metadata list offered for choice.
 */
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    public class ProxmoxSelectionConfiguration : SimpleSelectionConfiguration<ProxmoxSelectionConfiguration>
    {
        /// <summary>
        /// The available templates, for user selection.
        /// </summary>
        public TemplateMetadata[] AvailableTemplates { get; set; }
    }
}
