using System.Xml.Serialization;
using EvveVex.SmartDeployment.Templates.SSV.ServerSide.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.SSV.ServerSideAdd.XmlTemplate
{
    /// <summary>
    /// The XML file of a hyper-converged node joining an existing server group through one of its
    /// servers (HciNodeAddXmlConfigurationSchema).
    /// </summary>
    [XmlRoot("HciNodeAdd")]
    public class HciNodeAddXmlConfigurationTemplate : HciNodeXmlConfigurationTemplate
    {
        [XmlAttribute]
        public string SANsymphonyServerName { get; set; }

        [XmlAttribute]
        public bool DisableISCSIAutoLogin { get; set; }
    }
}
