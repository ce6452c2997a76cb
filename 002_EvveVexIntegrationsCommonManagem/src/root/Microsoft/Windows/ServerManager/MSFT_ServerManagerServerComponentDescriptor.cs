using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerServerComponentDescriptor</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerServerComponentDescriptor" )]
	public class MSFT_ServerManagerServerComponentDescriptor : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerServerComponentDescriptor"/>.
		/// </summary>
		public MSFT_ServerManagerServerComponentDescriptor ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerServerComponentDescriptor"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_ServerManagerServerComponentDescriptor ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}
	}
}
