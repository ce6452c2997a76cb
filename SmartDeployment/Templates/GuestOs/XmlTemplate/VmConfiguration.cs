using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate
{
    /// <summary>
    /// The guest VM's sizing and regional settings in a deployment's XML configuration.
    /// </summary>
    public class VmConfiguration
    {
        [XmlAttribute]
        public int CPU { get; set; }

        [XmlAttribute]
        public int RAM { get; set; }

        [XmlAttribute]
        public ulong DiskSizeGB { get; set; }

        [XmlAttribute]
        public string TimeZone { get; set; }

        [XmlAttribute]
        public string LanguagePackTag { get; set; }

        [XmlAttribute]
        public bool AutoCreatePool { get; set; }
    }

    /// <summary>
    /// Where the VM of one host goes: the host, its datastore and the VM's name.
    /// </summary>
    public class StoreConfiguration
    {
        [XmlAttribute]
        public string HostName { get; set; }

        [XmlAttribute]
        public string DatastoreName { get; set; }

        [XmlAttribute]
        public string VmName { get; set; }
    }
}
