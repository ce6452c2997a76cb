using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
	/// <summary>
	/// Numbers mirror the WMI property; zero means no deduplicated data.
	/// </summary>
	[Serializable]
	[DataContract(Name = "MSFT_DedupVolume_DataAccessEnabled_Values")]
	public enum DedupMode
	{
		/// <summary>
		/// Default value of the enum maps to Disabled.
		/// </summary>
		[EnumMember] Disabled = 0,  // The volume does not contain any deduplicated data.
		[EnumMember] GeneralPurpose = 1,  // The volume is optimized for general purpose file servers.
		[EnumMember] HyperV = 2,  // The volume is optimized for Hyper-V VHD(x) files.
		[EnumMember] Backup = 3,  // The volume is optimized for virtual backup drives.
		/// <summary>
		/// Dedup is on, but the volume details could not be read.
		/// </summary>
		[EnumMember] NotAvailable = 4,  // Dedup is enabled but the volume information is not available.
	}
}
