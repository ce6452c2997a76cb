using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerDeploymentError</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerDeploymentError" )]
	public class MSFT_ServerManagerDeploymentError : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerDeploymentError"/>.
		/// </summary>
		public MSFT_ServerManagerDeploymentError ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerDeploymentError"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_ServerManagerDeploymentError ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}

		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string ErrorMessage { get { return (string)DataItem ["ErrorMessage"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string ErrorId { get { return (string)DataItem ["ErrorId"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public byte ErrorCategory { get { return (byte)DataItem ["ErrorCategory"]; } }
	}
}
