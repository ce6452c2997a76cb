// Stands in for the generated vim25 SOAP proxy code: the virtual machine types (configuration, devices and their
// backings, boot options, resource allocation) and the guest operations' types, with the members the program's callers
// use. The device kinds a VM or a host's default device list usually holds are declared, so that reading a VM's
// configuration does not fail on a device the program itself does not touch.
namespace Vim25Api
{
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace = "urn:vim25")] public enum VirtualMachinePowerState { poweredOff, poweredOn, suspended }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum VirtualDeviceConfigSpecOperation { add, remove, edit }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum VirtualDeviceConfigSpecFileOperation { create, destroy, replace }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum VirtualSCSISharing { noSharing, virtualSharing, physicalSharing }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum SharesLevel { low, normal, high, custom }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum LatencySensitivitySensitivityLevel { low, normal, medium, high, custom }

    /// <summary>
    /// The vim25 class carries many more members, such as guestId, uuid and bootOptions.
    /// XmlSerializer skips the elements for those members when reading by default, so their values
    /// are dropped without an error.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineConfigInfo : DynamicData
    {
        public string name;
        public bool template;
        public VirtualMachineFileInfo files;
        public VirtualHardware hardware;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualHardware : DynamicData
    {
        /// <summary>
        /// This type has no numCoresPerSocket, which the vim25 VirtualHardware has. A VM read
        /// through this stub therefore gives no per-socket core count, even though
        /// VirtualMachineConfigSpec can set one.
        /// </summary>
        public int numCPU;
        public int memoryMB;
        [XmlElement("device")] public VirtualDevice[] device;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineConfigSpec : DynamicData
    {
        public string name;
        public string version;
        public string guestId;
        public string annotation;
        public VirtualMachineFileInfo files;
        public ToolsConfigInfo tools;
        public VirtualMachineFlagInfo flags;
        public int numCPUs;
        [XmlIgnore] public bool numCPUsSpecified;
        public int numCoresPerSocket;
        [XmlIgnore] public bool numCoresPerSocketSpecified;
        public long memoryMB;
        [XmlIgnore] public bool memoryMBSpecified;
        public bool memoryHotAddEnabled;
        [XmlIgnore] public bool memoryHotAddEnabledSpecified;
        public bool cpuHotAddEnabled;
        [XmlIgnore] public bool cpuHotAddEnabledSpecified;
        public bool cpuHotRemoveEnabled;
        [XmlIgnore] public bool cpuHotRemoveEnabledSpecified;
        [XmlElement("deviceChange")] public VirtualDeviceConfigSpec[] deviceChange;
        public ResourceAllocationInfo cpuAllocation;
        public ResourceAllocationInfo memoryAllocation;
        public LatencySensitivity latencySensitivity;
        [XmlElement("extraConfig")] public OptionValue[] extraConfig;
        public VirtualMachineBootOptions bootOptions;
        public string firmware;
        public bool memoryReservationLockedToMax;
        [XmlIgnore] public bool memoryReservationLockedToMaxSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineFileInfo : DynamicData
    {
        public string vmPathName;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ToolsConfigInfo : DynamicData
    {
        public bool syncTimeWithHost;
        [XmlIgnore] public bool syncTimeWithHostSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineFlagInfo : DynamicData
    {
        public string htSharing;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ResourceAllocationInfo : DynamicData
    {
        public long reservation;
        [XmlIgnore] public bool reservationSpecified;
        public SharesInfo shares;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class SharesInfo : DynamicData
    {
        public int shares;
        public SharesLevel level;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class LatencySensitivity : DynamicData
    {
        public LatencySensitivitySensitivityLevel level;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineBootOptions : DynamicData
    {
        public long bootDelay;
        [XmlIgnore] public bool bootDelaySpecified;
        public bool efiSecureBootEnabled;
        [XmlIgnore] public bool efiSecureBootEnabledSpecified;
        [XmlElement("bootOrder")] public VirtualMachineBootOptionsBootableDevice[] bootOrder;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualMachineBootOptionsBootableDiskDevice)), XmlInclude(typeof(VirtualMachineBootOptionsBootableCdromDevice))]
    public class VirtualMachineBootOptionsBootableDevice : DynamicData { }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualMachineBootOptionsBootableDiskDevice : VirtualMachineBootOptionsBootableDevice { public int deviceKey; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualMachineBootOptionsBootableCdromDevice : VirtualMachineBootOptionsBootableDevice { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualDeviceConfigSpec : DynamicData
    {
        public VirtualDeviceConfigSpecOperation operation;
        [XmlIgnore] public bool operationSpecified;
        public VirtualDeviceConfigSpecFileOperation fileOperation;
        [XmlIgnore] public bool fileOperationSpecified;
        public VirtualDevice device;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ConfigTarget : DynamicData
    {
        [XmlElement("datastore")] public VirtualMachineDatastoreInfo[] datastore;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineDatastoreInfo : DynamicData
    {
        public string name;
        public DatastoreSummary datastore;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualMachineConfigOption : DynamicData
    {
        [XmlElement("defaultDevice")] public VirtualDevice[] defaultDevice;
    }

    // Devices.

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualController)), XmlInclude(typeof(VirtualDisk)), XmlInclude(typeof(VirtualCdrom)), XmlInclude(typeof(VirtualFloppy)), XmlInclude(typeof(VirtualEthernetCard))]
    [XmlInclude(typeof(VirtualKeyboard)), XmlInclude(typeof(VirtualPointingDevice)), XmlInclude(typeof(VirtualMachineVideoCard)), XmlInclude(typeof(VirtualMachineVMCIDevice))]
    [XmlInclude(typeof(VirtualSerialPort)), XmlInclude(typeof(VirtualTPM)), XmlInclude(typeof(VirtualPrecisionClock)), XmlInclude(typeof(VirtualWDT))]
    public class VirtualDevice : DynamicData
    {
        /// <summary>
        /// Only the device subclasses named in the XmlInclude lists above can be read. The vim25
        /// proxy also declares other device kinds, such as sound cards, parallel ports and USB
        /// devices. If a response has an xsi:type naming one of them, XmlSerializer throws here,
        /// where the real proxy would read it.
        /// </summary>
        public int key;
        public Description deviceInfo;
        public VirtualDeviceBackingInfo backing;
        public VirtualDeviceConnectInfo connectable;
        public int controllerKey;
        [XmlIgnore] public bool controllerKeySpecified;
        public int unitNumber;
        [XmlIgnore] public bool unitNumberSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class Description : DynamicData
    {
        public string label;
        public string summary;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualDeviceConnectInfo : DynamicData
    {
        public bool startConnected;
        public bool allowGuestControl;
        public bool connected;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualIDEController)), XmlInclude(typeof(VirtualPS2Controller)), XmlInclude(typeof(VirtualPCIController)), XmlInclude(typeof(VirtualSIOController))]
    [XmlInclude(typeof(VirtualSCSIController)), XmlInclude(typeof(VirtualAHCIController)), XmlInclude(typeof(VirtualNVMEController)), XmlInclude(typeof(VirtualUSBController)), XmlInclude(typeof(VirtualUSBXHCIController))]
    public class VirtualController : VirtualDevice
    {
        public int busNumber;
        [XmlElement("device")] public int[] device;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualLsiLogicSASController)), XmlInclude(typeof(ParaVirtualSCSIController)), XmlInclude(typeof(VirtualLsiLogicController)), XmlInclude(typeof(VirtualBusLogicController))]
    public class VirtualSCSIController : VirtualController
    {
        public VirtualSCSISharing sharedBus;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualIDEController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualPS2Controller : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualPCIController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualSIOController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualAHCIController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualNVMEController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualUSBController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualUSBXHCIController : VirtualController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualLsiLogicSASController : VirtualSCSIController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class ParaVirtualSCSIController : VirtualSCSIController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualLsiLogicController : VirtualSCSIController { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualBusLogicController : VirtualSCSIController { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualDisk : VirtualDevice
    {
        public long capacityInKB;
        public SharesInfo shares;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdrom : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualFloppy : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualKeyboard : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualPointingDevice : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualMachineVideoCard : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualMachineVMCIDevice : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualSerialPort : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualTPM : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualPrecisionClock : VirtualDevice { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualWDT : VirtualDevice { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualE1000e)), XmlInclude(typeof(VirtualE1000)), XmlInclude(typeof(VirtualVmxnet3)), XmlInclude(typeof(VirtualPCNet32))]
    public class VirtualEthernetCard : VirtualDevice
    {
        /// <summary>
        /// Only four card subclasses are included. The vim25 API also has VirtualVmxnet2 and
        /// VirtualSriovEthernetCard, and a VM holding either one fails to deserialize with this
        /// stub.
        /// </summary>
        public string addressType;
        public string macAddress;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualE1000e : VirtualEthernetCard { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualE1000 : VirtualEthernetCard { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualVmxnet3 : VirtualEthernetCard { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualPCNet32 : VirtualEthernetCard { }

    // Device backings.

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualDeviceFileBackingInfo)), XmlInclude(typeof(VirtualDeviceDeviceBackingInfo)), XmlInclude(typeof(VirtualDeviceRemoteDeviceBackingInfo))]
    public class VirtualDeviceBackingInfo : DynamicData { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualCdromIsoBackingInfo)), XmlInclude(typeof(VirtualDiskFlatVer2BackingInfo)), XmlInclude(typeof(VirtualDiskSparseVer2BackingInfo))]
    [XmlInclude(typeof(VirtualDiskSeSparseBackingInfo)), XmlInclude(typeof(VirtualDiskRawDiskMappingVer1BackingInfo)), XmlInclude(typeof(VirtualFloppyImageBackingInfo))]
    public class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo
    {
        public string fileName;
        public ManagedObjectReference datastore;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdromIsoBackingInfo : VirtualDeviceFileBackingInfo { }
    /// <summary>
    /// The vim25 flat version 2 backing also has thinProvisioned, eagerlyScrub and uuid, among
    /// other members. Only diskMode is kept here, so those settings are neither read nor sent.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo { public string diskMode; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualDiskSparseVer2BackingInfo : VirtualDeviceFileBackingInfo { public string diskMode; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualDiskSeSparseBackingInfo : VirtualDeviceFileBackingInfo { public string diskMode; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualFloppyImageBackingInfo : VirtualDeviceFileBackingInfo { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualDiskRawDiskMappingVer1BackingInfo : VirtualDeviceFileBackingInfo
    {
        public string lunUuid;
        public string deviceName;
        public string compatibilityMode;
        public string diskMode;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualEthernetCardNetworkBackingInfo)), XmlInclude(typeof(VirtualCdromAtapiBackingInfo)), XmlInclude(typeof(VirtualCdromPassthroughBackingInfo))]
    public class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo
    {
        public string deviceName;
    }

    /// <summary>
    /// Unlike vim25, this backing has no network reference, only the inherited deviceName. The
    /// distributed-switch port backing, which vim25 derives directly from VirtualDeviceBackingInfo,
    /// is not declared. Reading a NIC attached to a distributed port group therefore fails in this
    /// stub.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualEthernetCardNetworkBackingInfo : VirtualDeviceDeviceBackingInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdromAtapiBackingInfo : VirtualDeviceDeviceBackingInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdromPassthroughBackingInfo : VirtualDeviceDeviceBackingInfo { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VirtualCdromRemoteAtapiBackingInfo)), XmlInclude(typeof(VirtualCdromRemotePassthroughBackingInfo)), XmlInclude(typeof(VirtualFloppyRemoteDeviceBackingInfo))]
    public class VirtualDeviceRemoteDeviceBackingInfo : VirtualDeviceBackingInfo
    {
        public string deviceName;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdromRemoteAtapiBackingInfo : VirtualDeviceRemoteDeviceBackingInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualCdromRemotePassthroughBackingInfo : VirtualDeviceRemoteDeviceBackingInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VirtualFloppyRemoteDeviceBackingInfo : VirtualDeviceRemoteDeviceBackingInfo { }

    // Guest operations.

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(NamePasswordAuthentication))]
    public class GuestAuthentication : DynamicData
    {
        public bool interactiveSession;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class NamePasswordAuthentication : GuestAuthentication
    {
        public string username;
        public string password;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class GuestProgramSpec : DynamicData
    {
        public string programPath;
        public string arguments;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class GuestProcessInfo : DynamicData
    {
        public string name;
        public long pid;
        public string owner;
        public string cmdLine;
        public DateTime startTime;
        public DateTime endTime;
        [XmlIgnore] public bool endTimeSpecified;
        public int exitCode;
        [XmlIgnore] public bool exitCodeSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class GuestFileAttributes : DynamicData
    {
        public DateTime modificationTime;
        [XmlIgnore] public bool modificationTimeSpecified;
        public DateTime accessTime;
        [XmlIgnore] public bool accessTimeSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class FileTransferInformation : DynamicData
    {
        public GuestFileAttributes attributes;
        public long size;
        public string url;
    }
}
