using System.Linq;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager
{
	/// <summary>
	/// Represents a WMI object of the management class type <b>MSFT_ServerManagerServerComponent</b>.
	/// </summary>
	[ManagementType ( Namespace = @"root\Microsoft\Windows\ServerManager", Class = "MSFT_ServerManagerServerComponent" )]
	public class MSFT_ServerManagerServerComponent : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerServerComponent"/>.
		/// </summary>
		public MSFT_ServerManagerServerComponent ()
			: base ()
		{
		}


		/// <summary>
		/// Creates a new <see cref="MSFT_ServerManagerServerComponent"/>.
		/// </summary>
		/// <param name="managementObject"></param>
		public MSFT_ServerManagerServerComponent ( ManagementBaseObject managementObject )
			: base ( managementObject )
		{
		}

		/// <summary>
		/// Resolved from UniqueName on every read. What happens for an unknown name is up to
		/// ServerComponents.GetComponent.
		/// </summary>
		public ServerComponent Component { get { return ServerComponents.GetComponent ( UniqueName ); } }
		/// <summary>
		/// Indicates a unique string identifier for a role, role service, or feature. This property is used by all multi-string parameters that take in a role, feature, or role service name.
		/// </summary>
		public string UniqueName { get { return (string)DataItem ["UniqueName"]; } }


		/// <summary>
		/// Indicates a human readable name for a localized role, role service, or feature. This is the string that is seen in server manager UI.
		/// </summary>
		public string DisplayName { get { return (string)DataItem ["DisplayName"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string Description { get { return (string)DataItem ["Description"]; } }


		/// <summary>
		/// Indicates a unique numerical ID. Not unique to a specific feature or role.
		/// </summary>
		public int NumericId { get { return (int)DataItem ["NumericId"]; } }


		/// <summary>
		/// Indicates the operating system major version number where the unique name became available.
		/// </summary>
		public int MajorVersion { get { return (int)DataItem ["MajorVersion"]; } }


		/// <summary>
		/// Indicates the operating system minor version number where the unique name became available.
		/// </summary>
		public int MinorVersion { get { return (int)DataItem ["MinorVersion"]; } }


		/// <summary>
		/// Indicates whether the feature is installed on the machine that the query is connecting to.
		/// </summary>
		public InstallState InstallState { get { return (InstallState)(byte)DataItem ["Installed"]; } }


		/// <summary>
		/// Indicates if the component is a Role, Role Service, or Feature.
		/// </summary>
		public byte FeatureType { get { return (byte)DataItem ["FeatureType"]; } }


		/// <summary>
		/// Indicates if the component is a child component of another component.
		/// </summary>
		public string ParentName { get { return (string)DataItem["ParentName"]; } }


		/// <summary>
		/// Indicates the list of child components of this component.
		/// </summary>
		public string[] SubFeatures { get { return (string[])DataItem ["SubFeatures"]; } }


		/// <summary>
		/// Indicates the list of dependencies required by this component that are not already a parent of a component A component that is a parent of a current component is an "ancestor".
		/// </summary>
		public string[] NonAncestorDependencies { get { return (string[])DataItem ["NonAncestorDependencies"]; } }


		/// <summary>
		/// Indicates the list of unique names that are mutually exclusive with this component.
		/// </summary>
		public string[] MutualExclusions { get { return (string[])DataItem ["MutualExclusions"]; } }


		/// <summary>
		/// Indicates whether the component automatically gets enabled when its parent component is enabled.
		/// </summary>
		public bool InstallWithParentByDefault { get { return (bool)DataItem["InstallWithParentByDefault"]; } }


		/// <summary>
		/// May be null. Unlike Warnings and OptionalCompanions, there is no empty-array fallback
		/// here.
		/// </summary>
		public string[] Deploys { get { return (string[])DataItem ["Deploys"]; } }


		/// <summary>
		/// A new wrapper is built on each read. A null Descriptor is passed straight to the
		/// constructor.
		/// </summary>
		public MSFT_ServerManagerServerComponentDescriptor Descriptor { get { return new MSFT_ServerManagerServerComponentDescriptor ( (ManagementBaseObject)DataItem ["Descriptor"] ); } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public byte ConfigurationStatus { get { return (byte)DataItem ["ConfigurationStatus"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string EventQuery { get { return (string)DataItem ["EventQuery"]; } }


		/// <summary>
		/// Must have a default value.
		/// </summary>
		public string[] BestPracticeModels { get { return (string[])DataItem ["BestPracticeModels"]; } }


		/// <summary>
		/// Indicates a string that is seen in the post-install dialog. By default, the string should be "To complete setup, start <<SERVER MANAGER TILE>>", where <<SERVER MANAGER TILE>> is each component's management tool.
		/// </summary>
		public string PostInstallDescription { get { return (string)DataItem ["PostInstallDescription"]; } }


		/// <summary>
		/// Indicates a string that is seen in the post-uninstall dialogs. By default, the string should be "To cleanup setup, start <<SERVER MANAGER TILE>>", where <<SERVER MANAGER TILE>> is each component's management tool.
		/// </summary>
		public string PostUninstallDescription { get { return (string)DataItem["PostUninstallDescription"]; } }


		/// <summary>
		/// Indicates a list of additional components to install when this component is installed. This parameter lets prerequisite dependencies be expressed and at the same time ensures that the data is obtainable from server core server and full server without requiring special handling.
		/// </summary>
		public MSFT_OptionalCompanion[] OptionalCompanions { get { return ( (ManagementBaseObject[])DataItem ["OptionalCompanions"] ?? new ManagementBaseObject[0]).Select(c => new MSFT_OptionalCompanion (c)).ToArray (); } }
	}
}
