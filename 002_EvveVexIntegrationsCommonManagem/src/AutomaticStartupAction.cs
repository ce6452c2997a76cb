using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI property values and must not be renumbered.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Msvm_VirtualSystemSettingData_AutomaticStartupAction_Values")]
	public enum AutomaticStartupAction
	{
		/// <summary>
		/// Values start at 2 to match WMI; zero is not a defined member.
		/// </summary>
		[EnumMember] None = 2,  // Do not automatically start the virtual machine when the physical machine is started.
		[EnumMember] RestartIfPreviouslyActive = 3,  // Automatically start the virtual machine only if it was running when the physical machine was shut down.
		[EnumMember] AlwaysStart = 4,  // Always start the virtual machine when the physical machine is started.
	}
}
