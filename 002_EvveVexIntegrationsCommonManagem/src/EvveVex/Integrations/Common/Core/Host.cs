using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace EvveVex.Integrations.Common.Core
{
    /// <summary>
    /// Local host helper methods.
    /// </summary>
    public class Host
    {
        private static string _fqdn;
        /// <summary>
        /// Computed once and cached. Example: host "web01" in domain "corp.local" gives
        /// "web01.corp.local".
        /// </summary>
        public static string Fqdn
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_fqdn))
                {
                    var domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    string hostName = Dns.GetHostName();
                    _fqdn = (hostName.EndsWith(domain) ? hostName : $"{hostName}.{domain}").TrimEnd('.');
                }
                return _fqdn;
            }
        }

        /// <summary>
        /// The return value says whether the check completed; isLocal holds the answer. Any lookup
        /// failure returns false with isLocal false. A blank name throws instead.
        /// </summary>
        public static bool IsLocal(string computerName, out bool isLocal)
        {
            if (string.IsNullOrWhiteSpace(computerName))
            {
                throw new ArgumentException(null, nameof(computerName));
            }
            isLocal = false;
            try
            {
                IPHostEntry target = Dns.GetHostEntry(computerName);
                // Quick match when the resolved name equals this machine's FQDN.
                if (Fqdn.Equals(target.HostName, StringComparison.OrdinalIgnoreCase))
                {
                    isLocal = true;
                    return true;
                }
                // Otherwise the name counts as local when its addresses share at least one entry
                // with the local lookup's addresses.
                IPHostEntry local = Dns.GetHostEntry("");
                var inter = target.AddressList.Join(local.AddressList, t => t, l => l, (t, l) => t);
                isLocal = inter.Any();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
