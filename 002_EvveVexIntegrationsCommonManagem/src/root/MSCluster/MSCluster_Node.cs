using System.Management;

namespace EvveVex.Integrations.Common.Management.root.MSCluster
{
	/// <summary>
	/// Represents a node in a Windows failover cluster for a Windows Server 2016 OS.
	/// </summary>
	[ManagementType ( Namespace = "root\\MSCluster", Class = "MSCluster_Node" )]
	public class MSCluster_Node : ManagedSystemElement
	{
		/// <summary>
		/// Unique identifier for the cluster node. The value is a 128-bit Universal Unique Identifier (UUID) created by the failover clustering service on the first instance of the cache.
		/// </summary>
		public string Id { get { return (string)DataItem ["Id"]; } }
	}
}
