using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.SSV.HAPairAdd.XmlTemplate
{
    /// <summary>
    /// The XML file of a server joining an existing server group through one of its servers
    /// (HAPairAddXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("HAPairAdd")]
    public class HAPairAddXmlConfigurationTemplate : XmlConfigurationTemplate
    {
        public SsvServer SsvServer { get; set; }

        [XmlAttribute]
        public string SANsymphonyServerName { get; set; }

        [XmlAttribute]
        public bool DisableISCSIAutoLogin { get; set; }
    }
}
