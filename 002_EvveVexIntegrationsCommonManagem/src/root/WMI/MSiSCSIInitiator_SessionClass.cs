/*
 * Wraps an iSCSI session and exposes its session id, target name and connections. The
 * ConnectionInformation data item is an array of embedded objects; on first read each one becomes
 * a connection wrapper and the array is kept.
 */
using System.Linq;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_SessionClass : ManagementEntity
    {
        /// <summary>
        /// Stays null until Connections is first read. After that it holds the same array on every
        /// later read.
        /// </summary>
        private MSiSCSIInitiator_ConnectionInformation[] _connections;

        public MSiSCSIInitiator_SessionClass() { }

        public MSiSCSIInitiator_SessionClass(ManagementBaseObject managementObject)
            : base(managementObject) { }

        /// <summary>
        /// Session identifier.
        /// </summary>
        public string SessionId => (string) DataItem["SessionId"];

        /// <summary>
        /// iSCSI target.
        /// </summary>
        public string TargetName => (string) DataItem["TargetName"];

        /// <summary>
        /// Connections.
        /// </summary>
        public MSiSCSIInitiator_ConnectionInformation[] Connections => _connections ?? (_connections = ((ManagementBaseObject[]) DataItem["ConnectionInformation"]).Select(c => new MSiSCSIInitiator_ConnectionInformation(c)).ToArray());
    }
}
