/*
 * Lists the bandwidth reservation modes of a virtual Ethernet switch, serialized under the WMI
 * values contract name.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	[Serializable]
	[DataContract(Name = "Msvm_EthernetSwitchSettingData_BandwidthReservationMode_Values")]
	public enum BandwidthReservationMode
	{
		[EnumMember] Default = 0,
		[EnumMember] Weight = 1,
		[EnumMember] Absolute = 2,
		[EnumMember] None = 3,
	}
}
