/*
 * Wraps a root\CIMV2 access control entry so callers can read and edit its mask, flags, type and
 * trustee as typed values held in DataItem.
 */
using System.Management;
using System.Security.AccessControl;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
	[ManagementType ( Namespace = @"root\CIMV2" )]
	public class Win32_ACE : ManagementEntity
	{
		public Win32_ACE ()
			: base ()
		{
		}

		public Win32_ACE ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}

		public ulong TimeCreated { get { return (ulong)DataItem["TIME_CREATED"]; } }
		public uint AccessMask { get { return (uint)DataItem["AccessMask"]; } set { DataItem["AccessMask"] = value; } }
		/// <summary>
		/// WMI stores the flags as uint, so the value is unboxed as uint and narrowed to the
		/// byte-based enum; the setter widens it back so WMI receives a uint again.
		/// </summary>
		public AceFlags AceFlags { get { return (AceFlags)(byte)(uint)DataItem["AceFlags"]; } set { DataItem["AceFlags"] = (uint)(byte)value; } }
		public AceType AceType { get { return (AceType)(byte)(uint)DataItem["AceType"]; } set { DataItem["AceType"] = (uint)(byte)value; } }
		public string GuidInheritedObjectType { get { return (string)DataItem["GuidInheritedObjectType"]; } }
		public string GuidObjectType { get { return (string)DataItem["GuidObjectType"]; } }
		/// <summary>
		/// Each read builds a new wrapper around the embedded trustee object.
		/// </summary>
		public Win32_Trustee Trustee { get { return new Win32_Trustee ( (ManagementBaseObject)DataItem["Trustee"] ); } set { DataItem["Trustee"] = value.DataItem; } }

		public bool IsInherited { get { return AceFlags.HasFlag ( AceFlags.Inherited ); } }
	}
}
