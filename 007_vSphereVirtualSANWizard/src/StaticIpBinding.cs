/*
 * Binds a host name to a static IP address.
 */
using System.Net;
using System.Xml.Serialization;

namespace vSphereVirtualSANWizard
{
    public class StaticIpBinding
    {
        public string HostName { get; set; }
        [XmlIgnore]
        public IPAddress StaticIp { get; set; }

        /// <summary>
        /// XML form of StaticIp: empty text gives null, and other text goes through
        /// IPAddress.Parse, which throws on bad input.
        /// </summary>
        [XmlElement(nameof(StaticIp))]
        public string StaticIp_XML
        {
            get { return PBM.XMLDebug.GetSFromIP(StaticIp); }
            set { StaticIp = string.IsNullOrEmpty(value) ? null : IPAddress.Parse(value); }
        }
    }
}
