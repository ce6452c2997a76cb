using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_OptionalCompanion</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_OptionalCompanion" )]
	public class MSFT_OptionalCompanion : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_OptionalCompanion"/>.
		/// </summary>
		public MSFT_OptionalCompanion ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_OptionalCompanion"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_OptionalCompanion ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}

		/// <summary>
		/// Indicates the name of the feature to install.
		/// </summary>
		public string CompanionComponentName { get { return (string)DataItem ["CompanionComponentName"]; } }


		/// <summary>
		/// Indicates whether the feature is a management tool or not.
		/// </summary>
		public CompanionType CompanionType { get { return (CompanionType)(byte)DataItem ["CompanionType"]; } }


		/// <summary>
		/// Indicates whether or not an optional feature is enabled or not.
		/// </summary>
		public bool PrerequisiteEnabled { get { return (bool)DataItem ["PrerequisiteEnabled"]; } }
		/// <summary>
		/// True only for the RSAT companion type. Every other CompanionType value gives false.
		/// </summary>
		public bool IsAdministrationTool { get { return CompanionType == CompanionType.RSAT; } }
	}
}
