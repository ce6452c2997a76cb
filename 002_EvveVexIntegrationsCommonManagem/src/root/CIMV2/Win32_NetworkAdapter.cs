using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
	/// <summary>
	/// No Class is given, unlike Win32_Group. The uint getters throw when WMI returns null for
	/// them, while the string getters give null.
	/// </summary>
	[ManagementType ( Namespace = @"root\CIMV2" )]
	public class Win32_NetworkAdapter : ManagementEntity
	{
    /// <summary>
    /// Unique identifier of the Win32_NetworkAdapter instance.
    /// </summary>
    public string DeviceId { get { return (string)DataItem ["DeviceId"]; } }
    /// <summary>
    /// System index of the Win32_NetworkAdapter instance.
    /// </summary>
    public uint Index { get { return (uint)DataItem ["Index"]; } }
    /// <summary>
    /// The interface index of the network adapter. This value is stored in the IfIndex field of the MIB II ipRouteTable for IPv4 and in Ipv6IfIndex in the ipv6RouteTable for IPv6.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem ["InterfaceIndex"]; } }
    /// <summary>
    /// The media access control (MAC) address for the network adapter.
    /// </summary>
    public string MacAddress { get { return (string)DataItem ["MACAddress"]; } }
    /// <summary>
    /// The name of the adapter.
    /// </summary>
    public string Name { get { return (string)DataItem["Name"]; } }
    /// <summary>
    /// The name of the network connection as it appears in the Network Connections Control Panel program.
    /// </summary>
    public string NetConnectionId { get { return (string)DataItem ["NetConnectionID"]; } }
    /// <summary>
    /// Whether or not the network adapter is enabled, indicating it has been asked to establish network connections.
    /// </summary>
    public bool NetEnabled { get { return (bool)DataItem ["NetEnabled"]; } }
    /// <summary>
    /// Whether or not the network adapter uses physical communication media.
    /// </summary>
    public bool PhysicalAdapter { get { return (bool)DataItem ["PhysicalAdapter"]; } }
    /// <summary>
    /// Plug and play devie identifier of the network adapter.
    /// </summary>
    public string PnpDeviceId { get { return (string)DataItem ["PNPDeviceID"]; } }
  }
}
