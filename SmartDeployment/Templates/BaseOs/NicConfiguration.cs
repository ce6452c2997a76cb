using System.Net;

namespace EvveVex.SmartDeployment.Templates.BaseOs
{
    /// <summary>
    /// A network adapter of a storage server: found by the networking step, then given its address
    /// and roles from the XML file.
    /// </summary>
    public class NicConfiguration
    {
        /// <summary>
        /// The adapter's WMI device id, which names its networking step.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// The adapter's connection name.
        /// </summary>
        public string PhysicalName { get; set; }

        /// <summary>
        /// False for the adapter the server is reached through, whose address must stay as it is.
        /// </summary>
        public bool AllowDhcpChange { get; set; }

        public string Ip { get; set; }

        public string Mask { get; set; }

        public string Dns { get; set; }

        public string Gateway { get; set; }

        public bool DhcpEnabled { get; set; }

        public bool IsMirror { get; set; }

        public bool IsFrontEnd { get; set; }

        /// <summary>
        /// Trims the values, writes a mask given as a prefix length ("24") as an address, and
        /// clears the addresses of an adapter that takes them from DHCP.
        /// </summary>
        public void Normalize()
        {
            Ip = Ip?.Trim();
            Mask = Mask?.Trim();
            Dns = Dns?.Trim();
            Gateway = Gateway?.Trim();
            if (int.TryParse(Mask, out var prefix) && prefix >= 0 && prefix <= 32)
            {
                var bits = prefix == 0 ? 0u : uint.MaxValue << (32 - prefix);
                Mask = new IPAddress(new[] { (byte)(bits >> 24), (byte)(bits >> 16), (byte)(bits >> 8), (byte)bits }).ToString();
            }
            if (DhcpEnabled)
            {
                Ip = Mask = Dns = Gateway = string.Empty;
            }
        }
    }

    /// <summary>
    /// A fibre channel port of a storage server, found by the networking step, with its roles from the XML file.
    /// </summary>
    public class FcConfiguration
    {
        /// <summary>
        /// The port's world wide port name in hexadecimal.
        /// </summary>
        public string PhysicalName { get; set; }

        public bool IsMirror { get; set; }

        public bool IsFrontEnd { get; set; }

        public bool IsBackEnd { get; set; }
    }

    /// <summary>
    /// The virtual disk a deployment creates: its name, its size in GB in text and whether its pool deduplicates.
    /// </summary>
    public class VirtualDiskSettings
    {
        public string StorageDiskName { get; set; }

        public string StorageDiskSize { get; set; }

        public bool EnableDedupe { get; set; }
    }
}
