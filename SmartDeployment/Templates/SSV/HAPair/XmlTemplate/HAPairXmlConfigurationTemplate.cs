using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.SSV.HAPair.XmlTemplate
{
    /// <summary>
    /// The XML file of a new high-availability pair: its two servers (HAPairXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("HAPair")]
    public class HAPairXmlConfigurationTemplate : XmlConfigurationTemplate
    {
        public SsvServer[] Servers { get; set; }
    }
}
