using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate
{
    /// <summary>
    /// Per-server settings of a deployment's XML configuration: the plug-in choice and the expert pool layout.
    /// </summary>
    public class ServerConfiguration
    {
        public Server[] MiscConfiguration { get; set; }

        public PoolInfo[] ExpertPoolConfig { get; set; }
    }

    public class Server
    {
        [XmlAttribute]
        public string HostName { get; set; }

        [XmlAttribute]
        public bool InstallvCenterPlugin { get; set; }
    }

    /// <summary>
    /// The pool of one host: allocation unit size, tier count and the disks it takes.
    /// </summary>
    public class PoolInfo
    {
        [XmlAttribute]
        public string HostName { get; set; }

        [XmlAttribute]
        public string SAU { get; set; }

        [XmlAttribute]
        public int MaxTier { get; set; }

        public StorageDevice[] StorageDeviceList { get; set; }
    }

    public class StorageDevice
    {
        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string DevicePath { get; set; }

        [XmlAttribute]
        public string Capacity { get; set; }

        [XmlAttribute]
        public double ActualCapacity { get; set; }

        [XmlAttribute]
        public int Tier { get; set; }

        [XmlAttribute]
        public bool IsSelected { get; set; }
    }
}
