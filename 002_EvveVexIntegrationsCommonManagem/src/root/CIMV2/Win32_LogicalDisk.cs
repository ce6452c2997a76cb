using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_LogicalDisk : ManagementEntity
    {
        public Win32_LogicalDisk()
        {
        }

        public Win32_LogicalDisk(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        public string DeviceID => (string)DataItem["DeviceID"];

        /// <summary>
        /// WMI can report FreeSpace as null. This returns 0 then, so 0 is not always a full disk.
        /// </summary>
        public ulong FreeSpace => (ulong?)DataItem["FreeSpace"] ?? 0UL;
    }
}
