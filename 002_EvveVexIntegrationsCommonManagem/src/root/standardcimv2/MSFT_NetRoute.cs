using System.Management;
using System.Net;
using System.Net.Sockets;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// Read-only route entry. DestinationPrefix stays a string in prefix form and is not parsed.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_NetRoute : ManagementEntity
  {
    /// <summary>
    /// The IP address family; for example, IPv4 or IPv6.
    /// </summary>
    public AddressFamily AddressFamily { get { return (AddressFamily)(ushort)DataItem ["AddressFamily"]; } }

    /// <summary>
    /// The IP subnet prefix.
    /// </summary>
    public string DestinationPrefix { get { return (string)DataItem["DestinationPrefix"]; } }

    /// <summary>
    /// The interface's alias.
    /// </summary>
    public string InterfaceAlias { get { return (string)DataItem ["InterfaceAlias"]; } }

    /// <summary>
    /// The network adapter.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem ["InterfaceIndex"]; } }

    /// <summary>
    /// The next hop address on the path to the specified destination.
    /// </summary>
    public IPAddress NextHop { get { return IPAddress.Parse ((string)DataItem["NextHop"]); } }

    /// <summary>
    /// Indicates whether the settings come from Persistent or Active (ActiveStore) store.
    /// </summary>
    public NetPolicyStore PolicyStore { get { return (NetPolicyStore)(byte)DataItem["Store"]; } }
  }
}
