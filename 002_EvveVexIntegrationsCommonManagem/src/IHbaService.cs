using EvveVex.Integrations.Common.Management.root.WMI;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// HBA management service interface.
  /// </summary>
	public interface IHbaService : IManagementService
	{
    /// <summary>
    /// Retrieve the list FC HBA Adapter
    /// </summary>
    MSFC_FCAdapterHBAAttributes[] FcAdapters { get; }
    /// <summary>
    /// Retrieve the list of FC HBA Port
    /// </summary>
    MSFC_FibrePortHBAAttributes[] FcPorts { get; }
  }
}
