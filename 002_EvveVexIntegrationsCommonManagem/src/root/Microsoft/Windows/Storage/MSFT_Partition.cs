using System;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_Partition</b>.
	/// </summary>
	[ManagementType (Namespace = @"root\Microsoft\Windows\Storage")]
	public class MSFT_Partition : MSFT_StorageObject
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_Partition"/>.
		/// </summary>
		public MSFT_Partition ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_Partition"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_Partition ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}

		
		/// <summary>
		/// The unique identifier of the disk that contains this partition.
		/// </summary>
		public virtual string DiskId { get { return (string)DataItem ["DiskId"]; } }


		/// <summary>
		/// Indicates the number of the disk for this object.
		/// </summary>
		public virtual uint DiskNumber { get { return (uint)DataItem["DiskNumber"]; } }


		/// <summary>
		/// Specifies the partition number for the disk object.
		/// </summary>
		public virtual uint PartitionNumber { get { return (uint)DataItem["PartitionNumber"]; } }


		/// <summary>
		/// Indicates the drive letter for a particular partition. To change the drive letter, use the <b>Set-Partition</b> cmdlet.
		/// </summary>
		public virtual char DriveLetter { get { return (char)DataItem["DriveLetter"]; } }


		/// <summary>
		/// The list of volume access paths for the partition. The first entry in this list is the primary access path. A set of access paths on Windows Server 2012 could be similar to the following: - A:\ - C:\PartitionA - C:\PartitionAlias - D9B72546 - 5f5f597c9d0d514d8d862ed391a52168 - D9B72546 - 88B7932E
		/// </summary>
		public virtual string[] AccessPaths { get { return (string[])DataItem ["AccessPaths"]; } }


		/// <summary>
		/// Represents the operational status of the partition.
		/// </summary>
		public virtual ushort OperationalStatus { get { return (ushort)DataItem ["OperationalStatus"]; } }


		/// <summary>
		/// Represents the transition state of the partition.
		/// </summary>
		public virtual ushort TransitionState { get { return (ushort)DataItem ["TransitionState"]; } }


		/// <summary>
		/// Specifies the size of the partition in bytes. To change the size of the partition, use the <b>Resize-Partition</b> cmdlet.
		/// </summary>
		public virtual ulong Size { get { return (ulong)DataItem ["Size"]; } }


		/// <summary>
		/// Each partition carries either an MBR type or a GPT type. The presence of MbrType chooses
		/// which one to map into PartitionType.
		/// </summary>
		public virtual PartitionType Type
		{
			// A null MbrType is the only test for GPT. If both fields are null, GptType is parsed
			// from null and Guid.Parse throws.
			get
			{
				// NOTE: To set a GPT partition type, use the Set-Partition cmdlet with the GptType argument.
				//		 To set an MBR partition type, use the Set-Partition cmdlet with the MbrType argument.
				if ( DataItem["MbrType"] != null )
					return (PartitionType)MbrType;
				// The GUID is mapped by PartitionTypeConverter; how it treats an unknown GUID is
				// decided there.
				return PartitionTypeConverter.Convert ( GptType );
			}
		}


		/// <summary>
		/// Specifies the MBR type of the partition that you want to fetch.
		/// </summary>
		public virtual ushort MbrType { get { return (ushort)DataItem ["MbrType"]; } }


		/// <summary>
		/// Specifies the GPT type of the partition that you want to fetch.
		/// </summary>
		public virtual Guid GptType { get { return Guid.Parse ( (string)DataItem ["GptType"] ); } }


		/// <summary>
		/// Indicates the unique identifier for a partition. This value is only valid for partitions that have a GUID Partition Table (GPT) layout. You can use the unique ID to return a disk.
		/// </summary>
		public virtual Guid Guid { get { return Guid.Parse ( (string)DataItem ["Guid"] ); } }


		/// <summary>
		/// Indicates whether the disk is made read-only.
		/// </summary>
		public virtual bool IsReadOnly { get { return (bool)DataItem ["IsReadOnly"]; } }
		/// <summary>
		/// Unboxes a bool, so a null value throws rather than reading as false.
		/// </summary>
		public virtual bool IsOffline { get { return (bool)DataItem["IsOffline"]; } }
		/// <summary>
		/// Unboxes a bool, so a null value throws rather than reading as false.
		/// </summary>
		public virtual bool IsSystem { get { return (bool)DataItem["IsSystem"]; } }


		/// <summary>
		/// Indicates whether this partition is accessible by using the boot loader.
		/// </summary>
		public virtual bool IsBoot { get { return (bool)DataItem ["IsBoot"]; } }


		/// <summary>
		/// Indicates whether this partition is a boot volume. This value is only valid for partitions with an Master Boot Record (MBR) layout. This property has no relevance on partitions that have a GPT layout.
		/// </summary>
		public virtual bool IsActive { get { return (bool)DataItem ["IsActive"]; } }


		/// <summary>
		/// Indicates whether the partition is a hidden partition.
		/// </summary>
		public virtual bool IsHidden { get { return (bool)DataItem ["IsHidden"]; } }


		/// <summary>
		/// Indicates whether this volume is a shadow copy of another volume. Shadow copies use a Copy-on-write (COW) algorithm, similar to common Storage Area Networks (SANs). Shadow copies are accessible like normal volumes.
		/// </summary>
		public virtual bool IsShadowCopy { get { return (bool)DataItem ["IsShadowCopy"]; } }


		/// <summary>
		/// Indicates if a default drive letter is assigned to the partition. To assign a default drive letter, use the Set-Partition cmdlet.
		/// </summary>
		public virtual bool NoDefaultDriveLetter { get { return (bool)DataItem ["NoDefaultDriveLetter"]; } }
	}
}
