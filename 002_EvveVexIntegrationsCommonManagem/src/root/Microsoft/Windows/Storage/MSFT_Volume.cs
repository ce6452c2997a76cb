using System;
using System.IO;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage
{
	/// <summary>
	/// Read-only volume view. DriveLetter is nullable because a volume need not have a letter,
	/// while Size and SizeRemaining throw if absent.
	/// </summary>
	[ManagementType (Namespace = @"root\Microsoft\Windows\Storage")]
	public class MSFT_Volume : MSFT_StorageObject
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_Volume"/>.
		/// </summary>
		public MSFT_Volume ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_Volume"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_Volume ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}


		/// <summary>
		/// Gets the file path for the volume. This field is empty if the volume does not have a valid path.
		/// </summary>
		public virtual string VolumePath { get { return (string)DataItem ["Path"]; } }


		/// <summary>
		/// Gets the drive letter assigned to the volume. This property is mutable. To change the drive letter, use the Set-Partition cmdlet.
		/// </summary>
		public virtual char? DriveLetter { get { return (char?)DataItem ["DriveLetter"]; } }


		/// <summary>
		/// The match ignores case. A null or unrecognised name gives FileSystem.Unknown instead of
		/// throwing. Enum.TryParse also accepts a numeric string, which yields that number even if
		/// no member has it.
		/// </summary>
		public virtual FileSystem FileSystem { get { return Enum.TryParse<FileSystem> ( (string)DataItem ["FileSystem"], true, out var value ) ? value : FileSystem.Unknown; } }


		/// <summary>
		/// A free-form string providing information about volume consumption (for example, "Bronze tier").
		/// </summary>
		public virtual string FileSystemLabel { get { return (string)DataItem ["FileSystemLabel"]; } }


		/// <summary>
		/// Gets the file system type of the volume.
		/// </summary>
		public virtual FileSystemType FileSystemType { get { return (FileSystemType)(ushort)DataItem["FileSystemType"]; } }


		/// <summary>
		/// Indicates the size of the volume, in bytes.
		/// </summary>
		public virtual ulong Size { get { return (ulong)DataItem ["Size"]; } }


		/// <summary>
		/// Indicates the size of the remaining free space on the volume.
		/// </summary>
		public virtual ulong SizeRemaining { get { return (ulong)DataItem ["SizeRemaining"]; } }


		/// <summary>
		/// The drive type of the volume.
		/// </summary>
		public virtual DriveType DriveType { get { return (DriveType)(uint)DataItem["DriveType"]; } }


		/// <summary>
		/// The deduplication mode of the volume. Deduplication mode is per-volume. It is useful to consider volumes with the same deduplication mode. Volumes with deduplication mode <see cref="DedupMode.None"/> do not support deduplication.
		/// 
		/// Volume mode can be changed with the cmdlets Enable-DedupVolume and Disable-DedupVolume.
		/// </summary>
		public virtual DedupMode DedupMode { get { return (DedupMode)(uint)DataItem["DedupMode"]; } }
	}
}
