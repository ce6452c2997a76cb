namespace EvveVex.Sms {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualAppSummary))]
    public partial class ResourcePoolSummary : DynamicData {
        
        private string nameField;
        
        private ResourceConfigSpec configField;
        
        private ResourcePoolRuntimeInfo runtimeField;
        
        private ResourcePoolQuickStats quickStatsField;
        
        private int configuredMemoryMBField;
        
        private bool configuredMemoryMBFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ResourceConfigSpec config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResourcePoolRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ResourcePoolQuickStats quickStats {
            get {
                return this.quickStatsField;
            }
            set {
                this.quickStatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int configuredMemoryMB {
            get {
                return this.configuredMemoryMBField;
            }
            set {
                this.configuredMemoryMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configuredMemoryMBSpecified {
            get {
                return this.configuredMemoryMBFieldSpecified;
            }
            set {
                this.configuredMemoryMBFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ResourcePoolQuickStats : DynamicData {
        
        private long overallCpuUsageField;
        
        private bool overallCpuUsageFieldSpecified;
        
        private long overallCpuDemandField;
        
        private bool overallCpuDemandFieldSpecified;
        
        private long guestMemoryUsageField;
        
        private bool guestMemoryUsageFieldSpecified;
        
        private long hostMemoryUsageField;
        
        private bool hostMemoryUsageFieldSpecified;
        
        private long distributedCpuEntitlementField;
        
        private bool distributedCpuEntitlementFieldSpecified;
        
        private long distributedMemoryEntitlementField;
        
        private bool distributedMemoryEntitlementFieldSpecified;
        
        private int staticCpuEntitlementField;
        
        private bool staticCpuEntitlementFieldSpecified;
        
        private int staticMemoryEntitlementField;
        
        private bool staticMemoryEntitlementFieldSpecified;
        
        private long privateMemoryField;
        
        private bool privateMemoryFieldSpecified;
        
        private long sharedMemoryField;
        
        private bool sharedMemoryFieldSpecified;
        
        private long swappedMemoryField;
        
        private bool swappedMemoryFieldSpecified;
        
        private long balloonedMemoryField;
        
        private bool balloonedMemoryFieldSpecified;
        
        private long overheadMemoryField;
        
        private bool overheadMemoryFieldSpecified;
        
        private long consumedOverheadMemoryField;
        
        private bool consumedOverheadMemoryFieldSpecified;
        
        private long compressedMemoryField;
        
        private bool compressedMemoryFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long overallCpuUsage {
            get {
                return this.overallCpuUsageField;
            }
            set {
                this.overallCpuUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallCpuUsageSpecified {
            get {
                return this.overallCpuUsageFieldSpecified;
            }
            set {
                this.overallCpuUsageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long overallCpuDemand {
            get {
                return this.overallCpuDemandField;
            }
            set {
                this.overallCpuDemandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallCpuDemandSpecified {
            get {
                return this.overallCpuDemandFieldSpecified;
            }
            set {
                this.overallCpuDemandFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long guestMemoryUsage {
            get {
                return this.guestMemoryUsageField;
            }
            set {
                this.guestMemoryUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guestMemoryUsageSpecified {
            get {
                return this.guestMemoryUsageFieldSpecified;
            }
            set {
                this.guestMemoryUsageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long hostMemoryUsage {
            get {
                return this.hostMemoryUsageField;
            }
            set {
                this.hostMemoryUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostMemoryUsageSpecified {
            get {
                return this.hostMemoryUsageFieldSpecified;
            }
            set {
                this.hostMemoryUsageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long distributedCpuEntitlement {
            get {
                return this.distributedCpuEntitlementField;
            }
            set {
                this.distributedCpuEntitlementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedCpuEntitlementSpecified {
            get {
                return this.distributedCpuEntitlementFieldSpecified;
            }
            set {
                this.distributedCpuEntitlementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long distributedMemoryEntitlement {
            get {
                return this.distributedMemoryEntitlementField;
            }
            set {
                this.distributedMemoryEntitlementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedMemoryEntitlementSpecified {
            get {
                return this.distributedMemoryEntitlementFieldSpecified;
            }
            set {
                this.distributedMemoryEntitlementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int staticCpuEntitlement {
            get {
                return this.staticCpuEntitlementField;
            }
            set {
                this.staticCpuEntitlementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staticCpuEntitlementSpecified {
            get {
                return this.staticCpuEntitlementFieldSpecified;
            }
            set {
                this.staticCpuEntitlementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int staticMemoryEntitlement {
            get {
                return this.staticMemoryEntitlementField;
            }
            set {
                this.staticMemoryEntitlementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staticMemoryEntitlementSpecified {
            get {
                return this.staticMemoryEntitlementFieldSpecified;
            }
            set {
                this.staticMemoryEntitlementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long privateMemory {
            get {
                return this.privateMemoryField;
            }
            set {
                this.privateMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateMemorySpecified {
            get {
                return this.privateMemoryFieldSpecified;
            }
            set {
                this.privateMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long sharedMemory {
            get {
                return this.sharedMemoryField;
            }
            set {
                this.sharedMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sharedMemorySpecified {
            get {
                return this.sharedMemoryFieldSpecified;
            }
            set {
                this.sharedMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long swappedMemory {
            get {
                return this.swappedMemoryField;
            }
            set {
                this.swappedMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swappedMemorySpecified {
            get {
                return this.swappedMemoryFieldSpecified;
            }
            set {
                this.swappedMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public long balloonedMemory {
            get {
                return this.balloonedMemoryField;
            }
            set {
                this.balloonedMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool balloonedMemorySpecified {
            get {
                return this.balloonedMemoryFieldSpecified;
            }
            set {
                this.balloonedMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public long overheadMemory {
            get {
                return this.overheadMemoryField;
            }
            set {
                this.overheadMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overheadMemorySpecified {
            get {
                return this.overheadMemoryFieldSpecified;
            }
            set {
                this.overheadMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public long consumedOverheadMemory {
            get {
                return this.consumedOverheadMemoryField;
            }
            set {
                this.consumedOverheadMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumedOverheadMemorySpecified {
            get {
                return this.consumedOverheadMemoryFieldSpecified;
            }
            set {
                this.consumedOverheadMemoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public long compressedMemory {
            get {
                return this.compressedMemoryField;
            }
            set {
                this.compressedMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compressedMemorySpecified {
            get {
                return this.compressedMemoryFieldSpecified;
            }
            set {
                this.compressedMemoryFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualAppSummary : ResourcePoolSummary {
        
        private VAppProductInfo productField;
        
        private VirtualAppVAppState vAppStateField;
        
        private bool vAppStateFieldSpecified;
        
        private bool suspendedField;
        
        private bool suspendedFieldSpecified;
        
        private bool installBootRequiredField;
        
        private bool installBootRequiredFieldSpecified;
        
        private string instanceUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VAppProductInfo product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualAppVAppState vAppState {
            get {
                return this.vAppStateField;
            }
            set {
                this.vAppStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vAppStateSpecified {
            get {
                return this.vAppStateFieldSpecified;
            }
            set {
                this.vAppStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool suspended {
            get {
                return this.suspendedField;
            }
            set {
                this.suspendedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendedSpecified {
            get {
                return this.suspendedFieldSpecified;
            }
            set {
                this.suspendedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool installBootRequired {
            get {
                return this.installBootRequiredField;
            }
            set {
                this.installBootRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installBootRequiredSpecified {
            get {
                return this.installBootRequiredFieldSpecified;
            }
            set {
                this.installBootRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatabaseSizeEstimate : DynamicData {
        
        private long sizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerformanceStatisticsDescription : DynamicData {
        
        private PerfInterval[] intervalsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("intervals", Order=0)]
        public PerfInterval[] intervals {
            get {
                return this.intervalsField;
            }
            set {
                this.intervalsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class InventoryDescription : DynamicData {
        
        private int numHostsField;
        
        private int numVirtualMachinesField;
        
        private int numResourcePoolsField;
        
        private bool numResourcePoolsFieldSpecified;
        
        private int numClustersField;
        
        private bool numClustersFieldSpecified;
        
        private int numCpuDevField;
        
        private bool numCpuDevFieldSpecified;
        
        private int numNetDevField;
        
        private bool numNetDevFieldSpecified;
        
        private int numDiskDevField;
        
        private bool numDiskDevFieldSpecified;
        
        private int numvCpuDevField;
        
        private bool numvCpuDevFieldSpecified;
        
        private int numvNetDevField;
        
        private bool numvNetDevFieldSpecified;
        
        private int numvDiskDevField;
        
        private bool numvDiskDevFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numHosts {
            get {
                return this.numHostsField;
            }
            set {
                this.numHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int numVirtualMachines {
            get {
                return this.numVirtualMachinesField;
            }
            set {
                this.numVirtualMachinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numResourcePools {
            get {
                return this.numResourcePoolsField;
            }
            set {
                this.numResourcePoolsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numResourcePoolsSpecified {
            get {
                return this.numResourcePoolsFieldSpecified;
            }
            set {
                this.numResourcePoolsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int numClusters {
            get {
                return this.numClustersField;
            }
            set {
                this.numClustersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numClustersSpecified {
            get {
                return this.numClustersFieldSpecified;
            }
            set {
                this.numClustersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int numCpuDev {
            get {
                return this.numCpuDevField;
            }
            set {
                this.numCpuDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCpuDevSpecified {
            get {
                return this.numCpuDevFieldSpecified;
            }
            set {
                this.numCpuDevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int numNetDev {
            get {
                return this.numNetDevField;
            }
            set {
                this.numNetDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numNetDevSpecified {
            get {
                return this.numNetDevFieldSpecified;
            }
            set {
                this.numNetDevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int numDiskDev {
            get {
                return this.numDiskDevField;
            }
            set {
                this.numDiskDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numDiskDevSpecified {
            get {
                return this.numDiskDevFieldSpecified;
            }
            set {
                this.numDiskDevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int numvCpuDev {
            get {
                return this.numvCpuDevField;
            }
            set {
                this.numvCpuDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numvCpuDevSpecified {
            get {
                return this.numvCpuDevFieldSpecified;
            }
            set {
                this.numvCpuDevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int numvNetDev {
            get {
                return this.numvNetDevField;
            }
            set {
                this.numvNetDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numvNetDevSpecified {
            get {
                return this.numvNetDevFieldSpecified;
            }
            set {
                this.numvNetDevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int numvDiskDev {
            get {
                return this.numvDiskDevField;
            }
            set {
                this.numvDiskDevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numvDiskDevSpecified {
            get {
                return this.numvDiskDevFieldSpecified;
            }
            set {
                this.numvDiskDevFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatabaseSizeParam : DynamicData {
        
        private InventoryDescription inventoryDescField;
        
        private PerformanceStatisticsDescription perfStatsDescField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InventoryDescription inventoryDesc {
            get {
                return this.inventoryDescField;
            }
            set {
                this.inventoryDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PerformanceStatisticsDescription perfStatsDesc {
            get {
                return this.perfStatsDescField;
            }
            set {
                this.perfStatsDescField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerfCompositeMetric : DynamicData {
        
        private PerfEntityMetricBase entityField;
        
        private PerfEntityMetricBase[] childEntityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PerfEntityMetricBase entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("childEntity", Order=1)]
        public PerfEntityMetricBase[] childEntity {
            get {
                return this.childEntityField;
            }
            set {
                this.childEntityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerfProviderSummary : DynamicData {
        
        private ManagedObjectReference entityField;
        
        private bool currentSupportedField;
        
        private bool summarySupportedField;
        
        private int refreshRateField;
        
        private bool refreshRateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool currentSupported {
            get {
                return this.currentSupportedField;
            }
            set {
                this.currentSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool summarySupported {
            get {
                return this.summarySupportedField;
            }
            set {
                this.summarySupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int refreshRate {
            get {
                return this.refreshRateField;
            }
            set {
                this.refreshRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool refreshRateSpecified {
            get {
                return this.refreshRateFieldSpecified;
            }
            set {
                this.refreshRateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerformanceDescription : DynamicData {
        
        private ElementDescription[] counterTypeField;
        
        private ElementDescription[] statsTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("counterType", Order=0)]
        public ElementDescription[] counterType {
            get {
                return this.counterTypeField;
            }
            set {
                this.counterTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statsType", Order=1)]
        public ElementDescription[] statsType {
            get {
                return this.statsTypeField;
            }
            set {
                this.statsTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PasswordField : DynamicData {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfCreateDescriptorResult : DynamicData {
        
        private string ovfDescriptorField;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        private bool includeImageFilesField;
        
        private bool includeImageFilesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ovfDescriptor {
            get {
                return this.ovfDescriptorField;
            }
            set {
                this.ovfDescriptorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error", Order=1)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=2)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool includeImageFiles {
            get {
                return this.includeImageFilesField;
            }
            set {
                this.includeImageFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeImageFilesSpecified {
            get {
                return this.includeImageFilesFieldSpecified;
            }
            set {
                this.includeImageFilesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfCreateDescriptorParams : DynamicData {
        
        private OvfFile[] ovfFilesField;
        
        private string nameField;
        
        private string descriptionField;
        
        private bool includeImageFilesField;
        
        private bool includeImageFilesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ovfFiles", Order=0)]
        public OvfFile[] ovfFiles {
            get {
                return this.ovfFilesField;
            }
            set {
                this.ovfFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool includeImageFiles {
            get {
                return this.includeImageFilesField;
            }
            set {
                this.includeImageFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeImageFilesSpecified {
            get {
                return this.includeImageFilesFieldSpecified;
            }
            set {
                this.includeImageFilesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfCreateImportSpecResult : DynamicData {
        
        private ImportSpec importSpecField;
        
        private OvfFileItem[] fileItemField;
        
        private LocalizedMethodFault[] warningField;
        
        private LocalizedMethodFault[] errorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ImportSpec importSpec {
            get {
                return this.importSpecField;
            }
            set {
                this.importSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fileItem", Order=1)]
        public OvfFileItem[] fileItem {
            get {
                return this.fileItemField;
            }
            set {
                this.fileItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=2)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error", Order=3)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
}
