using System.Linq;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.MSCluster
{
	/// <summary>
	/// Represents a failover cluster for a Windows Server 2016 OS.
	/// </summary>
	[ManagementType ( Namespace = "root\\MSCluster", Class = "MSCluster_Cluster" )]
	public class MSCluster_Cluster : ManagedSystemElement
	{
    /// <summary>
    /// Windows failover cluster's fully qualified domain name.
    /// </summary>
    public string Fqdn { get { return (string)DataItem ["Fqdn"]; } }
    /// <summary>
    /// Domain name.
    /// </summary>
    public string Domain { get { return string.Join ( ".", Fqdn.Split ( '.' ).Skip ( 1 ) ); } }
	}
}
