/*
 * Reads and writes a virtual hard disk's type, format, path and maximum internal size through the
 * data item.
 */
using EvveVex.Integrations.Common.Core;
using System;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualHardDiskSettingData")]
    public class Msvm_VirtualHardDiskSettingData : CIM_SettingData
    {
        public VirtualHardDiskType DiskType
        {
            // The WMI keys are Type, Format and Path rather than the property names, so renaming a
            // property does not change the key.
            get => (VirtualHardDiskType) (ushort) DataItem["Type"];
            // The enum is cast to ushort so that the stored value unboxes correctly in the getter.
            set => DataItem["Type"] = (ushort)value;
        }

        public VirtualHardDiskFormat DiskFormat
        {
            get => (VirtualHardDiskFormat) (ushort) DataItem["Format"];
            set => DataItem["Format"] = (ushort)value;
        }

        public string DiskPath
        {
            get => (string) DataItem["Path"];
            set => DataItem["Path"] = value;
        }

        public ulong MaxInternalSize
        {
            get => (ulong) DataItem["MaxInternalSize"];
            set => DataItem["MaxInternalSize"] = value;
        }
    }
}
