using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers must match the WMI property values; changing them breaks mapping.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Msvm_VirtualSystemSettingData_AutomaticShutdownAction_Values")]
	public enum AutomaticShutdownAction
	{
		/// <summary>
		/// Values start at 2 because they mirror the WMI numbering.
		/// </summary>
		[EnumMember] TurnOff = 2,  // Turn off the virtual machine.
		[EnumMember] SaveState = 3,  // Save the state of the virtual machine.
		[EnumMember] Shutdown = 4,  // Shutdown the guest operating system and turn off the virtual machine.
	}
}
