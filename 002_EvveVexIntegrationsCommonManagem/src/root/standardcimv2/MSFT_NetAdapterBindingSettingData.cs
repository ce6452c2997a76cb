using System.Management;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// Read-only binding of one component to an adapter. Enabled unboxes a bool, so a null value
  /// throws.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_NetAdapterBindingSettingData : ManagementEntity
  {
    /// <summary>
    /// Specifies a unique instance identifier for the component (OID_GEN_GUID_SET_OPERATION).
    /// </summary>
    public string InstanceId { get { return (string)DataItem["InstanceID"]; } }
    /// <summary>
    /// Specifies an identifier for a network adapter component. For example, MS_implat_nt (NDIS filter driver) or MS_tcpip (TCP/IP).
    /// </summary>
    public string ComponentId { get { return (string)DataItem["ComponentId"]; } }
    /// <summary>
    /// Specifies whether the filter is enabled.
    /// </summary>
    public bool Enabled { get { return (bool)DataItem["Enabled"]; } }
  }
}
