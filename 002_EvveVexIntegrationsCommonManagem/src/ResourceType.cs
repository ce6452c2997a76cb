using System;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// ResourceType enumeration specifies the type of device that is
    /// being associated with the UniqueId in a ResourceSettingData instance.
    /// All devices related to Storage (or Storage Volume) configuration
    /// scenarios are derived from MSFT_StorageSetting. All other classes
    /// are defined in CIM_ResourceAllocationSettingData.
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Other = 0x1,
        /// <summary>
        /// Computer System.
        /// </summary>
        ComputerSystem = 0x2,
        /// <summary>
        /// Processor.
        /// </summary>
        Processor = 0x3,
        /// <summary>
        /// Memory.
        /// </summary>
        Memory = 0x4,
        /// <summary>
        /// IDEController.
        /// </summary>
        IDEController = 0x5,
        /// <summary>
        /// ParallelSCSIHBA.
        /// </summary>
        ParallelSCSIHBA = 0x6,
        /// <summary>
        /// FCHBA.
        /// </summary>
        FCHBA = 0x7,
        /// <summary>
        /// iSCSIHBA.
        /// </summary>
        iSCSIHBA = 0x8,
        /// <summary>
        /// IBHCA.
        /// </summary>
        IBHCA = 0x9,
        /// <summary>
        /// EthernetAdapter.
        /// </summary>
        EthernetAdapter = 0xA,
        /// <summary>
        /// OtherNetworkAdapter.
        /// </summary>
        OtherNetworkAdapter = 0xB,
        /// <summary>
        /// I/O Slot.
        /// </summary>
        IOSlot = 0xC,
        /// <summary>
        /// I/O Device.
        /// </summary>
        IODevice = 0xD,
        /// <summary>
        /// FloppyDrive.
        /// </summary>
        FloppyDrive = 0xE,
        /// <summary>
        /// CDDrive.
        /// </summary>
        CDDrive = 0xF,
        /// <summary>
        /// DVDdrive.
        /// </summary>
        DVDdrive = 0x10,
        /// <summary>
        /// DiskDrive.
        /// </summary>
        DiskDrive = 0x11,
        /// <summary>
        /// TapeDrive.
        /// </summary>
        TapeDrive = 0x12,
        /// <summary>
        /// StorageExtent.
        /// </summary>
        StorageExtent = 0x13,
        /// <summary>
        /// OtherStorageDevice.
        /// </summary>
        OtherStorageDevice = 0x14,
        /// <summary>
        /// SerialPort.
        /// </summary>
        SerialPort = 0x15,
        /// <summary>
        /// ParallelPort.
        /// </summary>
        ParallelPort = 0x16,
        /// <summary>
        /// USBController.
        /// </summary>
        USBController = 0x17,
        /// <summary>
        /// Graphicscontroller.
        /// </summary>
        Graphicscontroller = 0x18,
        /// <summary>
        /// IEEE1394Controller.
        /// </summary>
        IEEE1394Controller = 0x19,
        /// <summary>
        /// PartitionableUnit.
        /// </summary>
        PartitionableUnit = 0x1A,
        /// <summary>
        /// BasePartitionableUnit.
        /// </summary>
        BasePartitionableUnit = 0x1B,
        /// <summary>
        /// Power.
        /// </summary>
        Power = 0x1C,
        /// <summary>
        /// CoolingCapacity.
        /// </summary>
        CoolingCapacity = 0x1D,
        /// <summary>
        /// EthernetSwitchPort.
        /// </summary>
        EthernetSwitchPort = 0x1E,
        /// <summary>
        /// LogicalDisk.
        /// </summary>
        LogicalDisk = 0x1F,
        /// <summary>
        /// StorageVolume.
        /// </summary>
        StorageVolume = 0x20,
        /// <summary>
        /// EthernetConnection.
        /// </summary>
        EthernetConnection = 0x21,
    }
}
