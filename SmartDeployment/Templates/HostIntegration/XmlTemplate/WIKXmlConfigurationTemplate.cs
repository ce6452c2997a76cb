using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.HostIntegration.XmlTemplate
{
    /// <summary>
    /// The XML file of a host integration kit deployment: the hosts, their components and the
    /// servers whose groups they register with (WIKXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("WIK")]
    public class WIKXmlConfigurationTemplate : XmlConfigurationTemplate
    {
        public WikHost[] WIKHosts { get; set; }
    }

    /// <summary>
    /// A Windows host: the kit's components it gets, whether it reboots, and whether a failure on
    /// it skips it instead of ending the deployment.
    /// </summary>
    public class WikHost
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool MultipathIO { get; set; }

        [XmlAttribute]
        public bool VssHardwareProvider { get; set; }

        [XmlAttribute]
        public bool Reboot { get; set; }

        [XmlAttribute]
        public bool SkipOnFail { get; set; }

        public WikSanServer[] SANsymphonyServers { get; set; }
    }

    /// <summary>
    /// A server of a server group the host registers with; a failed registration skips the group
    /// when SkipOnFail is set.
    /// </summary>
    public class WikSanServer
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool SkipOnFail { get; set; }
    }
}
