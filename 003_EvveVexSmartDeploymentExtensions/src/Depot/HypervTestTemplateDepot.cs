/*
 * Serves the test counterparts of the Hyperv catalogue: three test templates for update, guest OS
 * deployment and guest OS scalability, each with title and description keys. It uses the same
 * Hyperv selection template, and ResetAvailability sets every entry's Enabled flag back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Test;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class HypervTestTemplateDepot : TemplateDepot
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
                Type = typeof(HypervGuestOsDeploymentTestTemplate),
                Title = "HYPERV_GUEST_OS_DEPLOYMENT_TEST_TEMPLATE_TITLE",
                Description = "HYPERV_GUEST_OS_DEPLOYMENT_TEST_TEMPLATE_DESCRIPTION"
            },
            new()
            {
                Type = typeof(HypervGuestOsScalabilityTestTemplate),
                Title = "HYPERV_GUEST_OS_SCALABILITY_TEST_TEMPLATE_TITLE",
                Description = "HYPERV_GUEST_OS_SCALABILITY_TEST_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Hands out the shared array itself rather than a copy.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// Creates a new metadata object on each access, with only Type filled in.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(HypervSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Marks each entry enabled again.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
