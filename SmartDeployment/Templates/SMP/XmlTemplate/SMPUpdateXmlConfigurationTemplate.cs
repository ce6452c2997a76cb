using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.SMP.XmlTemplate
{
    /// <summary>
    /// The XML file of a storage management provider update: the provider nodes (SMPUpdateXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("SMPUpdate")]
    public class SMPUpdateXmlConfigurationTemplate : XmlConfigurationTemplate
    {
        public SmpHost[] SMPHosts { get; set; }
    }

    public class SmpHost
    {
        [XmlAttribute]
        public string Name { get; set; }
    }
}
