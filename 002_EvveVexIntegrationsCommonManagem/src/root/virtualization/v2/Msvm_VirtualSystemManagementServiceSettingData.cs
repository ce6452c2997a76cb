/*
 * Reads and writes two default path strings, the external data root and the virtual hard disk
 * path, on the management-service settings.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualSystemManagementServiceSettingData")]
    public class Msvm_VirtualSystemManagementServiceSettingData : CIM_SettingData
    {
        /// <summary>
        /// The setter only assigns the value into DataItem, and the getter returns whatever that
        /// item holds.
        /// </summary>
        public string DefaultExternalDataRoot
        {
            get => (string) DataItem["DefaultExternalDataRoot"];
            set => DataItem["DefaultExternalDataRoot"] = value;
        }

        public string DefaultVirtualHardDiskPath
        {
            get => (string) DataItem["DefaultVirtualHardDiskPath"];
            set => DataItem["DefaultVirtualHardDiskPath"] = value;
        }
    }
}
