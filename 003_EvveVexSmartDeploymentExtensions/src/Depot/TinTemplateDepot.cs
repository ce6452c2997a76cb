/*
 * Serves the two Tin deployment templates, one for ESX hosts and one for Hyperv hosts, together
 * with the Tin selection template. ResetAvailability sets both entries' Enabled flags back to
 * true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Tin;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class TinTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// Static, so all instances share the two entries.
        /// </summary>
        private static readonly TemplateMetadata[] Metadata =
        {
            new()
            {
                Type = typeof(TinEsxDeploymentTemplate),
                Title = "TIN_ESX_TEMPLATE_TITLE",
                Description = "TIN_ESX_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(TinHypervDeploymentTemplate),
                Title = "TIN_HYPERV_TEMPLATE_TITLE",
                Description = "TIN_HYPERV_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Returns the shared array itself, not a copy.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// Built anew on each access, with only Type set.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(TinSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Sets Enabled to true on both entries.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
