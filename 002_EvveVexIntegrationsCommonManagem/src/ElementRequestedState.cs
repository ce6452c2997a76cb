using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Has a contract name of its own, apart from ElementEnabledState, because the numbers mean
	/// different things from 5 upward.
	/// </summary>
	[Serializable]
	[DataContract(Name = "CIM_EnabledLogicalElement_RequestedState_Values")]
	public enum ElementRequestedState
	{
		/// <summary>
		/// Values are sent to the state-change request and must match the WMI numbering.
		/// </summary>
		[EnumMember] Unknown = 0,  // The unknown state value.
		[EnumMember] Other = 1,  // The reported state is something other than the predefined values.
		[EnumMember] Enabled = 2,  // The resource is enabled.
		[EnumMember] Disabled = 3,  // The resource is disabled.
		[EnumMember] ShutDown = 4,  // The resource is in the process of going to a Disabled state.
		/// <summary>
		/// NoChange is 5, while the same number means NotApplicable in ElementEnabledState.
		/// </summary>
		[EnumMember] NoChange = 5,  // The element is left in its current state.
		[EnumMember] Offline = 6,  // Equivalent to the Enabled-but-Offline value in the EnabledState property.
		[EnumMember] Test = 7,  // The element is in the process of starting, and can drop new requests.
		[EnumMember] Deferred = 8,  // The element might be completing commands, and will drop any new requests.
		[EnumMember] Quiesce = 9,  // The element is enabled, but in a restricted mode.
		/// <summary>
		/// Reboot and Reset are request-only values with no matching enabled state.
		/// </summary>
		[EnumMember] Reboot = 10,  // The element is in the process of going to an Enabled state.
		[EnumMember] Reset = 11,  // The element is completing commands and is enabled for new requests.
		/// <summary>
		/// Here NotApplicable is 12, not 5.
		/// </summary>
		[EnumMember] NotApplicable = 12,  // The element does not support being enabled or disabled.
	}
}
