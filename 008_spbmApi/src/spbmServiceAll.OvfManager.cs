namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatabaseSizeParam : DynamicData {
        
        private InventoryDescription inventoryDescField;
        
        private PerformanceStatisticsDescription perfStatsDescField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InventoryDescription inventoryDesc {
            get {
                return this.inventoryDescField;
            }
            set {
                this.inventoryDescField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerfCompositeMetric : DynamicData {
        
        private PerfEntityMetricBase entityField;
        
        private PerfEntityMetricBase[] childEntityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PerfEntityMetricBase entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool currentSupported {
            get {
                return this.currentSupportedField;
            }
            set {
                this.currentSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool summarySupported {
            get {
                return this.summarySupportedField;
            }
            set {
                this.summarySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int refreshRate {
            get {
                return this.refreshRateField;
            }
            set {
                this.refreshRateField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PerformanceDescription : DynamicData {
        
        private ElementDescription[] counterTypeField;
        
        private ElementDescription[] statsTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("counterType", Order=0)]
        public ElementDescription[] counterType {
            get {
                return this.counterTypeField;
            }
            set {
                this.counterTypeField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PasswordField : DynamicData {
        
        private string valueField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ovfDescriptor {
            get {
                return this.ovfDescriptorField;
            }
            set {
                this.ovfDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("error", Order=1)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=2)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool includeImageFiles {
            get {
                return this.includeImageFilesField;
            }
            set {
                this.includeImageFilesField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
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
        
        private string[] exportOptionField;
        
        private ManagedObjectReference snapshotField;
        
        [System.Xml.Serialization.XmlElementAttribute("ovfFiles", Order=0)]
        public OvfFile[] ovfFiles {
            get {
                return this.ovfFilesField;
            }
            set {
                this.ovfFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool includeImageFiles {
            get {
                return this.includeImageFilesField;
            }
            set {
                this.includeImageFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeImageFilesSpecified {
            get {
                return this.includeImageFilesFieldSpecified;
            }
            set {
                this.includeImageFilesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exportOption", Order=4)]
        public string[] exportOption {
            get {
                return this.exportOptionField;
            }
            set {
                this.exportOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfCreateImportSpecResult : DynamicData {
        
        private ImportSpec importSpecField;
        
        private OvfFileItem[] fileItemField;
        
        private LocalizedMethodFault[] warningField;
        
        private LocalizedMethodFault[] errorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ImportSpec importSpec {
            get {
                return this.importSpecField;
            }
            set {
                this.importSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fileItem", Order=1)]
        public OvfFileItem[] fileItem {
            get {
                return this.fileItemField;
            }
            set {
                this.fileItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=2)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfParseDescriptorResult : DynamicData {
        
        private string[] eulaField;
        
        private OvfNetworkInfo[] networkField;
        
        private string[] ipAllocationSchemeField;
        
        private string[] ipProtocolsField;
        
        private VAppPropertyInfo[] propertyField;
        
        private VAppProductInfo productInfoField;
        
        private string annotationField;
        
        private long approximateDownloadSizeField;
        
        private bool approximateDownloadSizeFieldSpecified;
        
        private long approximateFlatDeploymentSizeField;
        
        private bool approximateFlatDeploymentSizeFieldSpecified;
        
        private long approximateSparseDeploymentSizeField;
        
        private bool approximateSparseDeploymentSizeFieldSpecified;
        
        private string defaultEntityNameField;
        
        private bool virtualAppField;
        
        private OvfDeploymentOption[] deploymentOptionField;
        
        private string defaultDeploymentOptionField;
        
        private KeyValue[] entityNameField;
        
        private OvfConsumerOstNode annotatedOstField;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("eula", Order=0)]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("network", Order=1)]
        public OvfNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipAllocationScheme", Order=2)]
        public string[] ipAllocationScheme {
            get {
                return this.ipAllocationSchemeField;
            }
            set {
                this.ipAllocationSchemeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipProtocols", Order=3)]
        public string[] ipProtocols {
            get {
                return this.ipProtocolsField;
            }
            set {
                this.ipProtocolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("property", Order=4)]
        public VAppPropertyInfo[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VAppProductInfo productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long approximateDownloadSize {
            get {
                return this.approximateDownloadSizeField;
            }
            set {
                this.approximateDownloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateDownloadSizeSpecified {
            get {
                return this.approximateDownloadSizeFieldSpecified;
            }
            set {
                this.approximateDownloadSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long approximateFlatDeploymentSize {
            get {
                return this.approximateFlatDeploymentSizeField;
            }
            set {
                this.approximateFlatDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateFlatDeploymentSizeSpecified {
            get {
                return this.approximateFlatDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateFlatDeploymentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long approximateSparseDeploymentSize {
            get {
                return this.approximateSparseDeploymentSizeField;
            }
            set {
                this.approximateSparseDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateSparseDeploymentSizeSpecified {
            get {
                return this.approximateSparseDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateSparseDeploymentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string defaultEntityName {
            get {
                return this.defaultEntityNameField;
            }
            set {
                this.defaultEntityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool virtualApp {
            get {
                return this.virtualAppField;
            }
            set {
                this.virtualAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deploymentOption", Order=12)]
        public OvfDeploymentOption[] deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string defaultDeploymentOption {
            get {
                return this.defaultDeploymentOptionField;
            }
            set {
                this.defaultDeploymentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("entityName", Order=14)]
        public KeyValue[] entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public OvfConsumerOstNode annotatedOst {
            get {
                return this.annotatedOstField;
            }
            set {
                this.annotatedOstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("error", Order=16)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=17)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfValidateHostResult : DynamicData {
        
        private long downloadSizeField;
        
        private bool downloadSizeFieldSpecified;
        
        private long flatDeploymentSizeField;
        
        private bool flatDeploymentSizeFieldSpecified;
        
        private long sparseDeploymentSizeField;
        
        private bool sparseDeploymentSizeFieldSpecified;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        private string[] supportedDiskProvisioningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long downloadSize {
            get {
                return this.downloadSizeField;
            }
            set {
                this.downloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadSizeSpecified {
            get {
                return this.downloadSizeFieldSpecified;
            }
            set {
                this.downloadSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long flatDeploymentSize {
            get {
                return this.flatDeploymentSizeField;
            }
            set {
                this.flatDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flatDeploymentSizeSpecified {
            get {
                return this.flatDeploymentSizeFieldSpecified;
            }
            set {
                this.flatDeploymentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long sparseDeploymentSize {
            get {
                return this.sparseDeploymentSizeField;
            }
            set {
                this.sparseDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sparseDeploymentSizeSpecified {
            get {
                return this.sparseDeploymentSizeFieldSpecified;
            }
            set {
                this.sparseDeploymentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("error", Order=3)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=4)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedDiskProvisioning", Order=5)]
        public string[] supportedDiskProvisioning {
            get {
                return this.supportedDiskProvisioningField;
            }
            set {
                this.supportedDiskProvisioningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfValidateHostParams))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfParseDescriptorParams))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfCreateImportSpecParams))]
    public partial class OvfManagerCommonParams : DynamicData {
        
        private string localeField;
        
        private string deploymentOptionField;
        
        private KeyValue[] msgBundleField;
        
        private string[] importOptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("msgBundle", Order=2)]
        public KeyValue[] msgBundle {
            get {
                return this.msgBundleField;
            }
            set {
                this.msgBundleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("importOption", Order=3)]
        public string[] importOption {
            get {
                return this.importOptionField;
            }
            set {
                this.importOptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfCreateImportSpecParams : OvfManagerCommonParams {
        
        private string entityNameField;
        
        private ManagedObjectReference hostSystemField;
        
        private OvfNetworkMapping[] networkMappingField;
        
        private string ipAllocationPolicyField;
        
        private string ipProtocolField;
        
        private KeyValue[] propertyMappingField;
        
        private OvfResourceMap[] resourceMappingField;
        
        private string diskProvisioningField;
        
        private OvfConsumerOstNode instantiationOstField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference hostSystem {
            get {
                return this.hostSystemField;
            }
            set {
                this.hostSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("networkMapping", Order=2)]
        public OvfNetworkMapping[] networkMapping {
            get {
                return this.networkMappingField;
            }
            set {
                this.networkMappingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ipAllocationPolicy {
            get {
                return this.ipAllocationPolicyField;
            }
            set {
                this.ipAllocationPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ipProtocol {
            get {
                return this.ipProtocolField;
            }
            set {
                this.ipProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("propertyMapping", Order=5)]
        public KeyValue[] propertyMapping {
            get {
                return this.propertyMappingField;
            }
            set {
                this.propertyMappingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("resourceMapping", Order=6)]
        public OvfResourceMap[] resourceMapping {
            get {
                return this.resourceMappingField;
            }
            set {
                this.resourceMappingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string diskProvisioning {
            get {
                return this.diskProvisioningField;
            }
            set {
                this.diskProvisioningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public OvfConsumerOstNode instantiationOst {
            get {
                return this.instantiationOstField;
            }
            set {
                this.instantiationOstField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfParseDescriptorParams : OvfManagerCommonParams {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfValidateHostParams : OvfManagerCommonParams {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LicenseUsageInfo : DynamicData {
        
        private LicenseSource sourceField;
        
        private bool sourceAvailableField;
        
        private LicenseReservationInfo[] reservationInfoField;
        
        private LicenseFeatureInfo[] featureInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LicenseSource source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool sourceAvailable {
            get {
                return this.sourceAvailableField;
            }
            set {
                this.sourceAvailableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reservationInfo", Order=2)]
        public LicenseReservationInfo[] reservationInfo {
            get {
                return this.reservationInfoField;
            }
            set {
                this.reservationInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("featureInfo", Order=3)]
        public LicenseFeatureInfo[] featureInfo {
            get {
                return this.featureInfoField;
            }
            set {
                this.featureInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LicenseDiagnostics : DynamicData {
        
        private System.DateTime sourceLastChangedField;
        
        private string sourceLostField;
        
        private float sourceLatencyField;
        
        private string licenseRequestsField;
        
        private string licenseRequestFailuresField;
        
        private string licenseFeatureUnknownsField;
        
        private LicenseManagerState opStateField;
        
        private System.DateTime lastStatusUpdateField;
        
        private string opFailureMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime sourceLastChanged {
            get {
                return this.sourceLastChangedField;
            }
            set {
                this.sourceLastChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sourceLost {
            get {
                return this.sourceLostField;
            }
            set {
                this.sourceLostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float sourceLatency {
            get {
                return this.sourceLatencyField;
            }
            set {
                this.sourceLatencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string licenseRequests {
            get {
                return this.licenseRequestsField;
            }
            set {
                this.licenseRequestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string licenseRequestFailures {
            get {
                return this.licenseRequestFailuresField;
            }
            set {
                this.licenseRequestFailuresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string licenseFeatureUnknowns {
            get {
                return this.licenseFeatureUnknownsField;
            }
            set {
                this.licenseFeatureUnknownsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LicenseManagerState opState {
            get {
                return this.opStateField;
            }
            set {
                this.opStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime lastStatusUpdate {
            get {
                return this.lastStatusUpdateField;
            }
            set {
                this.lastStatusUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string opFailureMessage {
            get {
                return this.opFailureMessageField;
            }
            set {
                this.opFailureMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class IoFilterQueryIssueResult : DynamicData {
        
        private string opTypeField;
        
        private IoFilterHostIssue[] hostIssueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string opType {
            get {
                return this.opTypeField;
            }
            set {
                this.opTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostIssue", Order=1)]
        public IoFilterHostIssue[] hostIssue {
            get {
                return this.hostIssueField;
            }
            set {
                this.hostIssueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HttpNfcLeaseInfo : DynamicData {
        
        private ManagedObjectReference leaseField;
        
        private ManagedObjectReference entityField;
        
        private HttpNfcLeaseDeviceUrl[] deviceUrlField;
        
        private long totalDiskCapacityInKBField;
        
        private int leaseTimeoutField;
        
        private HttpNfcLeaseDatastoreLeaseInfo[] hostMapField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference lease {
            get {
                return this.leaseField;
            }
            set {
                this.leaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deviceUrl", Order=2)]
        public HttpNfcLeaseDeviceUrl[] deviceUrl {
            get {
                return this.deviceUrlField;
            }
            set {
                this.deviceUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long totalDiskCapacityInKB {
            get {
                return this.totalDiskCapacityInKBField;
            }
            set {
                this.totalDiskCapacityInKBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int leaseTimeout {
            get {
                return this.leaseTimeoutField;
            }
            set {
                this.leaseTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostMap", Order=5)]
        public HttpNfcLeaseDatastoreLeaseInfo[] hostMap {
            get {
                return this.hostMapField;
            }
            set {
                this.hostMapField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostSystemReconnectSpec : DynamicData {
        
        private bool syncStateField;
        
        private bool syncStateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool syncState {
            get {
                return this.syncStateField;
            }
            set {
                this.syncStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syncStateSpecified {
            get {
                return this.syncStateFieldSpecified;
            }
            set {
                this.syncStateFieldSpecified = value;
            }
        }
    }
}
