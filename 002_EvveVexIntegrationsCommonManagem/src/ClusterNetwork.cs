using EvveVex.Integrations.Common.Management.root.MSCluster;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// A failover cluster network with the node interfaces attached to it.
  /// </summary>
  public class ClusterNetwork
  {
    /// <summary>
    /// The cluster network.
    /// </summary>
    public MSCluster_Network Network { get; set; }
    /// <summary>
    /// The node interfaces on this network.
    /// </summary>
    public MSCluster_NetworkInterface[] Interfaces { get; set; }
  }
}
