using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers follow the WMI property, which skips 1.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Win32_Volume_FileSystemType_Values")]
	public enum FileSystemType
	{
		/// <summary>
		/// The default value 0 maps to Unknown.
		/// </summary>
		[EnumMember] Unknown = 0,
		[EnumMember] UFS = 2,  // Unix File System
		[EnumMember] HFS = 3,  // Hierarchical File System
		[EnumMember] FAT = 4,
		[EnumMember] FAT16 = 5,
		[EnumMember] FAT32 = 6,
		[EnumMember] NTFS4 = 7,  // DOS partition that can be read from and written to under Windows NT 4.0
		[EnumMember] NTFS5 = 8,  // DOS partition that can be read from and written to under Windows NT 5.0
		[EnumMember] XFS = 9,  // XDF File System
		[EnumMember] AFS = 10,  // Andrew File System
		[EnumMember] EXT2 = 11,  // Linux EXT2 partition, mount it to access. There is also an interface to the files, as used on Win95.
		[EnumMember] EXT3 = 12,  // Linux EXT3 partition, mount it to access.
		[EnumMember] ReiserFS = 13,  // Linux ReiserFS partition, mount it to access.
		[EnumMember] NTFS = 14,  // NTFS partition.
		[EnumMember] ReFS = 15,  // ReFS partition.
		/// <summary>
		/// CSVFS values sit at 32768 and above, apart from the rest of the list.
		/// </summary>
		[EnumMember] CSVFS_NTFS = 32768,  // CSVFS volume based on NTFS.
		[EnumMember] CSVFS_ReFS = 32769,  // CSVFS volume based on ReFS.
	}
}
