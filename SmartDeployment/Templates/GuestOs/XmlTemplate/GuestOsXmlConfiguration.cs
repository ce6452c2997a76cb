using System.IO;
using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate
{
    /// <summary>
    /// A deployment's generated XML configuration (root ConfigurationTemplate, as the program saves it): the VMs'
    /// sizing, where each host's VM goes, the servers and the networks. Elements the guest-OS templates do not use
    /// are skipped.
    /// </summary>
    [XmlRoot("ConfigurationTemplate")]
    public class GuestOsXmlConfiguration
    {
        public VmConfiguration VM { get; set; }

        public StoreConfiguration[] Storages { get; set; }

        public ServerConfiguration ServerConfiguration { get; set; }

        public NetworkBaseConfiguration Network { get; set; }

        public static GuestOsXmlConfiguration Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (GuestOsXmlConfiguration)new XmlSerializer(typeof(GuestOsXmlConfiguration)).Deserialize(stream);
            }
        }
    }
}
