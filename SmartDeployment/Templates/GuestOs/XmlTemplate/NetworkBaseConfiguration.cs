using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate
{
    /// <summary>
    /// The networks of a deployment's XML configuration.
    /// </summary>
    public class NetworkBaseConfiguration
    {
        public NetworkBindingConfiguration[] Networks { get; set; }
    }

    /// <summary>
    /// One network: its addressing and, per host, the switch and addresses it is bound to. DHCP stays unset (no
    /// attribute) when the configuration does not say.
    /// </summary>
    public class NetworkBindingConfiguration
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public string CIDR { get; set; }

        [XmlIgnore]
        public bool? DHCP { get; set; }

        [XmlAttribute("DHCP")]
        public bool DHCPAttribute { get => DHCP.GetValueOrDefault(); set => DHCP = value; }

        [XmlIgnore]
        public bool DHCPAttributeSpecified { get => DHCP.HasValue; set { } }

        [XmlAttribute]
        public string Gateway { get; set; }

        [XmlAttribute]
        public string IPRange { get; set; }

        public IPAddress[] DNS { get; set; }

        public NetworkHostBinding[] HostBindings { get; set; }
    }

    public class IPAddress
    {
        [XmlAttribute]
        public string IP { get; set; }
    }

    /// <summary>
    /// A network on one host. ExpertMode stays unset (no attribute) when the configuration does not say.
    /// </summary>
    public class NetworkHostBinding
    {
        [XmlAttribute]
        public string VirtualSwitch { get; set; }

        [XmlAttribute]
        public string Host { get; set; }

        [XmlAttribute]
        public string IP { get; set; }

        [XmlAttribute]
        public string VlanId { get; set; }

        [XmlAttribute]
        public string InitiatorIP { get; set; }

        [XmlIgnore]
        public bool? ExpertMode { get; set; }

        [XmlAttribute("ExpertMode")]
        public bool ExpertModeAttribute { get => ExpertMode.GetValueOrDefault(); set => ExpertMode = value; }

        [XmlIgnore]
        public bool ExpertModeAttributeSpecified { get => ExpertMode.HasValue; set { } }
    }

    /// <summary>
    /// A virtual switch of one host and the physical adapters it uses.
    /// </summary>
    public class VirtualSwitchBaseConfiguration
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Host { get; set; }

        public PhysicalAdapter[] PhysicalAdapters { get; set; }
    }

    public class PhysicalAdapter
    {
        [XmlAttribute]
        public string Name { get; set; }
    }
}
