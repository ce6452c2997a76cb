using System.Management;

namespace EvveVex.Integrations.Common.Management.root.MSCluster
{
	/// <summary>
	/// Represents the <b>MSCluster_Network</b> WMI class types.
	/// </summary>
	[ManagementType ( Namespace = "root\\MSCluster", Class = "MSCluster_Network" )]
	public class MSCluster_Network : ManagedSystemElement
	{
		/// <summary>
		/// The network role.
		/// </summary>
		/// <list type="table">
		/// <listheader>
		/// <term>Value</term>
		/// <description>Description</description>
		/// </listheader>
		/// <item>
		/// <term>0</term>
		/// <description><b>ClusterNetworkRoleNone.</b> No use in the cluster.</description>
		/// </item>
		/// <item>
		/// <term>1</term>
		/// <description><b>ClusterNetworkRoleInternalUse.</b> Only cluster network traffic between nodes (for example, heartbeats and node-to-node communication).</description>
		/// </item>
		/// <item>
		/// <term>2</term>
		/// <description><b>ClusterNetworkRoleClientAccess.</b> Client communication (that is, users and applications) with the cluster.</description>
		/// </item>
		/// </list>
		public ClusterNetworkRole Role { get { return (ClusterNetworkRole)(uint)DataItem ["Role"]; } }
	}
}
