using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI property values.
	/// </summary>
	[Serializable]
	[DataContract(Name = "MSFT_Disk_PartitionStyle_Values")]
	public enum DiskPartitionStyle
	{
		/// <summary>
		/// The default value 0 means the style is not known, for example on an uninitialized disk.
		/// </summary>
		[EnumMember] Unknown = 0,
		[EnumMember] MBR = 1,  // Master Boot Record.
		[EnumMember] GPT = 2,  // Globally Unique Identifier Partition Table.
	}
}
