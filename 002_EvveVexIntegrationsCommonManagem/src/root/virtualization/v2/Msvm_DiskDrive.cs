/*
 * Adds the drive number, unboxed as uint, to a logical device.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_DiskDrive")]
    public class Msvm_DiskDrive : CIM_LogicalDevice
    {
        public uint DriveNumber => (uint) DataItem["DriveNumber"];
    }
}
