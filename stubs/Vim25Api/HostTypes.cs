// Stands in for the generated vim25 SOAP proxy code: the host, datastore and datacenter types the program reads and the
// host configuration specs it sends, with the members its callers use. A member the program sends is declared in the
// place the urn:vim25 schema gives it, since the server reads a spec's elements in that order.
namespace Vim25Api
{
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace = "urn:vim25")] public enum ManagedEntityStatus { gray, green, yellow, red }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum HostSystemConnectionState { connected, notResponding, disconnected }
    [Serializable, XmlType(Namespace = "urn:vim25")] public enum HostSystemPowerState { poweredOn, poweredOff, standBy, unknown }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostRuntimeInfo : DynamicData
    {
        public HostSystemConnectionState connectionState;
        public HostSystemPowerState powerState;
        public bool inMaintenanceMode;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostCapability : DynamicData
    {
        public bool rebootSupported;
        [XmlElement("supportedVmfsMajorVersion")] public int[] supportedVmfsMajorVersion;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostCpuInfo : DynamicData
    {
        public short numCpuPackages;
        public short numCpuCores;
        public short numCpuThreads;
        public long hz;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ResourcePoolRuntimeInfo : DynamicData
    {
        public ResourcePoolResourceUsage memory;
        public ResourcePoolResourceUsage cpu;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ResourcePoolResourceUsage : DynamicData
    {
        public long reservationUsed;
        public long unreservedForVm;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostConfigInfo : DynamicData
    {
        public HostNetworkInfo network;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostPowerPolicy : DynamicData
    {
        public int key;
        public string name;
        public string shortName;
    }

    /// <summary>
    /// The real HostMaintenanceSpec also has a purpose member after vsanMode, so a spec built from
    /// this stub sends only vsanMode.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostMaintenanceSpec : DynamicData
    {
        public VsanHostDecommissionMode vsanMode;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VsanHostDecommissionMode : DynamicData
    {
        public string objectAction;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDateTimeInfo : DynamicData
    {
        public HostNtpConfig ntpConfig;
    }

    /// <summary>
    /// Only ntpConfig is declared, while the real HostDateTimeConfig also has timeZone and further
    /// members. A config sent from here therefore carries the NTP servers and nothing else about
    /// the host's clock.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDateTimeConfig : DynamicData
    {
        public HostNtpConfig ntpConfig;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNtpConfig : DynamicData
    {
        [XmlElement("server")] public string[] server;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostServiceInfo : DynamicData
    {
        [XmlElement("service")] public HostService[] service;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostService : DynamicData
    {
        public string key;
        public string label;
        public bool running;
        [XmlElement("ruleset")] public string[] ruleset;
        public string policy;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostAutoStartManagerConfig : DynamicData
    {
        public AutoStartDefaults defaults;
        [XmlElement("powerInfo")] public AutoStartPowerInfo[] powerInfo;
    }

    /// <summary>
    /// Only enabled is declared, while the real AutoStartDefaults also has startDelay, stopDelay,
    /// waitForHeartbeat and stopAction. Defaults sent from this stub carry at most the on or off
    /// switch, and only when enabledSpecified is true.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class AutoStartDefaults : DynamicData
    {
        public bool enabled;
        [XmlIgnore] public bool enabledSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class AutoStartPowerInfo : DynamicData
    {
        public ManagedObjectReference key;
        public int startOrder;
        public int startDelay;
        public AutoStartWaitHeartbeatSetting waitForHeartbeat;
        public string startAction;
        public int stopDelay;
        public string stopAction;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public enum AutoStartWaitHeartbeatSetting { yes, no, systemDefault }

    // Storage.

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostScsiDisk : DynamicData
    {
        public string deviceName;
        public string uuid;
        public string canonicalName;
        public string displayName;
        public bool protocolEndpoint;
        public HostDiskDimensionsLba capacity;
        public string devicePath;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDiskDimensionsLba : DynamicData
    {
        public int blockSize;
        public long block;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostStorageDeviceInfo : DynamicData
    {
        [XmlElement("hostBusAdapter")] public HostHostBusAdapter[] hostBusAdapter;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(HostInternetScsiHba)), XmlInclude(typeof(HostFibreChannelHba)), XmlInclude(typeof(HostBlockHba)), XmlInclude(typeof(HostParallelScsiHba))]
    [XmlInclude(typeof(HostSerialAttachedHba)), XmlInclude(typeof(HostPcieHba)), XmlInclude(typeof(HostTcpHba)), XmlInclude(typeof(HostRdmaHba))]
    public class HostHostBusAdapter : DynamicData
    {
        public string key;
        public string device;
        public int bus;
        public string status;
        public string model;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostInternetScsiHba : HostHostBusAdapter { public string iScsiName; }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(HostFibreChannelOverEthernetHba))] public class HostFibreChannelHba : HostHostBusAdapter { public long portWorldWideName; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostFibreChannelOverEthernetHba : HostFibreChannelHba { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostBlockHba : HostHostBusAdapter { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostParallelScsiHba : HostHostBusAdapter { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostSerialAttachedHba : HostHostBusAdapter { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostPcieHba : HostHostBusAdapter { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostTcpHba : HostHostBusAdapter { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostRdmaHba : HostHostBusAdapter { }

    /// <summary>
    /// This type adds nothing to OptionValue here, while the real one also has an isInherited
    /// member. Options sent through this stub carry only key and value.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostInternetScsiHbaParamValue : OptionValue
    {
    }

    /// <summary>
    /// This type has no members in this stub, while the real one holds staticTargets and
    /// sendTargets lists. Any instance written from here is an empty element.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostInternetScsiHbaTargetSet : DynamicData
    {
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostInternetScsiHbaSendTarget : DynamicData
    {
        public string address;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostMultipathInfoLogicalUnitPolicy : DynamicData
    {
        public string policy;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class DatastoreSummary : DynamicData
    {
        public ManagedObjectReference datastore;
        public string name;
        public string url;
        public long capacity;
        public long freeSpace;
        public bool accessible;
        public string type;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(VmfsDatastoreInfo)), XmlInclude(typeof(NasDatastoreInfo)), XmlInclude(typeof(LocalDatastoreInfo)), XmlInclude(typeof(VsanDatastoreInfo))]
    [XmlInclude(typeof(VvolDatastoreInfo)), XmlInclude(typeof(PMemDatastoreInfo))]
    public class DatastoreInfo : DynamicData
    {
        public string name;
        public string url;
        public long freeSpace;
        public long maxFileSize;
        public long maxVirtualDiskCapacity;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VmfsDatastoreInfo : DatastoreInfo
    {
        public HostVmfsVolume vmfs;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class NasDatastoreInfo : DatastoreInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class LocalDatastoreInfo : DatastoreInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VsanDatastoreInfo : DatastoreInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class VvolDatastoreInfo : DatastoreInfo { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class PMemDatastoreInfo : DatastoreInfo { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVmfsVolume : DynamicData
    {
        public string type;
        public string name;
        public long capacity;
        public int blockSizeMb;
        public int blockSize;
        [XmlIgnore] public bool blockSizeSpecified;
        public string uuid;
        public bool local;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VmfsDatastoreOption : DynamicData
    {
        public VmfsDatastoreSpec spec;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(VmfsDatastoreCreateSpec))]
    public class VmfsDatastoreSpec : DynamicData
    {
        public string diskUuid;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VmfsDatastoreCreateSpec : VmfsDatastoreSpec
    {
        public HostDiskPartitionSpec partition;
        public HostVmfsSpec vmfs;
        [XmlElement("extent")] public HostScsiDiskPartition[] extent;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDiskPartitionSpec : DynamicData
    {
        public string partitionFormat;
        public HostDiskDimensionsChs chs;
        public long totalSectors;
        [XmlIgnore] public bool totalSectorsSpecified;
        [XmlElement("partition")] public HostDiskPartitionAttributes[] partition;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDiskDimensionsChs : DynamicData
    {
        public long cylinder;
        public int head;
        public int sector;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDiskPartitionAttributes : DynamicData
    {
        public int partition;
        public long startSector;
        public long endSector;
        public string type;
        public string guid;
        public bool logical;
        public byte attributes;
        public long partitionAlignment;
        [XmlIgnore] public bool partitionAlignmentSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVmfsSpec : DynamicData
    {
        public HostScsiDiskPartition extent;
        public int blockSizeMb;
        [XmlIgnore] public bool blockSizeMbSpecified;
        public int majorVersion;
        public string volumeName;
        public int blockSize;
        [XmlIgnore] public bool blockSizeSpecified;
        public int unmapGranularity;
        [XmlIgnore] public bool unmapGranularitySpecified;
        public string unmapPriority;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostScsiDiskPartition : DynamicData
    {
        public string diskName;
        public int partition;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDatastoreSystemVvolDatastoreSpec : DynamicData
    {
        public string name;
        public string scId;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(FileBackedVirtualDiskSpec)), XmlInclude(typeof(DeviceBackedVirtualDiskSpec))]
    public class VirtualDiskSpec : DynamicData
    {
        public string diskType;
        public string adapterType;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class FileBackedVirtualDiskSpec : VirtualDiskSpec { public long capacityKb; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class DeviceBackedVirtualDiskSpec : VirtualDiskSpec { public string device; }

    /// <summary>
    /// The real search spec also has details and sortFoldersFirst members, so a spec sent from this
    /// stub carries neither of them.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDatastoreBrowserSearchSpec : DynamicData
    {
        [XmlElement("query")] public FileQuery[] query;
        [XmlElement("matchPattern")] public string[] matchPattern;
        public bool searchCaseInsensitive;
        [XmlIgnore] public bool searchCaseInsensitiveSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(FolderFileQuery))] public class FileQuery : DynamicData { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class FolderFileQuery : FileQuery { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDatastoreBrowserSearchResults : DynamicData
    {
        public ManagedObjectReference datastore;
        public string folderPath;
        [XmlElement("file")] public FileInfo[] file;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(FolderFileInfo))]
    public class FileInfo : DynamicData
    {
        public string path;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class FolderFileInfo : FileInfo { }

    // Networking.

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNetworkInfo : DynamicData
    {
        [XmlElement("vswitch")] public HostVirtualSwitch[] vswitch;
        [XmlElement("portgroup")] public HostPortGroup[] portgroup;
        [XmlElement("pnic")] public PhysicalNic[] pnic;
        [XmlElement("vnic")] public HostVirtualNic[] vnic;
        public HostDnsConfig dnsConfig;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostDnsConfig : DynamicData
    {
        public bool dhcp;
        public string hostName;
        public string domainName;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualSwitch : DynamicData
    {
        public string name;
        public string key;
        public int numPorts;
        [XmlElement("pnic")] public string[] pnic;
        public HostVirtualSwitchSpec spec;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualSwitchSpec : DynamicData
    {
        public int numPorts;
        public HostVirtualSwitchBridge bridge;
        public HostNetworkPolicy policy;
        public int mtu;
        [XmlIgnore] public bool mtuSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(HostVirtualSwitchBondBridge)), XmlInclude(typeof(HostVirtualSwitchSimpleBridge)), XmlInclude(typeof(HostVirtualSwitchAutoBridge))]
    public class HostVirtualSwitchBridge : DynamicData { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualSwitchBondBridge : HostVirtualSwitchBridge
    {
        [XmlElement("nicDevice")] public string[] nicDevice;
        public HostVirtualSwitchBeaconConfig beacon;
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualSwitchBeaconConfig : DynamicData
    {
        public int interval;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class LinkDiscoveryProtocolConfig : DynamicData
    {
        public string protocol;
        public string operation;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostVirtualSwitchSimpleBridge : HostVirtualSwitchBridge { public string nicDevice; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class HostVirtualSwitchAutoBridge : HostVirtualSwitchBridge { [XmlElement("excludedNicDevice")] public string[] excludedNicDevice; }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNetworkPolicy : DynamicData
    {
        public HostNetworkSecurityPolicy security;
        public HostNicTeamingPolicy nicTeaming;
        public HostNetOffloadCapabilities offloadPolicy;
        public HostNetworkTrafficShapingPolicy shapingPolicy;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNetworkSecurityPolicy : DynamicData
    {
        public bool allowPromiscuous;
        [XmlIgnore] public bool allowPromiscuousSpecified;
        public bool macChanges;
        [XmlIgnore] public bool macChangesSpecified;
        public bool forgedTransmits;
        [XmlIgnore] public bool forgedTransmitsSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNicTeamingPolicy : DynamicData
    {
        public string policy;
        public bool reversePolicy;
        [XmlIgnore] public bool reversePolicySpecified;
        public bool notifySwitches;
        [XmlIgnore] public bool notifySwitchesSpecified;
        public bool rollingOrder;
        [XmlIgnore] public bool rollingOrderSpecified;
        public HostNicFailureCriteria failureCriteria;
        public HostNicOrderPolicy nicOrder;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNicFailureCriteria : DynamicData
    {
        public string checkSpeed;
        public int speed;
        [XmlIgnore] public bool speedSpecified;
        public bool checkDuplex;
        [XmlIgnore] public bool checkDuplexSpecified;
        public bool fullDuplex;
        [XmlIgnore] public bool fullDuplexSpecified;
        public bool checkErrorPercent;
        [XmlIgnore] public bool checkErrorPercentSpecified;
        public int percentage;
        [XmlIgnore] public bool percentageSpecified;
        public bool checkBeacon;
        [XmlIgnore] public bool checkBeaconSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNicOrderPolicy : DynamicData
    {
        [XmlElement("activeNic")] public string[] activeNic;
        [XmlElement("standbyNic")] public string[] standbyNic;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNetOffloadCapabilities : DynamicData
    {
        public bool csumOffload;
        [XmlIgnore] public bool csumOffloadSpecified;
        public bool tcpSegmentation;
        [XmlIgnore] public bool tcpSegmentationSpecified;
        public bool zeroCopyXmit;
        [XmlIgnore] public bool zeroCopyXmitSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostNetworkTrafficShapingPolicy : DynamicData
    {
        public bool enabled;
        [XmlIgnore] public bool enabledSpecified;
        public long averageBandwidth;
        [XmlIgnore] public bool averageBandwidthSpecified;
        public long peakBandwidth;
        [XmlIgnore] public bool peakBandwidthSpecified;
        public long burstSize;
        [XmlIgnore] public bool burstSizeSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostPortGroup : DynamicData
    {
        public string key;
        public string vswitch;
        public HostPortGroupSpec spec;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostPortGroupSpec : DynamicData
    {
        public string name;
        public int vlanId;
        public string vswitchName;
        public HostNetworkPolicy policy;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class PhysicalNic : DynamicData
    {
        public string key;
        public string device;
        public string pci;
        public string driver;
        public PhysicalNicLinkInfo linkSpeed;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class PhysicalNicLinkInfo : DynamicData
    {
        public int speedMb;
        public bool duplex;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualNic : DynamicData
    {
        public string device;
        public string key;
        public string portgroup;
    }

    /// <summary>
    /// Only ip is declared, while the real HostVirtualNicSpec has many more members, among them
    /// mac, mtu and portgroup. A spec sent from this stub carries only the IP settings.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualNicSpec : DynamicData
    {
        public HostIpConfig ip;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostIpConfig : DynamicData
    {
        public bool dhcp;
        public string ipAddress;
        public string subnetMask;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class HostVirtualNicManagerInfo : DynamicData
    {
        [XmlElement("netConfig")] public VirtualNicManagerNetConfig[] netConfig;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class VirtualNicManagerNetConfig : DynamicData
    {
        public string nicType;
        public bool multiSelectAllowed;
        [XmlElement("candidateVnic")] public HostVirtualNic[] candidateVnic;
        [XmlElement("selectedVnic")] public string[] selectedVnic;
    }
}
