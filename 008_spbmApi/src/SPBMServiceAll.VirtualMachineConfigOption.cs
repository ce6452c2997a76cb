namespace spbmApi {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutEx : DynamicData {
        
        private VirtualMachineFileLayoutExFileInfo[] fileField;
        
        private VirtualMachineFileLayoutExDiskLayout[] diskField;
        
        private VirtualMachineFileLayoutExSnapshotLayout[] snapshotField;
        
        private System.DateTime timestampField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("file", Order=0)]
        public VirtualMachineFileLayoutExFileInfo[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disk", Order=1)]
        public VirtualMachineFileLayoutExDiskLayout[] disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("snapshot", Order=2)]
        public VirtualMachineFileLayoutExSnapshotLayout[] snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayout : DynamicData {
        
        private string[] configFileField;
        
        private string[] logFileField;
        
        private VirtualMachineFileLayoutDiskLayout[] diskField;
        
        private VirtualMachineFileLayoutSnapshotLayout[] snapshotField;
        
        private string swapFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configFile", Order=0)]
        public string[] configFile {
            get {
                return this.configFileField;
            }
            set {
                this.configFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("logFile", Order=1)]
        public string[] logFile {
            get {
                return this.logFileField;
            }
            set {
                this.logFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disk", Order=2)]
        public VirtualMachineFileLayoutDiskLayout[] disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("snapshot", Order=3)]
        public VirtualMachineFileLayoutSnapshotLayout[] snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string swapFile {
            get {
                return this.swapFileField;
            }
            set {
                this.swapFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FaultToleranceSecondaryOpResult : DynamicData {
        
        private ManagedObjectReference vmField;
        
        private bool powerOnAttemptedField;
        
        private ClusterPowerOnVmResult powerOnResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool powerOnAttempted {
            get {
                return this.powerOnAttemptedField;
            }
            set {
                this.powerOnAttemptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterPowerOnVmResult powerOnResult {
            get {
                return this.powerOnResultField;
            }
            set {
                this.powerOnResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterPowerOnVmResult : DynamicData {
        
        private ClusterAttemptedVmInfo[] attemptedField;
        
        private ClusterNotAttemptedVmInfo[] notAttemptedField;
        
        private ClusterRecommendation[] recommendationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attempted", Order=0)]
        public ClusterAttemptedVmInfo[] attempted {
            get {
                return this.attemptedField;
            }
            set {
                this.attemptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notAttempted", Order=1)]
        public ClusterNotAttemptedVmInfo[] notAttempted {
            get {
                return this.notAttemptedField;
            }
            set {
                this.notAttemptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recommendations", Order=2)]
        public ClusterRecommendation[] recommendations {
            get {
                return this.recommendationsField;
            }
            set {
                this.recommendationsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FaultToleranceVMConfigSpec : DynamicData {
        
        private ManagedObjectReference vmConfigField;
        
        private FaultToleranceDiskSpec[] disksField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vmConfig {
            get {
                return this.vmConfigField;
            }
            set {
                this.vmConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disks", Order=1)]
        public FaultToleranceDiskSpec[] disks {
            get {
                return this.disksField;
            }
            set {
                this.disksField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FaultToleranceMetaSpec : DynamicData {
        
        private ManagedObjectReference metaDataDatastoreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference metaDataDatastore {
            get {
                return this.metaDataDatastoreField;
            }
            set {
                this.metaDataDatastoreField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FaultToleranceConfigSpec : DynamicData {
        
        private FaultToleranceMetaSpec metaDataPathField;
        
        private FaultToleranceVMConfigSpec secondaryVmSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FaultToleranceMetaSpec metaDataPath {
            get {
                return this.metaDataPathField;
            }
            set {
                this.metaDataPathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FaultToleranceVMConfigSpec secondaryVmSpec {
            get {
                return this.secondaryVmSpecField;
            }
            set {
                this.secondaryVmSpecField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ConfigTarget : DynamicData {
        
        private int numCpusField;
        
        private int numCpuCoresField;
        
        private int numNumaNodesField;
        
        private bool smcPresentField;
        
        private bool smcPresentFieldSpecified;
        
        private VirtualMachineDatastoreInfo[] datastoreField;
        
        private VirtualMachineNetworkInfo[] networkField;
        
        private OpaqueNetworkTargetInfo[] opaqueNetworkField;
        
        private DistributedVirtualPortgroupInfo[] distributedVirtualPortgroupField;
        
        private DistributedVirtualSwitchInfo[] distributedVirtualSwitchField;
        
        private VirtualMachineCdromInfo[] cdRomField;
        
        private VirtualMachineSerialInfo[] serialField;
        
        private VirtualMachineParallelInfo[] parallelField;
        
        private VirtualMachineSoundInfo[] soundField;
        
        private VirtualMachineUsbInfo[] usbField;
        
        private VirtualMachineFloppyInfo[] floppyField;
        
        private VirtualMachineLegacyNetworkSwitchInfo[] legacyNetworkInfoField;
        
        private VirtualMachineScsiPassthroughInfo[] scsiPassthroughField;
        
        private VirtualMachineScsiDiskDeviceInfo[] scsiDiskField;
        
        private VirtualMachineIdeDiskDeviceInfo[] ideDiskField;
        
        private int maxMemMBOptimalPerfField;
        
        private ResourcePoolRuntimeInfo resourcePoolField;
        
        private bool autoVmotionField;
        
        private bool autoVmotionFieldSpecified;
        
        private VirtualMachinePciPassthroughInfo[] pciPassthroughField;
        
        private VirtualMachineSriovInfo[] sriovField;
        
        private VirtualMachineVFlashModuleInfo[] vFlashModuleField;
        
        private VirtualMachinePciSharedGpuPassthroughInfo[] sharedGpuPassthroughTypesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numCpus {
            get {
                return this.numCpusField;
            }
            set {
                this.numCpusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int numCpuCores {
            get {
                return this.numCpuCoresField;
            }
            set {
                this.numCpuCoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numNumaNodes {
            get {
                return this.numNumaNodesField;
            }
            set {
                this.numNumaNodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool smcPresent {
            get {
                return this.smcPresentField;
            }
            set {
                this.smcPresentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smcPresentSpecified {
            get {
                return this.smcPresentFieldSpecified;
            }
            set {
                this.smcPresentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datastore", Order=4)]
        public VirtualMachineDatastoreInfo[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("network", Order=5)]
        public VirtualMachineNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opaqueNetwork", Order=6)]
        public OpaqueNetworkTargetInfo[] opaqueNetwork {
            get {
                return this.opaqueNetworkField;
            }
            set {
                this.opaqueNetworkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("distributedVirtualPortgroup", Order=7)]
        public DistributedVirtualPortgroupInfo[] distributedVirtualPortgroup {
            get {
                return this.distributedVirtualPortgroupField;
            }
            set {
                this.distributedVirtualPortgroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("distributedVirtualSwitch", Order=8)]
        public DistributedVirtualSwitchInfo[] distributedVirtualSwitch {
            get {
                return this.distributedVirtualSwitchField;
            }
            set {
                this.distributedVirtualSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cdRom", Order=9)]
        public VirtualMachineCdromInfo[] cdRom {
            get {
                return this.cdRomField;
            }
            set {
                this.cdRomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serial", Order=10)]
        public VirtualMachineSerialInfo[] serial {
            get {
                return this.serialField;
            }
            set {
                this.serialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parallel", Order=11)]
        public VirtualMachineParallelInfo[] parallel {
            get {
                return this.parallelField;
            }
            set {
                this.parallelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sound", Order=12)]
        public VirtualMachineSoundInfo[] sound {
            get {
                return this.soundField;
            }
            set {
                this.soundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("usb", Order=13)]
        public VirtualMachineUsbInfo[] usb {
            get {
                return this.usbField;
            }
            set {
                this.usbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("floppy", Order=14)]
        public VirtualMachineFloppyInfo[] floppy {
            get {
                return this.floppyField;
            }
            set {
                this.floppyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("legacyNetworkInfo", Order=15)]
        public VirtualMachineLegacyNetworkSwitchInfo[] legacyNetworkInfo {
            get {
                return this.legacyNetworkInfoField;
            }
            set {
                this.legacyNetworkInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scsiPassthrough", Order=16)]
        public VirtualMachineScsiPassthroughInfo[] scsiPassthrough {
            get {
                return this.scsiPassthroughField;
            }
            set {
                this.scsiPassthroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scsiDisk", Order=17)]
        public VirtualMachineScsiDiskDeviceInfo[] scsiDisk {
            get {
                return this.scsiDiskField;
            }
            set {
                this.scsiDiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ideDisk", Order=18)]
        public VirtualMachineIdeDiskDeviceInfo[] ideDisk {
            get {
                return this.ideDiskField;
            }
            set {
                this.ideDiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int maxMemMBOptimalPerf {
            get {
                return this.maxMemMBOptimalPerfField;
            }
            set {
                this.maxMemMBOptimalPerfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public ResourcePoolRuntimeInfo resourcePool {
            get {
                return this.resourcePoolField;
            }
            set {
                this.resourcePoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool autoVmotion {
            get {
                return this.autoVmotionField;
            }
            set {
                this.autoVmotionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoVmotionSpecified {
            get {
                return this.autoVmotionFieldSpecified;
            }
            set {
                this.autoVmotionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pciPassthrough", Order=22)]
        public VirtualMachinePciPassthroughInfo[] pciPassthrough {
            get {
                return this.pciPassthroughField;
            }
            set {
                this.pciPassthroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sriov", Order=23)]
        public VirtualMachineSriovInfo[] sriov {
            get {
                return this.sriovField;
            }
            set {
                this.sriovField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vFlashModule", Order=24)]
        public VirtualMachineVFlashModuleInfo[] vFlashModule {
            get {
                return this.vFlashModuleField;
            }
            set {
                this.vFlashModuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sharedGpuPassthroughTypes", Order=25)]
        public VirtualMachinePciSharedGpuPassthroughInfo[] sharedGpuPassthroughTypes {
            get {
                return this.sharedGpuPassthroughTypesField;
            }
            set {
                this.sharedGpuPassthroughTypesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ResourcePoolRuntimeInfo : DynamicData {
        
        private ResourcePoolResourceUsage memoryField;
        
        private ResourcePoolResourceUsage cpuField;
        
        private ManagedEntityStatus overallStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResourcePoolResourceUsage memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ResourcePoolResourceUsage cpu {
            get {
                return this.cpuField;
            }
            set {
                this.cpuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ResourcePoolResourceUsage : DynamicData {
        
        private long reservationUsedField;
        
        private long reservationUsedForVmField;
        
        private long unreservedForPoolField;
        
        private long unreservedForVmField;
        
        private long overallUsageField;
        
        private long maxUsageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long reservationUsed {
            get {
                return this.reservationUsedField;
            }
            set {
                this.reservationUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long reservationUsedForVm {
            get {
                return this.reservationUsedForVmField;
            }
            set {
                this.reservationUsedForVmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long unreservedForPool {
            get {
                return this.unreservedForPoolField;
            }
            set {
                this.unreservedForPoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long unreservedForVm {
            get {
                return this.unreservedForVmField;
            }
            set {
                this.unreservedForVmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long overallUsage {
            get {
                return this.overallUsageField;
            }
            set {
                this.overallUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long maxUsage {
            get {
                return this.maxUsageField;
            }
            set {
                this.maxUsageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatastoreOption : DynamicData {
        
        private VirtualMachineDatastoreVolumeOption[] unsupportedVolumesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unsupportedVolumes", Order=0)]
        public VirtualMachineDatastoreVolumeOption[] unsupportedVolumes {
            get {
                return this.unsupportedVolumesField;
            }
            set {
                this.unsupportedVolumesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualHardwareOption : DynamicData {
        
        private int hwVersionField;
        
        private VirtualDeviceOption[] virtualDeviceOptionField;
        
        private bool deviceListReadonlyField;
        
        private int[] numCPUField;
        
        private IntOption numCoresPerSocketField;
        
        private bool numCpuReadonlyField;
        
        private LongOption memoryMBField;
        
        private IntOption numPCIControllersField;
        
        private IntOption numIDEControllersField;
        
        private IntOption numUSBControllersField;
        
        private IntOption numUSBXHCIControllersField;
        
        private IntOption numSIOControllersField;
        
        private IntOption numPS2ControllersField;
        
        private string[] licensingLimitField;
        
        private IntOption numSupportedWwnPortsField;
        
        private IntOption numSupportedWwnNodesField;
        
        private ResourceConfigOption resourceConfigOptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int hwVersion {
            get {
                return this.hwVersionField;
            }
            set {
                this.hwVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("virtualDeviceOption", Order=1)]
        public VirtualDeviceOption[] virtualDeviceOption {
            get {
                return this.virtualDeviceOptionField;
            }
            set {
                this.virtualDeviceOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool deviceListReadonly {
            get {
                return this.deviceListReadonlyField;
            }
            set {
                this.deviceListReadonlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numCPU", Order=3)]
        public int[] numCPU {
            get {
                return this.numCPUField;
            }
            set {
                this.numCPUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public IntOption numCoresPerSocket {
            get {
                return this.numCoresPerSocketField;
            }
            set {
                this.numCoresPerSocketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool numCpuReadonly {
            get {
                return this.numCpuReadonlyField;
            }
            set {
                this.numCpuReadonlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LongOption memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public IntOption numPCIControllers {
            get {
                return this.numPCIControllersField;
            }
            set {
                this.numPCIControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public IntOption numIDEControllers {
            get {
                return this.numIDEControllersField;
            }
            set {
                this.numIDEControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public IntOption numUSBControllers {
            get {
                return this.numUSBControllersField;
            }
            set {
                this.numUSBControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public IntOption numUSBXHCIControllers {
            get {
                return this.numUSBXHCIControllersField;
            }
            set {
                this.numUSBXHCIControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public IntOption numSIOControllers {
            get {
                return this.numSIOControllersField;
            }
            set {
                this.numSIOControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public IntOption numPS2Controllers {
            get {
                return this.numPS2ControllersField;
            }
            set {
                this.numPS2ControllersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit", Order=13)]
        public string[] licensingLimit {
            get {
                return this.licensingLimitField;
            }
            set {
                this.licensingLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public IntOption numSupportedWwnPorts {
            get {
                return this.numSupportedWwnPortsField;
            }
            set {
                this.numSupportedWwnPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public IntOption numSupportedWwnNodes {
            get {
                return this.numSupportedWwnNodesField;
            }
            set {
                this.numSupportedWwnNodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ResourceConfigOption resourceConfigOption {
            get {
                return this.resourceConfigOptionField;
            }
            set {
                this.resourceConfigOptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ResourceConfigOption : DynamicData {
        
        private ResourceAllocationOption cpuAllocationOptionField;
        
        private ResourceAllocationOption memoryAllocationOptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResourceAllocationOption cpuAllocationOption {
            get {
                return this.cpuAllocationOptionField;
            }
            set {
                this.cpuAllocationOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ResourceAllocationOption memoryAllocationOption {
            get {
                return this.memoryAllocationOptionField;
            }
            set {
                this.memoryAllocationOptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ResourceAllocationOption : DynamicData {
        
        private SharesOption sharesOptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharesOption sharesOption {
            get {
                return this.sharesOptionField;
            }
            set {
                this.sharesOptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigOption : DynamicData {
        
        private string versionField;
        
        private string descriptionField;
        
        private GuestOsDescriptor[] guestOSDescriptorField;
        
        private int guestOSDefaultIndexField;
        
        private VirtualHardwareOption hardwareOptionsField;
        
        private VirtualMachineCapability capabilitiesField;
        
        private DatastoreOption datastoreField;
        
        private VirtualDevice[] defaultDeviceField;
        
        private string[] supportedMonitorTypeField;

        private string[] supportedOvfEnvironmentTransportField;

        private string[] supportedOvfInstallTransportField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guestOSDescriptor", Order=2)]
        public GuestOsDescriptor[] guestOSDescriptor {
            get {
                return this.guestOSDescriptorField;
            }
            set {
                this.guestOSDescriptorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int guestOSDefaultIndex {
            get {
                return this.guestOSDefaultIndexField;
            }
            set {
                this.guestOSDefaultIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualHardwareOption hardwareOptions {
            get {
                return this.hardwareOptionsField;
            }
            set {
                this.hardwareOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineCapability capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DatastoreOption datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("defaultDevice", Order=7)]
        public VirtualDevice[] defaultDevice {
            get {
                return this.defaultDeviceField;
            }
            set {
                this.defaultDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedMonitorType", Order=8)]
        public string[] supportedMonitorType {
            get {
                return this.supportedMonitorTypeField;
            }
            set {
                this.supportedMonitorTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedOvfEnvironmentTransport", Order=9)]
        public string[] supportedOvfEnvironmentTransport {
            get {
                return this.supportedOvfEnvironmentTransportField;
            }
            set {
                this.supportedOvfEnvironmentTransportField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedOvfInstallTransport", Order=10)]
        public string[] supportedOvfInstallTransport {
            get {
                return this.supportedOvfInstallTransportField;
            }
            set {
                this.supportedOvfInstallTransportField = value;
            }
        }
    }
}
