using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI EnabledState values.
	/// </summary>
	[Serializable]
	[DataContract(Name = "CIM_EnabledLogicalElement_EnabledState_Values")]
	public enum ElementEnabledState
	{
		/// <summary>
		/// The default value 0 maps to Unknown.
		/// </summary>
		[EnumMember] Unknown = 0,  // The implementation cannot report on EnabledState.
		[EnumMember] Other = 1,  // The EnabledState of the element is some other value.
		/// <summary>
		/// Enabled and Disabled are 2 and 3, not 1 and 0, so they cannot be treated as booleans.
		/// </summary>
		[EnumMember] Enabled = 2,  // The element is enabled.
		[EnumMember] Disabled = 3,  // The element is disabled.
		[EnumMember] ShuttingDown = 4,  // The element is in the process of going to a Disabled state.
		[EnumMember] NotApplicable = 5,  // The element does not support being enabled or disabled.
		/// <summary>
		/// Enabled but offline: this must not be read as fully enabled.
		/// </summary>
		[EnumMember] EnabledButOffline = 6,  // The element is enabled but offline.
		[EnumMember] InTest = 7,  // The element is in a test state.
		[EnumMember] Deferred = 8,  // The element might be completing commands, and will drop any new requests.
		[EnumMember] Quiesce = 9,  // The element is enabled but in a restricted mode.
		/// <summary>
		/// Values above 10 are outside this list and will not map to a member.
		/// </summary>
		[EnumMember] Starting = 10,  // The element is in the process of going to an Enabled state.
	}
}
