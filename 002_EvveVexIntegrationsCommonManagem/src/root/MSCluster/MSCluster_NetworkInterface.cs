using System.Management;

namespace EvveVex.Integrations.Common.Management.root.MSCluster
{
	/// <summary>
	/// Represents the <b>MSCluster_NetworkInterface</b> WMI class types.
	/// </summary>
	[ManagementType ( Namespace = "root\\MSCluster", Class = "MSCluster_NetworkInterface" )]
	public class MSCluster_NetworkInterface : ManagedSystemElement
	{
    // Misnomer - the name here does not match the NetConnectionID value, it's the name in the MSCluster_Network class
    public string Adapter { get { return (string)DataItem ["Adapter"]; } }
    // NetConnectionId is the correct value
    public string AdapterId { get { return (string)DataItem ["AdapterId"]; } }
		/// <summary>
		/// The owning node's name as a plain string. Match it against MSCluster_Node.Name.
		/// </summary>
		public string Node { get { return (string)DataItem["Node"]; } }
		/// <summary>
		/// The cluster network name as a plain string. Match it against MSCluster_Network.Name, not
		/// an adapter's connection name.
		/// </summary>
		public string Network { get { return (string)DataItem ["Network"]; } }
	}
}
