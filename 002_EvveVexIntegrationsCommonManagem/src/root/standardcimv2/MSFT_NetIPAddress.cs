using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EvveVex.Integrations.Common.Management.root.standardcimv2
{
  /// <summary>
  /// Read-only IP address entry. The casts match the CIM types exactly: AddressFamily and the
  /// origin fields are ushort, PrefixLength and Store are byte. Changing any of them makes unboxing
  /// throw.
  /// </summary>
  [ManagementType (Namespace = @"root\STANDARDCIMV2")]
  public class MSFT_NetIPAddress : ManagementEntity
  {
    /// <summary>
    /// The IP address family; for example, IPv4 or IPv6.
    /// </summary>
    public AddressFamily AddressFamily { get { return (AddressFamily)(ushort)DataItem["AddressFamily"]; } }

    /// <summary>
    /// <see langword="true"/> if <see cref="AddressFamily"/> is <see cref="AddressFamily.InterNetwork"/>, <see langword="false"/> otherwise.
    /// </summary>
    public bool IsIpv4 { get { return AddressFamily == AddressFamily.InterNetwork; } }
    /// <summary>
    /// <see langword="true"/> if <see cref="AddressFamily"/> is <see cref="AddressFamily.InterNetworkV6"/>, <see langword="false"/> otherwise.
    /// </summary>
    public bool IsIpv6 { get { return AddressFamily == AddressFamily.InterNetworkV6; } }

    /// <summary>
    /// The duplicate address detection (DAD) and pre-valid or deprecated state of the IP address.
    /// </summary>
    public ushort AddressState { get { return (ushort)DataItem ["AddressState"]; } }

    /// <summary>
    /// The interface's alias.
    /// </summary>
    public string InterfaceAlias { get { return (string)DataItem["InterfaceAlias"]; } }

    /// <summary>
    /// Specifies the network adapter.
    /// </summary>
    public uint InterfaceIndex { get { return (uint)DataItem["InterfaceIndex"]; } }

    /// <summary>
    /// The IP address assigned to interface.
    /// </summary>
    public IPAddress IpAddress { get { return IPAddress.Parse ((string)DataItem["IpAddress"]); } }

    /// <summary>
    /// The name of the instance.
    /// </summary>
    public string Name { get { return (string)DataItem["Name"]; } }

    /// <summary>
    /// The number of leading 1 bits in the network mask.
    /// </summary>
    public byte PrefixLength { get { return (byte)DataItem["PrefixLength"]; } }

    /// <summary>
    /// How the prefix was administratively created (for example, by using a router advertisement or by manual configuration).
    /// </summary>
    public PrefixOrigin PrefixOrigin { get { return (PrefixOrigin)(ushort)DataItem["PrefixOrigin"]; } }

    /// <summary>
    /// The protocol type of interface that has been configured.
    /// </summary>
    public ProtocolIfType ProtocolIfType { get { return (ProtocolIfType)(ushort)DataItem["ProtocolIFType"]; } }

    /// <summary>
    /// Indicates whether the IP address should (true) or should not (false) be considered for outbound communication.
    /// </summary>
    public bool SkipAsSource { get { return (bool)DataItem["SkipAsSource"]; } }

    /// <summary>
    /// Indicates whether the settings come from Persistent or Active (ActiveStore) store.
    /// </summary>
    public NetPolicyStore PolicyStore { get { return (NetPolicyStore)(byte)DataItem["Store"]; } }

    /// <summary>
    /// The mechanism that caused the suffix to be administratively assigned (for example, DHCP).
    /// </summary>
    public SuffixOrigin SuffixOrigin { get { return (SuffixOrigin)(ushort)DataItem["SuffixOrigin"]; } }
  }
}
