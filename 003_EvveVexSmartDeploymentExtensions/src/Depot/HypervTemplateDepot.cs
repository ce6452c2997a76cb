/*
 * Serves the fixed catalogue of three Hyperv templates (update, guest OS deployment and guest OS
 * scalability), each pairing a template type with title and description keys. It also supplies the
 * selection template, and ResetAvailability sets every listed entry's Enabled flag back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.GuestOs;
using EvveVex.SmartDeployment.Templates.Update;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class HypervTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// Static, so every instance of this depot shares this one array.
        /// </summary>
        private static readonly TemplateMetadata[] Metadata =
        {
            new()
            {
                Type = typeof(UpdateTemplate),
                Title = "UPDATE_TEMPLATE_TITLE",
                Description = "UPDATE_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(HypervGuestOsDeploymentTemplate),
                Title = "HYPERV_GUEST_OS_DEPLOYMENT_TEMPLATE_TITLE",
                Description = "HYPERV_GUEST_OS_DEPLOYMENT_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(HypervGuestOsScalabilityTemplate),
                Title = "HYPERV_GUEST_OS_SCALABILITY_TEMPLATE_TITLE",
                Description = "HYPERV_GUEST_OS_SCALABILITY_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Returns the shared array itself, not a copy, so changes made through it are seen by all
        /// later callers.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// Builds a new object on each read with only Type set; Title and Description keep whatever
        /// defaults TemplateMetadata gives them.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(HypervSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Sets Enabled to true on each entry, undoing any disabling done earlier.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
