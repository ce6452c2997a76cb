using System;
using System.Linq;
using System.Net;
using System.Security.AccessControl;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_NetworkAdapterConfiguration : ManagementEntity
    {
        /// <summary>
        /// The array properties are null when the adapter has no such values, and null passes
        /// through instead of an empty array. Each entry goes through IPAddress.Parse, which throws
        /// FormatException on a malformed string.
        /// </summary>
        public IPAddress[] DefaultIpGateway => ((string[])DataItem["DefaultIPGateway"])?.Select(IPAddress.Parse).ToArray();

        public string Description => (string)DataItem["Description"];

        public bool DhcpEnabled => (bool)DataItem["DHCPEnabled"];

        public string DhcpServer => (string)DataItem["DHCPServer"];

        public string DnsDomain => (string)DataItem["DNSDomain"];

        public string DnsHostName => (string)DataItem["DNSHostName"];

        public IPAddress[] DnsServerSearchOrder => ((string[])DataItem["DNSServerSearchOrder"])?.Select(IPAddress.Parse).ToArray();

        public uint Index => (uint)DataItem["Index"];

        public uint InterfaceIndex => (uint)DataItem["InterfaceIndex"];

        public IPAddress[] IpAddress => ((string[])DataItem["IPAddress"])?.Select(IPAddress.Parse).ToArray();

        public bool IpEnabled => (bool)DataItem["IPEnabled"];

        public IPAddress[] IpSubnet => ((string[])DataItem["IPSubnet"])?.Select(IPAddress.Parse).ToArray();

        public string MacAddress => (string)DataItem["MACAddress"];
    }
}
