using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate
{
    /// <summary>
    /// The XML file an unattended deployment is read from; each kind of deployment derives its own
    /// root from it. A deployment that needs no file of its own reads this root.
    /// </summary>
    public class XmlConfigurationTemplate
    {
        /// <summary>
        /// The installer to deploy; empty keeps the one the configuration has.
        /// </summary>
        [XmlAttribute]
        public string InstallerPath { get; set; }
    }
}
