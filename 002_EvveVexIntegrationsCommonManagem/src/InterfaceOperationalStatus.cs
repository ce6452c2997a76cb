using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers start at 1, so the default value 0 maps to no member.
	/// </summary>
	[Serializable]
	[DataContract(Name = "MSFT_NetAdapter_InterfaceOperationalStatus_Values")]
	public enum InterfaceOperationalStatus
	{
		/// <summary>
		/// Only Up means the interface can pass traffic.
		/// </summary>
		[EnumMember] Up = 1,  // The interface is up and is able to pass packets.
		[EnumMember] Down = 2,  // The interface is down.
		[EnumMember] Testing = 3,  // The interface is in a test state.
		[EnumMember] Unknown = 4,  // The status of the interface cannot be determined.
		[EnumMember] Dormant = 5,  // The interface is dormant.
		[EnumMember] NotPresent = 6,  // A component (typically a hardware component) is missing.
		[EnumMember] LowerLayerDown = 7,  // The interface is down because one of its child interfaces is down.
	}
}
