/*
 * Cluster network roles as unsigned values; Both is 3, which equals Cluster (1) combined bitwise
 * with Client (2).
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	[Serializable]
	[DataContract(Name = "MSCluster_Network_Role_Values")]
	public enum ClusterNetworkRole : uint
	{
		[EnumMember] None				= 0x00000000,
		[EnumMember] Cluster		= 0x00000001,
		[EnumMember] Client			= 0x00000002,
		[EnumMember] Both			  = 0x00000003,
	}
}
