using System;
using System.Net;

namespace EvveVex.SmartDeployment.Actions
{
    /// <summary>
    /// Tells whether two names given for a host stand for the same host.
    /// </summary>
    public class IPHostVerificationPrerequisite
    {
        /// <summary>
        /// True when the names are equal but for case, or when one is a short name and the other
        /// a fully qualified name that starts with it. IP addresses are equal only as addresses.
        /// </summary>
        public static bool CheckIfHostNamesAreSame(string a, string b)
        {
            if (string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b))
            {
                return false;
            }
            a = a.Trim().TrimEnd('.');
            b = b.Trim().TrimEnd('.');
            if (IPAddress.TryParse(a, out var addressA) || IPAddress.TryParse(b, out _))
            {
                return addressA != null && IPAddress.TryParse(b, out var addressB) && addressA.Equals(addressB);
            }
            if (string.Equals(a, b, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // Only a short name matches the first label of a qualified one.
            return (a.IndexOf('.') < 0) != (b.IndexOf('.') < 0)
                && string.Equals(a.Split('.')[0], b.Split('.')[0], StringComparison.OrdinalIgnoreCase);
        }
    }
}
