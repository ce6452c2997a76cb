/*
 * Reads a guest network adapter's configuration: its id, interface type, DHCP flag, address lists
 * and address origins.
 */
using System.Linq;
using System.Net;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_GuestNetworkAdapterConfiguration")]
    public class Msvm_GuestNetworkAdapterConfiguration : VirtualizationManagementEntity
    {
        public string InstanceId => (string) DataItem["InstanceId"];

        /// <summary>
        /// The WMI keys keep their own casing, such as ProtocolIFType, DHCPEnabled and DNSServers,
        /// and must match exactly.
        /// </summary>
        public ProtocolIfType ProtocolIfType => (ProtocolIfType) (ushort) DataItem["ProtocolIFType"];
        
        public bool DhcpEnabled => (bool) DataItem["DHCPEnabled"];

        /// <summary>
        /// Every read parses the strings again into new IPAddress objects, and IPAddress.Parse
        /// throws FormatException on any entry it cannot parse.
        /// </summary>
        public IPAddress[] IpAddresses => ((string[])DataItem["IPAddresses"]).Select(IPAddress.Parse).ToArray();

        public IPAddress[] Subnets => ((string[])DataItem["Subnets"]).Select(IPAddress.Parse).ToArray();

        public IPAddress[] DefaultGateways => ((string[])DataItem["DefaultGateways"]).Select(IPAddress.Parse).ToArray();

        public IPAddress[] DnsServers => ((string[])DataItem["DNSServers"]).Select(IPAddress.Parse).ToArray();

        /// <summary>
        /// Each ushort is cast to the origin enum without validation.
        /// </summary>
        public GuestIpAddressOrigin[] IpAddressOrigins => ((ushort[])DataItem["IPAddressOrigins"]).Select(o => (GuestIpAddressOrigin)o).ToArray();
    }
}
