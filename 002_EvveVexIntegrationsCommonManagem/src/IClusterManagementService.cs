using System.Collections.Generic;
using EvveVex.Integrations.Common.Management.root.MSCluster;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Cluster management service interface.
  /// </summary>
	public interface IClusterManagementService : IManagementService
	{
    /// <summary>
    /// Indicates that Failover Clustering has been installed.
    /// </summary>
		bool IsInstalled { get; }
    /// <summary>
    /// Retrieve the local cluster instance.
    /// </summary>
    /// <returns></returns>
    MSCluster_Cluster GetCluster();
    /// <summary>
    /// Retrieve collection of cluster nodes.
    /// </summary>
    /// <returns></returns>
    IEnumerable<MSCluster_Node> GetNodes();
    /// <summary>
    /// Retrieve a collection of networks that is configured for the cluster.
    /// </summary>
    /// <returns></returns>
    IEnumerable<ClusterNetwork> GetClusterNetworks();
	}
}
