using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    /// <summary>
    /// Selection step configuration for TIN; the templates list is filled by the DiscoverOptions
    /// step.
    /// </summary>
    public class TinSelectionConfiguration : SimpleSelectionConfiguration<TinSelectionConfiguration>
    {
        /// <summary>
        /// The available templates, for user selection.
        /// </summary>
        public TemplateMetadata[] AvailableTemplates { get; set; }
    }
}
