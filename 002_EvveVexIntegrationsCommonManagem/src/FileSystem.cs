using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI property values.
	/// </summary>
	[Serializable]
	[DataContract(Name = "MSFT_Volume_FileSystem_Values")]
	public enum FileSystem
	{
		/// <summary>
		/// A default value reads as Unknown; NTFS has a value of its own.
		/// </summary>
		[EnumMember] Unknown = 0,
		[EnumMember] NTFS = 6,
		[EnumMember] ExFAT = 1,
		[EnumMember] FAT = 2,
		[EnumMember] FAT32 = 3,
		[EnumMember] ReFS = 4,
		/// <summary>
		/// Cluster Shared Volume file system.
		/// </summary>
		[EnumMember] CSVFS = 5,  // Cluster Shared Volume resilient filesystem
	}
}
