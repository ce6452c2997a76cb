using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
	/// <summary>
	/// Represents the WMI management class <b>Win32_LogicalFileSecuritySetting</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\CIMV2" )]
	public class Win32_LogicalFileSecuritySetting : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="Win32_LogicalFileSecuritySetting"/>.
		/// </summary>
		public Win32_LogicalFileSecuritySetting ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="Win32_LogicalFileSecuritySetting"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public Win32_LogicalFileSecuritySetting ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}


		/// <summary>
		/// A short textual description (one- line string) of the object.
		/// </summary>
		public string Caption { get { return (string)DataItem ["Caption"]; } }


		/// <summary>
		/// Provides a textual description of the object.
		/// </summary>
		public string Description { get { return (string)DataItem["Description"]; } }


		/// <summary>
		/// A string used to identify files having identical access, audit and discretionary access control lists (DACL) as well as the owner.
		/// </summary>
		public string SettingId { get { return (string)DataItem ["SettingID"]; } }


		/// <summary>
		/// Unsigned 32-bit integer value that specifies a set of bit flags that qualify a security descriptor. The individual bit flags are defined in the Microsoft Platform SDK.
		/// </summary>
		public uint ControlFlags { get { return (uint)DataItem ["ControlFlags"]; } }


		/// <summary>
		/// Boolean value that, if TRUE, will allow only the administrator, the owner or both, of a resource (file or directory) to change discretionary access control lists and audit entries associated with the resource. If TRUE, other users will only be able to grant rights to that resource and the file owner will be able to use "take ownership" rights to take owner ship of that file. If FALSE, all users will be able to change access control lists, and audit entries and the file owner will not be able to take ownership of that resource.
		/// </summary>
		public bool OwnerPermissions { get { return (bool)DataItem["OwnerPermissions"]; } }


		/// <summary>
		/// String that contains the path to a file or directory.
		/// </summary>
		public string LogicalFilePath { get { return (string)DataItem ["Path"]; } }
	}
}
