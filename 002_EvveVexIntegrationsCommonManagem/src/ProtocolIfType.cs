/*
 * Protocol interface type codes; the IP values run consecutively from 4096 (0x1000), ending with
 * IPv4_v6 at 4098.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// EvveVex MSP_ProtocolInfo ProtocolIfType
    /// </summary>
    public enum ProtocolIfType
    {
        Unknown = 0,
        Other = 1,
        IPv4 = 4096,
        IPv6 = 4097,
        IPv4_v6 = 4098
    }
}
