using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    /// <summary>
    /// Persistent login entry naming a target and the portal used to reach it.
    /// </summary>
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_PersistentLoginClass : ManagementEntity
    {
        /// <summary>
        /// Cached portal wrapper, built from the embedded TargetPortal object on first access.
        /// </summary>
        private MSiSCSIInitiator_Portal _portal;

        /// <summary>
        /// Name of the iSCSI target.
        /// </summary>
        public string TargetName => (string) DataItem["TargetName"];

        /// <summary>
        /// Portal exporting the target.
        /// </summary>
        public MSiSCSIInitiator_Portal TargetPortal => _portal ?? (_portal = new MSiSCSIInitiator_Portal((ManagementBaseObject) DataItem["TargetPortal"]));
    }
}
