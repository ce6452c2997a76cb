/*
 * Hyperv selection settings: the shared selection id, product type and validation, plus the
 * template metadata offered for user choice.
 */
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    public class HypervSelectionConfiguration : SimpleSelectionConfiguration<HypervSelectionConfiguration>
    {
        /// <summary>
        /// The available templates, for user selection.
        /// </summary>
        public TemplateMetadata[] AvailableTemplates { get; set; }
    }
}
