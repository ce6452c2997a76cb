namespace spbmApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StorageMigrationAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoragePlacementAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HbrDiskMigrationAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterMigrationAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterHostInfraUpdateHaModeAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlacementAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterHostPowerAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterInitialPlacementAction))]
    public partial class ClusterAction : DynamicData {
        
        private string typeField;
        
        private ManagedObjectReference targetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StoragePlacementAction : ClusterAction {
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference destinationField;
        
        private float spaceUtilBeforeField;
        
        private bool spaceUtilBeforeFieldSpecified;
        
        private float spaceDemandBeforeField;
        
        private bool spaceDemandBeforeFieldSpecified;
        
        private float spaceUtilAfterField;
        
        private bool spaceUtilAfterFieldSpecified;
        
        private float spaceDemandAfterField;
        
        private bool spaceDemandAfterFieldSpecified;
        
        private float ioLatencyBeforeField;
        
        private bool ioLatencyBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float spaceUtilBefore {
            get {
                return this.spaceUtilBeforeField;
            }
            set {
                this.spaceUtilBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilBeforeSpecified {
            get {
                return this.spaceUtilBeforeFieldSpecified;
            }
            set {
                this.spaceUtilBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float spaceDemandBefore {
            get {
                return this.spaceDemandBeforeField;
            }
            set {
                this.spaceDemandBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceDemandBeforeSpecified {
            get {
                return this.spaceDemandBeforeFieldSpecified;
            }
            set {
                this.spaceDemandBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float spaceUtilAfter {
            get {
                return this.spaceUtilAfterField;
            }
            set {
                this.spaceUtilAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilAfterSpecified {
            get {
                return this.spaceUtilAfterFieldSpecified;
            }
            set {
                this.spaceUtilAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceDemandAfter {
            get {
                return this.spaceDemandAfterField;
            }
            set {
                this.spaceDemandAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceDemandAfterSpecified {
            get {
                return this.spaceDemandAfterFieldSpecified;
            }
            set {
                this.spaceDemandAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float ioLatencyBefore {
            get {
                return this.ioLatencyBeforeField;
            }
            set {
                this.ioLatencyBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyBeforeSpecified {
            get {
                return this.ioLatencyBeforeFieldSpecified;
            }
            set {
                this.ioLatencyBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineRelocateSpec : DynamicData {
        
        private ServiceLocator serviceField;
        
        private ManagedObjectReference folderField;
        
        private ManagedObjectReference datastoreField;
        
        private string diskMoveTypeField;
        
        private ManagedObjectReference poolField;
        
        private ManagedObjectReference hostField;
        
        private VirtualMachineRelocateSpecDiskLocator[] diskField;
        
        private VirtualMachineRelocateTransformation transformField;
        
        private bool transformFieldSpecified;
        
        private VirtualDeviceConfigSpec[] deviceChangeField;
        
        private VirtualMachineProfileSpec[] profileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceLocator service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string diskMoveType {
            get {
                return this.diskMoveTypeField;
            }
            set {
                this.diskMoveTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disk", Order=6)]
        public VirtualMachineRelocateSpecDiskLocator[] disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VirtualMachineRelocateTransformation transform {
            get {
                return this.transformField;
            }
            set {
                this.transformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transformSpecified {
            get {
                return this.transformFieldSpecified;
            }
            set {
                this.transformFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deviceChange", Order=8)]
        public VirtualDeviceConfigSpec[] deviceChange {
            get {
                return this.deviceChangeField;
            }
            set {
                this.deviceChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("profile", Order=9)]
        public VirtualMachineProfileSpec[] profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineRelocateSpecDiskLocator : DynamicData {
        
        private int diskIdField;
        
        private ManagedObjectReference datastoreField;
        
        private string diskMoveTypeField;
        
        private VirtualDeviceBackingInfo diskBackingInfoField;
        
        private VirtualMachineProfileSpec[] profileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int diskId {
            get {
                return this.diskIdField;
            }
            set {
                this.diskIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string diskMoveType {
            get {
                return this.diskMoveTypeField;
            }
            set {
                this.diskMoveTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualDeviceBackingInfo diskBackingInfo {
            get {
                return this.diskBackingInfoField;
            }
            set {
                this.diskBackingInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("profile", Order=4)]
        public VirtualMachineProfileSpec[] profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StorageMigrationAction : ClusterAction {
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference sourceField;
        
        private ManagedObjectReference destinationField;
        
        private long sizeTransferredField;
        
        private float spaceUtilSrcBeforeField;
        
        private bool spaceUtilSrcBeforeFieldSpecified;
        
        private float spaceUtilDstBeforeField;
        
        private bool spaceUtilDstBeforeFieldSpecified;
        
        private float spaceUtilSrcAfterField;
        
        private bool spaceUtilSrcAfterFieldSpecified;
        
        private float spaceUtilDstAfterField;
        
        private bool spaceUtilDstAfterFieldSpecified;
        
        private float ioLatencySrcBeforeField;
        
        private bool ioLatencySrcBeforeFieldSpecified;
        
        private float ioLatencyDstBeforeField;
        
        private bool ioLatencyDstBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long sizeTransferred {
            get {
                return this.sizeTransferredField;
            }
            set {
                this.sizeTransferredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float spaceUtilSrcBefore {
            get {
                return this.spaceUtilSrcBeforeField;
            }
            set {
                this.spaceUtilSrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcBeforeSpecified {
            get {
                return this.spaceUtilSrcBeforeFieldSpecified;
            }
            set {
                this.spaceUtilSrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceUtilDstBefore {
            get {
                return this.spaceUtilDstBeforeField;
            }
            set {
                this.spaceUtilDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstBeforeSpecified {
            get {
                return this.spaceUtilDstBeforeFieldSpecified;
            }
            set {
                this.spaceUtilDstBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float spaceUtilSrcAfter {
            get {
                return this.spaceUtilSrcAfterField;
            }
            set {
                this.spaceUtilSrcAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcAfterSpecified {
            get {
                return this.spaceUtilSrcAfterFieldSpecified;
            }
            set {
                this.spaceUtilSrcAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float spaceUtilDstAfter {
            get {
                return this.spaceUtilDstAfterField;
            }
            set {
                this.spaceUtilDstAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstAfterSpecified {
            get {
                return this.spaceUtilDstAfterFieldSpecified;
            }
            set {
                this.spaceUtilDstAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float ioLatencySrcBefore {
            get {
                return this.ioLatencySrcBeforeField;
            }
            set {
                this.ioLatencySrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencySrcBeforeSpecified {
            get {
                return this.ioLatencySrcBeforeFieldSpecified;
            }
            set {
                this.ioLatencySrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float ioLatencyDstBefore {
            get {
                return this.ioLatencyDstBeforeField;
            }
            set {
                this.ioLatencyDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyDstBeforeSpecified {
            get {
                return this.ioLatencyDstBeforeFieldSpecified;
            }
            set {
                this.ioLatencyDstBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HbrDiskMigrationAction : ClusterAction {
        
        private string collectionIdField;
        
        private string collectionNameField;
        
        private string[] diskIdsField;
        
        private ManagedObjectReference sourceField;
        
        private ManagedObjectReference destinationField;
        
        private long sizeTransferredField;
        
        private float spaceUtilSrcBeforeField;
        
        private bool spaceUtilSrcBeforeFieldSpecified;
        
        private float spaceUtilDstBeforeField;
        
        private bool spaceUtilDstBeforeFieldSpecified;
        
        private float spaceUtilSrcAfterField;
        
        private bool spaceUtilSrcAfterFieldSpecified;
        
        private float spaceUtilDstAfterField;
        
        private bool spaceUtilDstAfterFieldSpecified;
        
        private float ioLatencySrcBeforeField;
        
        private bool ioLatencySrcBeforeFieldSpecified;
        
        private float ioLatencyDstBeforeField;
        
        private bool ioLatencyDstBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string collectionId {
            get {
                return this.collectionIdField;
            }
            set {
                this.collectionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string collectionName {
            get {
                return this.collectionNameField;
            }
            set {
                this.collectionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("diskIds", Order=2)]
        public string[] diskIds {
            get {
                return this.diskIdsField;
            }
            set {
                this.diskIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long sizeTransferred {
            get {
                return this.sizeTransferredField;
            }
            set {
                this.sizeTransferredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceUtilSrcBefore {
            get {
                return this.spaceUtilSrcBeforeField;
            }
            set {
                this.spaceUtilSrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcBeforeSpecified {
            get {
                return this.spaceUtilSrcBeforeFieldSpecified;
            }
            set {
                this.spaceUtilSrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float spaceUtilDstBefore {
            get {
                return this.spaceUtilDstBeforeField;
            }
            set {
                this.spaceUtilDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstBeforeSpecified {
            get {
                return this.spaceUtilDstBeforeFieldSpecified;
            }
            set {
                this.spaceUtilDstBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float spaceUtilSrcAfter {
            get {
                return this.spaceUtilSrcAfterField;
            }
            set {
                this.spaceUtilSrcAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcAfterSpecified {
            get {
                return this.spaceUtilSrcAfterFieldSpecified;
            }
            set {
                this.spaceUtilSrcAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float spaceUtilDstAfter {
            get {
                return this.spaceUtilDstAfterField;
            }
            set {
                this.spaceUtilDstAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstAfterSpecified {
            get {
                return this.spaceUtilDstAfterFieldSpecified;
            }
            set {
                this.spaceUtilDstAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float ioLatencySrcBefore {
            get {
                return this.ioLatencySrcBeforeField;
            }
            set {
                this.ioLatencySrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencySrcBeforeSpecified {
            get {
                return this.ioLatencySrcBeforeFieldSpecified;
            }
            set {
                this.ioLatencySrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public float ioLatencyDstBefore {
            get {
                return this.ioLatencyDstBeforeField;
            }
            set {
                this.ioLatencyDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyDstBeforeSpecified {
            get {
                return this.ioLatencyDstBeforeFieldSpecified;
            }
            set {
                this.ioLatencyDstBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterMigrationAction : ClusterAction {
        
        private ClusterDrsMigration drsMigrationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDrsMigration drsMigration {
            get {
                return this.drsMigrationField;
            }
            set {
                this.drsMigrationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterDrsMigration : DynamicData {
        
        private string keyField;
        
        private System.DateTime timeField;
        
        private ManagedObjectReference vmField;
        
        private int cpuLoadField;
        
        private bool cpuLoadFieldSpecified;
        
        private long memoryLoadField;
        
        private bool memoryLoadFieldSpecified;
        
        private ManagedObjectReference sourceField;
        
        private int sourceCpuLoadField;
        
        private bool sourceCpuLoadFieldSpecified;
        
        private long sourceMemoryLoadField;
        
        private bool sourceMemoryLoadFieldSpecified;
        
        private ManagedObjectReference destinationField;
        
        private int destinationCpuLoadField;
        
        private bool destinationCpuLoadFieldSpecified;
        
        private long destinationMemoryLoadField;
        
        private bool destinationMemoryLoadFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int cpuLoad {
            get {
                return this.cpuLoadField;
            }
            set {
                this.cpuLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLoadSpecified {
            get {
                return this.cpuLoadFieldSpecified;
            }
            set {
                this.cpuLoadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long memoryLoad {
            get {
                return this.memoryLoadField;
            }
            set {
                this.memoryLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLoadSpecified {
            get {
                return this.memoryLoadFieldSpecified;
            }
            set {
                this.memoryLoadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int sourceCpuLoad {
            get {
                return this.sourceCpuLoadField;
            }
            set {
                this.sourceCpuLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceCpuLoadSpecified {
            get {
                return this.sourceCpuLoadFieldSpecified;
            }
            set {
                this.sourceCpuLoadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long sourceMemoryLoad {
            get {
                return this.sourceMemoryLoadField;
            }
            set {
                this.sourceMemoryLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceMemoryLoadSpecified {
            get {
                return this.sourceMemoryLoadFieldSpecified;
            }
            set {
                this.sourceMemoryLoadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int destinationCpuLoad {
            get {
                return this.destinationCpuLoadField;
            }
            set {
                this.destinationCpuLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCpuLoadSpecified {
            get {
                return this.destinationCpuLoadFieldSpecified;
            }
            set {
                this.destinationCpuLoadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long destinationMemoryLoad {
            get {
                return this.destinationMemoryLoadField;
            }
            set {
                this.destinationMemoryLoadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationMemoryLoadSpecified {
            get {
                return this.destinationMemoryLoadFieldSpecified;
            }
            set {
                this.destinationMemoryLoadFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterHostInfraUpdateHaModeAction : ClusterAction {
        
        private string operationTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string operationType {
            get {
                return this.operationTypeField;
            }
            set {
                this.operationTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PlacementAction : ClusterAction {
        
        private ManagedObjectReference vmField;

        private ManagedObjectReference targetHostField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference targetHost {
            get {
                return this.targetHostField;
            }
            set {
                this.targetHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterHostPowerAction : ClusterAction {
        
        private HostPowerOperationType operationTypeField;
        
        private int powerConsumptionWattField;
        
        private bool powerConsumptionWattFieldSpecified;
        
        private int cpuCapacityMHzField;
        
        private bool cpuCapacityMHzFieldSpecified;
        
        private int memCapacityMBField;
        
        private bool memCapacityMBFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostPowerOperationType operationType {
            get {
                return this.operationTypeField;
            }
            set {
                this.operationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int powerConsumptionWatt {
            get {
                return this.powerConsumptionWattField;
            }
            set {
                this.powerConsumptionWattField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powerConsumptionWattSpecified {
            get {
                return this.powerConsumptionWattFieldSpecified;
            }
            set {
                this.powerConsumptionWattFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int cpuCapacityMHz {
            get {
                return this.cpuCapacityMHzField;
            }
            set {
                this.cpuCapacityMHzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuCapacityMHzSpecified {
            get {
                return this.cpuCapacityMHzFieldSpecified;
            }
            set {
                this.cpuCapacityMHzFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int memCapacityMB {
            get {
                return this.memCapacityMBField;
            }
            set {
                this.memCapacityMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memCapacityMBSpecified {
            get {
                return this.memCapacityMBFieldSpecified;
            }
            set {
                this.memCapacityMBFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterInitialPlacementAction : ClusterAction {
        
        private ManagedObjectReference targetHostField;

        private ManagedObjectReference poolField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference targetHost {
            get {
                return this.targetHostField;
            }
            set {
                this.targetHostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterActionHistory : DynamicData {
        
        private ClusterAction actionField;
        
        private System.DateTime timeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
}
