using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_StorageObject</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\Storage" )]
	public class MSFT_StorageObject : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_StorageObject"/>.
		/// </summary>
		public MSFT_StorageObject ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_StorageObject"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_StorageObject ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}


		/// <summary>
		/// Specifies a unique identifier that the storage management software generates.
		/// </summary>
		public virtual string ObjectId { get { return (string)DataItem["ObjectId"]; } }


		/// <summary>
		/// The unique identifier.
		/// </summary>
		public virtual string UniqueId { get { return (string)DataItem ["UniqueId"]; } }
	}
}
