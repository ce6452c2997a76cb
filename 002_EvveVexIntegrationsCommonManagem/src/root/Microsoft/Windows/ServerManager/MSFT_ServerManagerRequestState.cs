using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerRequestState</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerRequestState" )]
	public class MSFT_ServerManagerRequestState : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerRequestState"/>.
		/// </summary>
		public MSFT_ServerManagerRequestState ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerRequestState"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_ServerManagerRequestState ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public ServerManagerRequestState RequestState { get { return (ServerManagerRequestState)(byte)DataItem ["RequestState"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public bool RestartRequired { get { return (bool)DataItem ["RestartRequired"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public uint ProgressTicks { get { return (uint)DataItem ["ProgressTicks"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public uint TotalTicks { get { return (uint)DataItem ["TotalTicks"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string[] Warnings { get { return (string[])DataItem ["Warnings"] ?? new string[0]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public MSFT_ServerManagerDeploymentError Error { get { return new MSFT_ServerManagerDeploymentError ( (ManagementBaseObject)DataItem ["Error"] ); } }
	}
}
