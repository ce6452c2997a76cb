/*
 * Serves the test versions of three Vim templates (update, VASA provider update and guest OS),
 * omitting the two VCP templates of the non-test catalogue. It reuses the Vim selection template,
 * and ResetAvailability sets every entry's Enabled flag back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Test;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class VimTestTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// Static, so all instances share these three entries.
        /// </summary>
        private static readonly TemplateMetadata[] Metadata =
        {
            new()
            {
                Type = typeof(UpdateTestTemplate),
                Title = "UPDATE_TEST_TEMPLATE_TITLE",
                Description = "UPDATE_TEST_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(VasaProviderUpdateTestTemplate),
                Title = "VASA_PROVIDER_UPDATE_TEST_TEMPLATE_TITLE",
                Description = "VASA_PROVIDER_UPDATE_TEST_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(VimGuestOsTestTemplate),
                Title = "VIM_GUEST_OS_TEST_TEMPLATE_TITLE",
                Description = "VIM_GUEST_OS_TEST_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Same array on each call, not a copy.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// New object per read, with only Type set.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(VimSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Sets Enabled to true on each entry.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
