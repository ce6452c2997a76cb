using System.Management;
using System.Net.Sockets;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// Read-only per-family IP interface settings. AddressFamily tells the IPv4 and IPv6 rows for the
  /// same InterfaceIndex apart.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_NetIPInterface : ManagementEntity
  {
    /// <summary>
    /// The IP address family; for example, IPv4 or IPv6.
    /// </summary>
    public AddressFamily AddressFamily { get { return (AddressFamily)(ushort)DataItem["AddressFamily"]; } }

    /// <summary>
    /// Indicates whether Dynamic Host Configuration Protocol (DHCP) is enabled on the interface.
    /// </summary>
    public bool Dhcp { get { return ( (byte)( DataItem["Dhcp"] ?? (byte)0 ) ) == 1; } }

    /// <summary>
    /// Specifies the network adapter.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem["InterfaceIndex"]; } }

    /// <summary>
    /// The interface's alias.
    /// </summary>
    public string InterfaceAlias { get { return (string)DataItem["InterfaceAlias"]; } }

    /// <summary>
    /// The name of the instance.
    /// </summary>
    public string Name { get { return (string)DataItem["Name"]; } }

    /// <summary>
    /// Indicates whether the settings come from Persistent or Active (ActiveStore) store.
    /// </summary>
    public NetPolicyStore PolicyStore { get { return (NetPolicyStore)(byte)DataItem["Store"]; } }
  }
}
