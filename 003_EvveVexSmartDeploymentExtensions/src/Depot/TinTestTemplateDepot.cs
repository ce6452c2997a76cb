/*
 * Serves the test versions of the two Tin deployment templates (ESX and Hyperv) and reuses the Tin
 * selection template. ResetAvailability sets both entries' Enabled flags back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Test;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class TinTestTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// Static array shared by all instances; entries are built with an explicit type name,
        /// which yields the same objects as the target-typed new() used elsewhere.
        /// </summary>
        private static readonly TemplateMetadata[] Metadata =
        {
            new TemplateMetadata()
            {
                Type = typeof(TinEsxDeploymentTestTemplate),
                Title = "TIN_ESX_TEST_TEMPLATE_TITLE",
                Description = "TIN_ESX_TEST_TEMPLATE_DESCRIPTION"
            },
            new TemplateMetadata()
            {
                Type = typeof(TinHypervDeploymentTestTemplate),
                Title = "TIN_HYPERV_TEST_TEMPLATE_TITLE",
                Description = "TIN_HYPERV_TEST_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Same array on every call, not a copy.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// Fresh object per read, with only Type set.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(TinSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Marks both test entries enabled again.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
