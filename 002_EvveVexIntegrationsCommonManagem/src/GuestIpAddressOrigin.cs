using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI values.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Msvm_GuestNetworkAdapterConfiguration_IPAddresses_Values")]
	public enum GuestIpAddressOrigin
	{
		/// <summary>
		/// The default value 0 maps to Unknown.
		/// </summary>
		[EnumMember] Unknown = 0,  // Origin of the IP address is unknown.
		[EnumMember] Other = 1,  // Each operating system may have several categories that do not fit in the other defined classifications and can be included here.
		[EnumMember] Static = 2,  // IP address was set manually.
	}
}
