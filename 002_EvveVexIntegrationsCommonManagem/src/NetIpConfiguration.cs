using System.Net;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// IP configuration of one network interface, read from one policy store.
  /// </summary>
  public class NetIpConfiguration
  {
    /// <summary>
    /// Interface index.
    /// </summary>
    public uint InterfaceIndex { get; set; }
    /// <summary>
    /// Interface alias (connection name).
    /// </summary>
    public string InterfaceAlias { get; set; }
    /// <summary>
    /// The policy store the configuration was read from.
    /// </summary>
    public NetPolicyStore Store { get; set; }
    /// <summary>
    /// IPv4 addressing comes from DHCP.
    /// </summary>
    public bool Dhcp { get; set; }
    /// <summary>
    /// IPv4 addresses of the interface.
    /// </summary>
    public IPAddress[] IPv4Addresses { get; set; }
    /// <summary>
    /// Prefix lengths of <see cref="IPv4Addresses"/>, in the same order.
    /// </summary>
    public byte[] IPv4PrefixLengths { get; set; }
    /// <summary>
    /// IPv6 addresses of the interface.
    /// </summary>
    public IPAddress[] IPv6Addresses { get; set; }
    /// <summary>
    /// Prefix lengths of <see cref="IPv6Addresses"/>, in the same order.
    /// </summary>
    public byte[] IPv6PrefixLengths { get; set; }
    /// <summary>
    /// Next hops of the default routes (0.0.0.0/0 and ::/0).
    /// </summary>
    public IPAddress[] DefaultGateways { get; set; }
    /// <summary>
    /// DNS servers of the interface.
    /// </summary>
    public IPAddress[] DnsServers { get; set; }
  }
}
