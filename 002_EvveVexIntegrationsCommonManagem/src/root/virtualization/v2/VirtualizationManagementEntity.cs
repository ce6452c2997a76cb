using System.Management;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
	/// <summary>
	/// Represents a Hyper-V VMM system element.
	/// </summary>
	public abstract class VirtualizationManagementEntity : ManagementEntity
	{
		/// <summary>
		/// Creates a new <see cref="VirtualizationManagementEntity"/>.
		/// </summary>
		protected VirtualizationManagementEntity ()
		{
		}
	}
}
