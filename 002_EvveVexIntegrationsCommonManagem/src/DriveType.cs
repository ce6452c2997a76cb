using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI property values and must not be renumbered.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Win32_LogicalDisk_DriveType_Values")]
	public enum DriveType
	{
		/// <summary>
		/// The default value 0 maps to Unknown.
		/// </summary>
		[EnumMember] Unknown = 0,  // The drive type cannot be determined.
		[EnumMember] InvalidRootPath = 1,  // The root path is invalid.
		/// <summary>
		/// Values 2 to 6 follow the WMI numbering; adding members in between would shift meaning.
		/// </summary>
		[EnumMember] Removable = 2,  // The drive can be removed from the drive.
		[EnumMember] Fixed = 3,  // The disk cannot be removed from the drive.
		[EnumMember] Remote = 4,  // The drive is a remote (network) drive.
		[EnumMember] CDROM = 5,  // The drive is a CD-ROM drive.
		[EnumMember] RAMDisk = 6,  // The drive is a RAM disk.
	}
}
