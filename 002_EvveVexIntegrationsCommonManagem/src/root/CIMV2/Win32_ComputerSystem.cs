using System.Runtime.Serialization.Json;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// The class name is given explicitly here.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2", Class = "Win32_ComputerSystem")]
    public class Win32_ComputerSystem : ManagementEntity
    {
        public string DNSHostName => (string)DataItem["DNSHostName"];

        public string Domain => (string)DataItem["Domain"];

        public bool PartOfDomain => (bool)DataItem["PartOfDomain"];
    }
}
