using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// No Class is given, so the class name presumably comes from the type name. The namespace casing
  /// follows the WMI path as written.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_DNSClientServerAddress : ManagementEntity
  {
    /// <summary>
    /// The IP address family that the specified DNS server address will use; for example, IPv4 or IPv6.
    /// </summary>
    public AddressFamily AddressFamily { get { return (AddressFamily)(ushort)DataItem ["AddressFamily"]; } }

    /// <summary>
    /// The interface's alias.
    /// </summary>
    public string InterfaceAlias { get { return (string)DataItem ["InterfaceAlias"]; } }

    /// <summary>
    /// Specifies the network adapter.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem ["InterfaceIndex"]; } }

    /// <summary>
    /// The name of the instance.
    /// </summary>
    public string Name { get { return (string)DataItem ["Name"]; } }

    /// <summary>
    /// The list of DNS server addresses that are assigned to the network adapter.
    /// </summary>
    public IPAddress[] ServerAddresses
    {
      get
      {
        // A null property becomes an empty array, never null. Each entry goes through
        // IPAddress.Parse, so one malformed entry makes the whole getter throw FormatException.
        return ( (string[])DataItem["ServerAddresses"] ?? new string[0] ).Select ( IPAddress.Parse ).ToArray ();
      }
    }
  }
}
