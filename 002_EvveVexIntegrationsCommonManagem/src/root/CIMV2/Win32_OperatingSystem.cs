using System;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_OperatingSystem : ManagementEntity
    {
        /// <summary>
        /// Parses the dotted version string, for example "10.0.19045".
        /// </summary>
        public Version Version => Version.Parse((string)DataItem["Version"]);

        public Version ServicePackVersion
        {
            get
            {
                // These WMI fields are uint16. An unboxing cast must match the stored type
                // exactly, or it throws InvalidCastException.
                return new Version((ushort)DataItem["ServicePackMajorVersion"], (ushort)DataItem["ServicePackMinorVersion"]);
            }
        }

        /// <summary>
        /// Stored by WMI as uint32 and widened here.
        /// </summary>
        public long OperatingSystemSku => (uint)DataItem["OperatingSystemSKU"];

        public OperatingSystemProductType ProductType => (OperatingSystemProductType)(uint)DataItem["ProductType"];

        public string SystemDrive => (string)DataItem["SystemDrive"];

        public string WindowsDirectory => (string)DataItem["WindowsDirectory"];

        public string LocalDateTime => (string)DataItem["LocalDateTime"];
    }
}
