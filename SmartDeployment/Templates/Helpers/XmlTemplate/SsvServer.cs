using System.Xml.Serialization;

namespace EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate
{
    /// <summary>
    /// A storage server in an unattended deployment's XML file: its name and the settings of its
    /// network adapters and fibre channel ports, matched to the server's by physical name.
    /// </summary>
    public class SsvServer
    {
        [XmlAttribute]
        public string Name { get; set; }

        public NetworkAdapter[] NetworkAdapters { get; set; }

        public FibreChannel[] FibreChannels { get; set; }
    }

    /// <summary>
    /// A hyper-converged server: a storage server that also runs the virtual machines, with the cache it gives the storage.
    /// </summary>
    public class HciServer : SsvServer
    {
        [XmlAttribute]
        public int CacheSizeGB { get; set; }
    }

    /// <summary>
    /// The address and roles of a network adapter of a storage server: mirroring between the servers, front end to the hosts.
    /// </summary>
    public class NetworkAdapter
    {
        /// <summary>
        /// The adapter's connection name in Windows.
        /// </summary>
        [XmlAttribute]
        public string PhysicalName { get; set; }

        [XmlAttribute]
        public string IP { get; set; }

        [XmlAttribute]
        public string Mask { get; set; }

        [XmlAttribute]
        public string DNS { get; set; }

        [XmlAttribute]
        public string Gateway { get; set; }

        [XmlAttribute]
        public bool DHCP { get; set; }

        [XmlAttribute]
        public bool Mirror { get; set; }

        [XmlAttribute]
        public bool FrontEnd { get; set; }
    }

    /// <summary>
    /// The roles of a fibre channel port of a storage server; a back-end port reaches the server's own storage.
    /// </summary>
    public class FibreChannel
    {
        /// <summary>
        /// The port's world wide port name, in hexadecimal.
        /// </summary>
        [XmlAttribute]
        public string PhysicalName { get; set; }

        [XmlAttribute]
        public bool Mirror { get; set; }

        [XmlAttribute]
        public bool FrontEnd { get; set; }

        [XmlAttribute]
        public bool BackEnd { get; set; }
    }

    /// <summary>
    /// The virtual disk a deployment creates: its name, its size in gigabytes and whether its pool deduplicates.
    /// </summary>
    public class VirtualDisk
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int SizeGB { get; set; }

        [XmlAttribute]
        public bool Deduplication { get; set; }
    }
}
