namespace spbmApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FailoverNodeInfo : DynamicData {
        
        private CustomizationIPSettings clusterIpSettingsField;
        
        private CustomizationIPSettings failoverIpField;
        
        private string biosUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationIPSettings clusterIpSettings {
            get {
                return this.clusterIpSettingsField;
            }
            set {
                this.clusterIpSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CustomizationIPSettings failoverIp {
            get {
                return this.failoverIpField;
            }
            set {
                this.failoverIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string biosUuid {
            get {
                return this.biosUuidField;
            }
            set {
                this.biosUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class WitnessNodeInfo : DynamicData {
        
        private CustomizationIPSettings ipSettingsField;
        
        private string biosUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationIPSettings ipSettings {
            get {
                return this.ipSettingsField;
            }
            set {
                this.ipSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string biosUuid {
            get {
                return this.biosUuidField;
            }
            set {
                this.biosUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterDeploymentSpec : DynamicData {
        
        private PassiveNodeDeploymentSpec passiveDeploymentSpecField;
        
        private NodeDeploymentSpec witnessDeploymentSpecField;
        
        private SourceNodeSpec activeVcSpecField;
        
        private ClusterNetworkConfigSpec activeVcNetworkConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PassiveNodeDeploymentSpec passiveDeploymentSpec {
            get {
                return this.passiveDeploymentSpecField;
            }
            set {
                this.passiveDeploymentSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NodeDeploymentSpec witnessDeploymentSpec {
            get {
                return this.witnessDeploymentSpecField;
            }
            set {
                this.witnessDeploymentSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SourceNodeSpec activeVcSpec {
            get {
                return this.activeVcSpecField;
            }
            set {
                this.activeVcSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ClusterNetworkConfigSpec activeVcNetworkConfig {
            get {
                return this.activeVcNetworkConfigField;
            }
            set {
                this.activeVcNetworkConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PassiveNodeDeploymentSpec : NodeDeploymentSpec {
        
        private CustomizationIPSettings failoverIpSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationIPSettings failoverIpSettings {
            get {
                return this.failoverIpSettingsField;
            }
            set {
                this.failoverIpSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PassiveNodeDeploymentSpec))]
    public partial class NodeDeploymentSpec : DynamicData {
        
        private ManagedObjectReference esxHostField;
        
        private ManagedObjectReference datastoreField;
        
        private ManagedObjectReference publicNetworkPortGroupField;
        
        private ManagedObjectReference clusterNetworkPortGroupField;
        
        private ManagedObjectReference folderField;
        
        private ManagedObjectReference resourcePoolField;
        
        private ServiceLocator managementVcField;
        
        private string nodeNameField;
        
        private CustomizationIPSettings ipSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference esxHost {
            get {
                return this.esxHostField;
            }
            set {
                this.esxHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference publicNetworkPortGroup {
            get {
                return this.publicNetworkPortGroupField;
            }
            set {
                this.publicNetworkPortGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference clusterNetworkPortGroup {
            get {
                return this.clusterNetworkPortGroupField;
            }
            set {
                this.clusterNetworkPortGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference resourcePool {
            get {
                return this.resourcePoolField;
            }
            set {
                this.resourcePoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ServiceLocator managementVc {
            get {
                return this.managementVcField;
            }
            set {
                this.managementVcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string nodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CustomizationIPSettings ipSettings {
            get {
                return this.ipSettingsField;
            }
            set {
                this.ipSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class SourceNodeSpec : DynamicData {
        
        private ServiceLocator managementVcField;
        
        private ManagedObjectReference activeVcField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceLocator managementVc {
            get {
                return this.managementVcField;
            }
            set {
                this.managementVcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference activeVc {
            get {
                return this.activeVcField;
            }
            set {
                this.activeVcField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterNetworkConfigSpec : DynamicData {
        
        private ManagedObjectReference networkPortGroupField;
        
        private CustomizationIPSettings ipSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference networkPortGroup {
            get {
                return this.networkPortGroupField;
            }
            set {
                this.networkPortGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CustomizationIPSettings ipSettings {
            get {
                return this.ipSettingsField;
            }
            set {
                this.ipSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterConfigSpec : DynamicData {
        
        private string passiveIpField;
        
        private string witnessIpField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string passiveIp {
            get {
                return this.passiveIpField;
            }
            set {
                this.passiveIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string witnessIp {
            get {
                return this.witnessIpField;
            }
            set {
                this.witnessIpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterNetworkSpec : DynamicData {
        
        private NodeNetworkSpec witnessNetworkSpecField;
        
        private PassiveNodeNetworkSpec passiveNetworkSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NodeNetworkSpec witnessNetworkSpec {
            get {
                return this.witnessNetworkSpecField;
            }
            set {
                this.witnessNetworkSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PassiveNodeNetworkSpec passiveNetworkSpec {
            get {
                return this.passiveNetworkSpecField;
            }
            set {
                this.passiveNetworkSpecField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PassiveNodeNetworkSpec))]
    public partial class NodeNetworkSpec : DynamicData {
        
        private CustomizationIPSettings ipSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationIPSettings ipSettings {
            get {
                return this.ipSettingsField;
            }
            set {
                this.ipSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PassiveNodeNetworkSpec : NodeNetworkSpec {
        
        private CustomizationIPSettings failoverIpSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationIPSettings failoverIpSettings {
            get {
                return this.failoverIpSettingsField;
            }
            set {
                this.failoverIpSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VAppCloneSpec : DynamicData {
        
        private ManagedObjectReference locationField;
        
        private ManagedObjectReference hostField;
        
        private ResourceConfigSpec resourceSpecField;
        
        private ManagedObjectReference vmFolderField;
        
        private VAppCloneSpecNetworkMappingPair[] networkMappingField;
        
        private KeyValue[] propertyField;
        
        private VAppCloneSpecResourceMap[] resourceMappingField;
        
        private string provisioningField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResourceConfigSpec resourceSpec {
            get {
                return this.resourceSpecField;
            }
            set {
                this.resourceSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference vmFolder {
            get {
                return this.vmFolderField;
            }
            set {
                this.vmFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("networkMapping", Order=4)]
        public VAppCloneSpecNetworkMappingPair[] networkMapping {
            get {
                return this.networkMappingField;
            }
            set {
                this.networkMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("property", Order=5)]
        public KeyValue[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("resourceMapping", Order=6)]
        public VAppCloneSpecResourceMap[] resourceMapping {
            get {
                return this.resourceMappingField;
            }
            set {
                this.resourceMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string provisioning {
            get {
                return this.provisioningField;
            }
            set {
                this.provisioningField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StoragePlacementSpec : DynamicData {
        
        private string typeField;
        
        private VirtualMachineMovePriority priorityField;
        
        private bool priorityFieldSpecified;
        
        private ManagedObjectReference vmField;
        
        private StorageDrsPodSelectionSpec podSelectionSpecField;
        
        private VirtualMachineCloneSpec cloneSpecField;
        
        private string cloneNameField;
        
        private VirtualMachineConfigSpec configSpecField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference resourcePoolField;
        
        private ManagedObjectReference hostField;
        
        private ManagedObjectReference folderField;
        
        private bool disallowPrerequisiteMovesField;
        
        private bool disallowPrerequisiteMovesFieldSpecified;
        
        private int resourceLeaseDurationSecField;
        
        private bool resourceLeaseDurationSecFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineMovePriority priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public StorageDrsPodSelectionSpec podSelectionSpec {
            get {
                return this.podSelectionSpecField;
            }
            set {
                this.podSelectionSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualMachineCloneSpec cloneSpec {
            get {
                return this.cloneSpecField;
            }
            set {
                this.cloneSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string cloneName {
            get {
                return this.cloneNameField;
            }
            set {
                this.cloneNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VirtualMachineConfigSpec configSpec {
            get {
                return this.configSpecField;
            }
            set {
                this.configSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ManagedObjectReference resourcePool {
            get {
                return this.resourcePoolField;
            }
            set {
                this.resourcePoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ManagedObjectReference folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool disallowPrerequisiteMoves {
            get {
                return this.disallowPrerequisiteMovesField;
            }
            set {
                this.disallowPrerequisiteMovesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowPrerequisiteMovesSpecified {
            get {
                return this.disallowPrerequisiteMovesFieldSpecified;
            }
            set {
                this.disallowPrerequisiteMovesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int resourceLeaseDurationSec {
            get {
                return this.resourceLeaseDurationSecField;
            }
            set {
                this.resourceLeaseDurationSecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceLeaseDurationSecSpecified {
            get {
                return this.resourceLeaseDurationSecFieldSpecified;
            }
            set {
                this.resourceLeaseDurationSecFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StorageDrsPodSelectionSpec : DynamicData {
        
        private VmPodConfigForPlacement[] initialVmConfigField;
        
        private ManagedObjectReference storagePodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("initialVmConfig", Order=0)]
        public VmPodConfigForPlacement[] initialVmConfig {
            get {
                return this.initialVmConfigField;
            }
            set {
                this.initialVmConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference storagePod {
            get {
                return this.storagePodField;
            }
            set {
                this.storagePodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StoragePlacementResult : DynamicData {
        
        private ClusterRecommendation[] recommendationsField;
        
        private ClusterDrsFaults drsFaultField;
        
        private ManagedObjectReference taskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recommendations", Order=0)]
        public ClusterRecommendation[] recommendations {
            get {
                return this.recommendationsField;
            }
            set {
                this.recommendationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClusterDrsFaults drsFault {
            get {
                return this.drsFaultField;
            }
            set {
                this.drsFaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference task {
            get {
                return this.taskField;
            }
            set {
                this.taskField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PlacementRankSpec : DynamicData {
        
        private PlacementSpec[] specsField;
        
        private ManagedObjectReference[] clustersField;
        
        private PlacementAffinityRule[] rulesField;
        
        private StorageDrsPlacementRankVmSpec[] placementRankByVmField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("specs", Order=0)]
        public PlacementSpec[] specs {
            get {
                return this.specsField;
            }
            set {
                this.specsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("clusters", Order=1)]
        public ManagedObjectReference[] clusters {
            get {
                return this.clustersField;
            }
            set {
                this.clustersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rules", Order=2)]
        public PlacementAffinityRule[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("placementRankByVm", Order=3)]
        public StorageDrsPlacementRankVmSpec[] placementRankByVm {
            get {
                return this.placementRankByVmField;
            }
            set {
                this.placementRankByVmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PlacementRankResult : DynamicData {
        
        private string keyField;
        
        private ManagedObjectReference candidateField;
        
        private long reservedSpaceMBField;
        
        private long usedSpaceMBField;
        
        private long totalSpaceMBField;
        
        private double utilizationField;
        
        private LocalizedMethodFault[] faultsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference candidate {
            get {
                return this.candidateField;
            }
            set {
                this.candidateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long reservedSpaceMB {
            get {
                return this.reservedSpaceMBField;
            }
            set {
                this.reservedSpaceMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long usedSpaceMB {
            get {
                return this.usedSpaceMBField;
            }
            set {
                this.usedSpaceMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long totalSpaceMB {
            get {
                return this.totalSpaceMBField;
            }
            set {
                this.totalSpaceMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double utilization {
            get {
                return this.utilizationField;
            }
            set {
                this.utilizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("faults", Order=6)]
        public LocalizedMethodFault[] faults {
            get {
                return this.faultsField;
            }
            set {
                this.faultsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StorageDrsPodConfigSpec : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private bool ioLoadBalanceEnabledField;
        
        private bool ioLoadBalanceEnabledFieldSpecified;
        
        private string defaultVmBehaviorField;
        
        private int loadBalanceIntervalField;
        
        private bool loadBalanceIntervalFieldSpecified;
        
        private bool defaultIntraVmAffinityField;
        
        private bool defaultIntraVmAffinityFieldSpecified;
        
        private StorageDrsSpaceLoadBalanceConfig spaceLoadBalanceConfigField;
        
        private StorageDrsIoLoadBalanceConfig ioLoadBalanceConfigField;
        
        private StorageDrsAutomationConfig automationOverridesField;
        
        private ClusterRuleSpec[] ruleField;
        
        private StorageDrsOptionSpec[] optionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ioLoadBalanceEnabled {
            get {
                return this.ioLoadBalanceEnabledField;
            }
            set {
                this.ioLoadBalanceEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLoadBalanceEnabledSpecified {
            get {
                return this.ioLoadBalanceEnabledFieldSpecified;
            }
            set {
                this.ioLoadBalanceEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defaultVmBehavior {
            get {
                return this.defaultVmBehaviorField;
            }
            set {
                this.defaultVmBehaviorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int loadBalanceInterval {
            get {
                return this.loadBalanceIntervalField;
            }
            set {
                this.loadBalanceIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadBalanceIntervalSpecified {
            get {
                return this.loadBalanceIntervalFieldSpecified;
            }
            set {
                this.loadBalanceIntervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool defaultIntraVmAffinity {
            get {
                return this.defaultIntraVmAffinityField;
            }
            set {
                this.defaultIntraVmAffinityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultIntraVmAffinitySpecified {
            get {
                return this.defaultIntraVmAffinityFieldSpecified;
            }
            set {
                this.defaultIntraVmAffinityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public StorageDrsSpaceLoadBalanceConfig spaceLoadBalanceConfig {
            get {
                return this.spaceLoadBalanceConfigField;
            }
            set {
                this.spaceLoadBalanceConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public StorageDrsIoLoadBalanceConfig ioLoadBalanceConfig {
            get {
                return this.ioLoadBalanceConfigField;
            }
            set {
                this.ioLoadBalanceConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public StorageDrsAutomationConfig automationOverrides {
            get {
                return this.automationOverridesField;
            }
            set {
                this.automationOverridesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rule", Order=8)]
        public ClusterRuleSpec[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option", Order=9)]
        public StorageDrsOptionSpec[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StorageDrsSpaceLoadBalanceConfig : DynamicData {
        
        private string spaceThresholdModeField;
        
        private int spaceUtilizationThresholdField;
        
        private bool spaceUtilizationThresholdFieldSpecified;
        
        private int freeSpaceThresholdGBField;
        
        private bool freeSpaceThresholdGBFieldSpecified;
        
        private int minSpaceUtilizationDifferenceField;
        
        private bool minSpaceUtilizationDifferenceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string spaceThresholdMode {
            get {
                return this.spaceThresholdModeField;
            }
            set {
                this.spaceThresholdModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int spaceUtilizationThreshold {
            get {
                return this.spaceUtilizationThresholdField;
            }
            set {
                this.spaceUtilizationThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilizationThresholdSpecified {
            get {
                return this.spaceUtilizationThresholdFieldSpecified;
            }
            set {
                this.spaceUtilizationThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int freeSpaceThresholdGB {
            get {
                return this.freeSpaceThresholdGBField;
            }
            set {
                this.freeSpaceThresholdGBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freeSpaceThresholdGBSpecified {
            get {
                return this.freeSpaceThresholdGBFieldSpecified;
            }
            set {
                this.freeSpaceThresholdGBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int minSpaceUtilizationDifference {
            get {
                return this.minSpaceUtilizationDifferenceField;
            }
            set {
                this.minSpaceUtilizationDifferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpaceUtilizationDifferenceSpecified {
            get {
                return this.minSpaceUtilizationDifferenceFieldSpecified;
            }
            set {
                this.minSpaceUtilizationDifferenceFieldSpecified = value;
            }
        }
    }
}
