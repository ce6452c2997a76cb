using System.Management;
using EvveVex.Integrations.Common.Properties;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_Disk</b>.
	/// </summary>
	[ManagementType (Namespace = @"root\Microsoft\Windows\Storage")]
	public class MSFT_Disk : MSFT_StorageObject
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_Disk"/>.
		/// </summary>
		public MSFT_Disk ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_Disk"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_Disk ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}


		/// <summary>
		/// Gets the file path for the disk. This field will be empty if the disk does not have a valid path.
		/// </summary>
		public virtual string DiskPath { get { return (string)DataItem["Path"]; } }


		/// <summary>
		/// Gets the disk's location. This is typically information provided by the manufacturer indicating where the drive is physically located.
		/// </summary>
		public virtual string Location { get { return (string)DataItem["Location"]; } }


		/// <summary>
		/// A friendly name for the object.
		/// </summary>
		public virtual string FriendlyName { get { return (string)DataItem["FriendlyName"]; } }


		/// <summary>
		/// Indicates the disk number. If for any reason the disk object does not represent a physical disk (e.g. a Storage Spaces virtual disk that does not exist), the value of this property is <see langword="null"/>.
		/// </summary>
		public virtual uint? Number { get { return (uint?)DataItem ["Number"]; } }


		/// <summary>
		/// Validated version of <see cref="Number"/>.
		/// </summary>
		public virtual uint DiskIndex
		{
			// Callers that need a real disk number use this. It turns a null Number into an
			// IntegrationException that names the ObjectId, instead of an
			// InvalidOperationException from Nullable.Value.
			get
			{
				// Number reads DataItem each time it is used, so this check and the return read
				// the property twice.
				if (!Number.HasValue)
					throw new IntegrationException (string.Format (Resources.InvalidDiskNumber, ObjectId));
				return Number.Value;
			}
		}


		/// <summary>
		/// A number that the manufacturer uses to identify the disk. Disks can share a serial number so it should not be assumed to be unique.
		/// </summary>
		public virtual string SerialNumber { get { return (string)DataItem["SerialNumber"]; } }


		/// <summary>
		/// Gets the number of partitions the disk contains.
		/// </summary>
		public virtual uint NumberOfPartitions { get { return (uint)DataItem ["NumberOfPartitions"]; } }


		/// <summary>
		/// The partition style of the disk.
		/// </summary>
		public virtual DiskPartitionStyle PartitionStyle { get { return (DiskPartitionStyle)(ushort)DataItem ["PartitionStyle"]; } }

		/// <summary>
		/// A number associated with the operating system using the disk, as opposed to the hardware. For example, the signature on an MBR disk is the sum of all the byte chunks of the MBR.
		/// </summary>
		public virtual uint Signature { get { return (uint)DataItem ["Signature"]; } }


		/// <summary>
		/// Indicates a value that has been specified at the time of initialization. For GPT, this is the DiskID field specified in the The ESP protocol specifies that this is a type 4 random GUID. For MBR disks, this value is typically 0 because there is no disk ID field on MBR disks.
		/// </summary>
		public virtual string Guid { get { return (string)DataItem["Guid"]; } }


		/// <summary>
		/// Indicates whether the disk is offline.
		/// </summary>
		public virtual bool IsOffline { get { return (bool)DataItem["IsOffline"]; } }


		/// <summary>
		/// Indicates whether the disk is online.
		/// </summary>
		public virtual bool IsOnline { get { return !IsOffline; } }


		/// <summary>
		/// If the disk is offline, the <see cref="OfflineReason"/> contains a reason why the disk is offline. If the disk is online, it has a value of 0.
		/// </summary>
		public virtual ushort OfflineReason { get { return (ushort)DataItem["OfflineReason"]; } }


		/// <summary>
		/// Indicates whether the disk is read-only.
		/// </summary>
		public virtual bool IsReadOnly { get { return (bool)DataItem["IsReadOnly"]; } }


		/// <summary>
		/// Indicates whether the disk contains critical system data. For example, you cannot take critical system disks offline.
		/// </summary>
		public virtual bool IsSystem { get { return (bool)DataItem["IsSystem"]; } }


		/// <summary>
		/// Indicates whether the disk is part of a cluster.
		/// </summary>
		public virtual bool IsClustered { get { return (bool)DataItem["IsClustered"]; } }
		/// <summary>
		/// Unboxes a bool, so a null value throws rather than reading as false.
		/// </summary>
		public virtual bool IsHighlyAvailable { get { return (bool)DataItem["IsHighlyAvailable"]; } }
		/// <summary>
		/// Unboxes a bool, so a null value throws rather than reading as false.
		/// </summary>
		public virtual bool IsScaleOut { get { return (bool)DataItem["IsScaleOut"]; } }


		/// <summary>
		/// Indicates whether or not the disk is a boot disk. The underlying provider typically sets this value if the disk contains either the currently running operating system or the whole operating system (if we are currently in the WinPE operating system environment).
		/// </summary>
		public virtual bool IsBoot { get { return (bool)DataItem ["IsBoot"]; } }


		/// <summary>
		/// Indicates whether the disk is used to boot the operating system.
		/// </summary>
		public virtual bool BootFromDisk { get { return (bool)DataItem["BootFromDisk"]; } }


		/// <summary>
		/// The size in bytes of the disk.
		/// </summary>
		public virtual ulong Size { get { return (ulong)DataItem ["Size"]; } }


		/// <summary>
		/// Derived from <see cref="Size"/>, reports the expected partition style to use.
		/// </summary>
		public virtual DiskPartitionStyle PreferredPartitionStyle
		{
			// Only the size is considered, never the current PartitionStyle. 2199023255552 is 2^41
			// bytes, which is 2 TiB. The comparison is strictly greater, so a disk of exactly 2
			// TiB gets MBR and one byte more gets GPT.
			get
			{
				// Files in NTFS have a maximum size of 16TB. However, some applications are hard coded to not allow you to put big files on MBR volumes. 
				// For this reason, it is preferable to always allocate data files to GPT volumes, since the maximum volume and partition size limitation are higher.
				if ( Size > 2199023255552 )	// 2 TB
					return DiskPartitionStyle.GPT;
				// Only GPT partitions can be used as a boot partition in a UEFI-based BIOS.
				return DiskPartitionStyle.MBR;
			}
		}


		/// <summary>
		/// Indicates the largest free contiguous extent on the disk (that cannot be allocated for anything else) in bytes, which may or may not be 1 MB aligned.
		/// </summary>
		public ulong LargestFreeExtent { get { return (ulong)DataItem["LargestFreeExtent"]; } }
	}
}
