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
		/// Unknown and NTFS share 0, so a default value reads as either name and cannot be told
		/// apart.
		/// </summary>
		[EnumMember] Unknown = 0,
		[EnumMember] NTFS = 0,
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
