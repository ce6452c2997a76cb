/*
 * Serves the five Vim templates: a general update, a VASA provider update, a guest OS template,
 * and install and update templates for VCP. Each is paired with title and description keys. It
 * also supplies the Vim selection template, and ResetAvailability sets every entry's Enabled flag
 * back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.GuestOs;
using EvveVex.SmartDeployment.Templates.Update;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using EvveVex.SmartDeployment.Templates.vCenterPlugin;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class VimTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// Static, so every instance of this depot shares these five entries; their order is the
        /// order in which callers receive them.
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
                Type = typeof(VasaProviderUpdateTemplate),
                Title = "VASA_PROVIDER_UPDATE_TEMPLATE_TITLE",
                Description = "VASA_PROVIDER_UPDATE_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(VimGuestOsTemplate),
                Title = "VIM_GUEST_OS_TEMPLATE_TITLE",
                Description = "VIM_GUEST_OS_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(VCPTemplate),
                Title = "VCP_INSTALL_TEMPLATE_TITLE",
                Description = "VCP_INSTALL_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(VCPUpdateTemplate),
                Title = "VCP_UPDATE_TEMPLATE_TITLE",
                Description = "VCP_UPDATE_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Returns the shared array itself, so changes made through it persist for all instances.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// Creates a new object on each access, carrying only the selection template's type.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(VimSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Sets Enabled to true on each of the five entries.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
