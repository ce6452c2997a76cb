using System.Management;
using System.Net.NetworkInformation;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// Read-only view of a network adapter. A getter on a non-nullable type throws if the property is
  /// absent.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_NetAdapter : ManagementEntity
  {
    /// <summary>
    /// Specifies a network device identifier for the network adapter (NDIS object identifier OID_DEVICE_ID).
    /// </summary>
    public string DeviceId { get { return (string)DataItem ["DeviceID"]; } }

    /// <summary>
    /// The instance identifier.
    /// </summary>
    public string InstanceId { get { return (string)DataItem ["InstanceID"]; } }

    /// <summary>
    /// Specifies a description of the network adapter (NDIS object OID_GEN_DESCRIPTION).
    /// </summary>
    public string InterfaceDescription { get { return (string)DataItem ["InterfaceDescription"]; } }

    /// <summary>
    /// Specifies numerical identifier for the interface as represented by the Ipv6IfIndex property in the Win32_NetworkAdapterConfiguration WMI class and by the IfIndex property in the MSFT_NetIPInterface CIM class.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem ["InterfaceIndex"]; } }

    /// <summary>
    /// Specifies type of network adapter (NDIS OID_GEN_PHYSICAL_MEDIUM).
    /// </summary>
    public NetworkInterfaceType InterfaceType { get { return (NetworkInterfaceType)(int)(uint)DataItem ["InterfaceType"]; } }

    /// <summary>
    /// The property arrives boxed as uint and must be unboxed as uint first. The int step only lets
    /// the enum cast compile. Values outside the enum come through as bare numbers.
    /// </summary>
    public InterfaceOperationalStatus InterfaceOperationalStatus { get { return (InterfaceOperationalStatus)(int)(uint)DataItem["InterfaceOperationalStatus"]; } }

    /// <summary>
    /// Specifies a name for the network adapter. The underlying instrumentation (CIM provider) for this property maps to the NDIS object OID_GEN_FRIENDLY_NAME.
    /// </summary>
    public string Name { get { return (string)DataItem ["Name"]; } }

    /// <summary>
    /// Specifies that address that identifies the network adapter (NDIS object OID_802_3_PERMANENT_ADDRESS).
    /// </summary>
    public string MacAddress { get { return (string)DataItem ["PermanentAddress"]; } }

    /// <summary>
    /// Specifies the plug and play device identifier of the network adapter. This is equivalent is to WDF property DEVPKEY_Device_InstanceId.
    /// </summary>
    public string PnpDeviceId { get { return (string)DataItem ["PNPDeviceID"]; } }

    /// <summary>
    /// Specifies whether the network adapter is implemented using software. For example, the built-in Microsoft Virtual Hyper-V adapter is virtual.
    /// </summary>
    public bool Virtual { get { return (bool)DataItem ["Virtual"]; } }
  }
}
