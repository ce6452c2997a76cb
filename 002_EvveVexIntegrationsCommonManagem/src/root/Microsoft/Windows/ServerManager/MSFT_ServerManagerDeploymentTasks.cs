using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerDeploymentTasks</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerDeploymentTasks" )]
	public class MSFT_ServerManagerDeploymentTasks : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerDeploymentTasks"/>.
		/// </summary>
		public MSFT_ServerManagerDeploymentTasks ()
			: base ()
		{
		}
	}
}
