using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.SSV.ServerSide.XmlTemplate
{
    /// <summary>
    /// The XML file of a new hyper-converged node and its first virtual disk (HciNodeXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("HciNode")]
    public class HciNodeXmlConfigurationTemplate : XmlConfigurationTemplate
    {
        public HciServer HciServer { get; set; }

        [XmlAttribute]
        public bool VirtualizationComponentsOnly { get; set; }

        public VirtualDisk VirtualDisk { get; set; }
    }
}
