using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI values as listed here.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Win32_Product_InstallState_Values")]
	public enum InstallState
	{
		/// <summary>
		/// Zero is Available, so an uninitialized value reads as Available, not Unknown.
		/// </summary>
		[EnumMember] Available = 0,  // The product or feature is installed but can recommend availability.
		[EnumMember] Installed = 1,  // The product or feature is installed.
		[EnumMember] UninstallPending = 2,  // The product is pending reboot and will be uninstalled on next reboot of the computer.
		[EnumMember] InstallPending = 3,  // The product is pending install and will be installed on the next reboot of the computer.
		[EnumMember] NotPresent = 4,  // The product or feature is not installed.
		[EnumMember] Removed = 5,  // The product is no longer advertised.
		/// <summary>
		/// Unknown is 6, not the default value.
		/// </summary>
		[EnumMember] Unknown = 6,  // The product or feature is not known, possibly invalid.
	}
}
