/*
 * Serves a single Proxmox guest OS deployment template and the Proxmox selection template, with
 * ResetAvailability setting the entry's Enabled flag back to true.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.ProxmoxGuestOS;

namespace EvveVex.SmartDeployment.Extensions.Depot
{
    public class ProxmoxTemplateDepot : TemplateDepot
    {
        /// <summary>
        /// One entry only, shared by all instances because the array is static.
        /// </summary>
        private static readonly TemplateMetadata[] Metadata =
        {
            new()
            {
                Type = typeof(ProxmoxGuestOsDeploymentTemplate),
                Title = "PROXMOX_GUEST_OS_DEPLOYMENT_TEMPLATE_TITLE",
                Description = "PROXMOX_GUEST_OS_DEPLOYMENT_TEMPLATE_DESCRIPTION"
            }
        };

        /// <summary>
        /// Same array on every call, not a copy.
        /// </summary>
        public override TemplateMetadata[] Templates { get => Metadata; }

        /// <summary>
        /// New object per read, with only Type set.
        /// </summary>
        public override TemplateMetadata SelectionTemplate => new() { Type = typeof(ProxmoxSelectionTemplate) };

        public override void ResetAvailability()
        {
            // Sets Enabled to true on the single entry.
            Array.ForEach(Templates, t => t.Enabled = true);
        }
    }
}
