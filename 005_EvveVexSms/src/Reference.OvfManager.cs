namespace EvveVex.Sms {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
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
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eula", Order=0)]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("network", Order=1)]
        public OvfNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipAllocationScheme", Order=2)]
        public string[] ipAllocationScheme {
            get {
                return this.ipAllocationSchemeField;
            }
            set {
                this.ipAllocationSchemeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipProtocols", Order=3)]
        public string[] ipProtocols {
            get {
                return this.ipProtocolsField;
            }
            set {
                this.ipProtocolsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("property", Order=4)]
        public VAppPropertyInfo[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VAppProductInfo productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long approximateDownloadSize {
            get {
                return this.approximateDownloadSizeField;
            }
            set {
                this.approximateDownloadSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateDownloadSizeSpecified {
            get {
                return this.approximateDownloadSizeFieldSpecified;
            }
            set {
                this.approximateDownloadSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long approximateFlatDeploymentSize {
            get {
                return this.approximateFlatDeploymentSizeField;
            }
            set {
                this.approximateFlatDeploymentSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateFlatDeploymentSizeSpecified {
            get {
                return this.approximateFlatDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateFlatDeploymentSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long approximateSparseDeploymentSize {
            get {
                return this.approximateSparseDeploymentSizeField;
            }
            set {
                this.approximateSparseDeploymentSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateSparseDeploymentSizeSpecified {
            get {
                return this.approximateSparseDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateSparseDeploymentSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string defaultEntityName {
            get {
                return this.defaultEntityNameField;
            }
            set {
                this.defaultEntityNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool virtualApp {
            get {
                return this.virtualAppField;
            }
            set {
                this.virtualAppField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deploymentOption", Order=12)]
        public OvfDeploymentOption[] deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string defaultDeploymentOption {
            get {
                return this.defaultDeploymentOptionField;
            }
            set {
                this.defaultDeploymentOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("entityName", Order=14)]
        public KeyValue[] entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error", Order=15)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=16)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long downloadSize {
            get {
                return this.downloadSizeField;
            }
            set {
                this.downloadSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadSizeSpecified {
            get {
                return this.downloadSizeFieldSpecified;
            }
            set {
                this.downloadSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long flatDeploymentSize {
            get {
                return this.flatDeploymentSizeField;
            }
            set {
                this.flatDeploymentSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flatDeploymentSizeSpecified {
            get {
                return this.flatDeploymentSizeFieldSpecified;
            }
            set {
                this.flatDeploymentSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long sparseDeploymentSize {
            get {
                return this.sparseDeploymentSizeField;
            }
            set {
                this.sparseDeploymentSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sparseDeploymentSizeSpecified {
            get {
                return this.sparseDeploymentSizeFieldSpecified;
            }
            set {
                this.sparseDeploymentSizeFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warning", Order=4)]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfCreateImportSpecParams))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfParseDescriptorParams))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfValidateHostParams))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfManagerCommonParams : DynamicData {
        
        private string localeField;
        
        private string deploymentOptionField;
        
        private KeyValue[] msgBundleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("msgBundle", Order=2)]
        public KeyValue[] msgBundle {
            get {
                return this.msgBundleField;
            }
            set {
                this.msgBundleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference hostSystem {
            get {
                return this.hostSystemField;
            }
            set {
                this.hostSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("networkMapping", Order=2)]
        public OvfNetworkMapping[] networkMapping {
            get {
                return this.networkMappingField;
            }
            set {
                this.networkMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ipAllocationPolicy {
            get {
                return this.ipAllocationPolicyField;
            }
            set {
                this.ipAllocationPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ipProtocol {
            get {
                return this.ipProtocolField;
            }
            set {
                this.ipProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("propertyMapping", Order=5)]
        public KeyValue[] propertyMapping {
            get {
                return this.propertyMappingField;
            }
            set {
                this.propertyMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("resourceMapping", Order=6)]
        public OvfResourceMap[] resourceMapping {
            get {
                return this.resourceMappingField;
            }
            set {
                this.resourceMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string diskProvisioning {
            get {
                return this.diskProvisioningField;
            }
            set {
                this.diskProvisioningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfParseDescriptorParams : OvfManagerCommonParams {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OvfValidateHostParams : OvfManagerCommonParams {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LicenseUsageInfo : DynamicData {
        
        private LicenseSource sourceField;
        
        private bool sourceAvailableField;
        
        private LicenseReservationInfo[] reservationInfoField;
        
        private LicenseFeatureInfo[] featureInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LicenseSource source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool sourceAvailable {
            get {
                return this.sourceAvailableField;
            }
            set {
                this.sourceAvailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reservationInfo", Order=2)]
        public LicenseReservationInfo[] reservationInfo {
            get {
                return this.reservationInfoField;
            }
            set {
                this.reservationInfoField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime sourceLastChanged {
            get {
                return this.sourceLastChangedField;
            }
            set {
                this.sourceLastChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sourceLost {
            get {
                return this.sourceLostField;
            }
            set {
                this.sourceLostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float sourceLatency {
            get {
                return this.sourceLatencyField;
            }
            set {
                this.sourceLatencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string licenseRequests {
            get {
                return this.licenseRequestsField;
            }
            set {
                this.licenseRequestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string licenseRequestFailures {
            get {
                return this.licenseRequestFailuresField;
            }
            set {
                this.licenseRequestFailuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string licenseFeatureUnknowns {
            get {
                return this.licenseFeatureUnknownsField;
            }
            set {
                this.licenseFeatureUnknownsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LicenseManagerState opState {
            get {
                return this.opStateField;
            }
            set {
                this.opStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime lastStatusUpdate {
            get {
                return this.lastStatusUpdateField;
            }
            set {
                this.lastStatusUpdateField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference lease {
            get {
                return this.leaseField;
            }
            set {
                this.leaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deviceUrl", Order=2)]
        public HttpNfcLeaseDeviceUrl[] deviceUrl {
            get {
                return this.deviceUrlField;
            }
            set {
                this.deviceUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long totalDiskCapacityInKB {
            get {
                return this.totalDiskCapacityInKBField;
            }
            set {
                this.totalDiskCapacityInKBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int leaseTimeout {
            get {
                return this.leaseTimeoutField;
            }
            set {
                this.leaseTimeoutField = value;
            }
        }
        
        /// <remarks/>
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostServiceTicket : DynamicData {
        
        private string hostField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string sslThumbprintField;
        
        private string serviceField;
        
        private string serviceVersionField;
        
        private string sessionIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string serviceVersion {
            get {
                return this.serviceVersionField;
            }
            set {
                this.serviceVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMwareDVSConfigInfo))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSConfigInfo : DynamicData {
        
        private string uuidField;
        
        private string nameField;
        
        private int numStandalonePortsField;
        
        private int numPortsField;
        
        private int maxPortsField;
        
        private DVSUplinkPortPolicy uplinkPortPolicyField;
        
        private ManagedObjectReference[] uplinkPortgroupField;
        
        private DVPortSetting defaultPortConfigField;
        
        private DistributedVirtualSwitchHostMember[] hostField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private DistributedVirtualSwitchProductSpec targetInfoField;
        
        private string extensionKeyField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfigField;
        
        private DVSPolicy policyField;
        
        private string descriptionField;
        
        private string configVersionField;
        
        private DVSContactInfo contactField;
        
        private System.DateTime createTimeField;
        
        private bool networkResourceManagementEnabledField;
        
        private bool networkResourceManagementEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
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
        public int numStandalonePorts {
            get {
                return this.numStandalonePortsField;
            }
            set {
                this.numStandalonePortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int maxPorts {
            get {
                return this.maxPortsField;
            }
            set {
                this.maxPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DVSUplinkPortPolicy uplinkPortPolicy {
            get {
                return this.uplinkPortPolicyField;
            }
            set {
                this.uplinkPortPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uplinkPortgroup", Order=6)]
        public ManagedObjectReference[] uplinkPortgroup {
            get {
                return this.uplinkPortgroupField;
            }
            set {
                this.uplinkPortgroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DVPortSetting defaultPortConfig {
            get {
                return this.defaultPortConfigField;
            }
            set {
                this.defaultPortConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("host", Order=8)]
        public DistributedVirtualSwitchHostMember[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DistributedVirtualSwitchProductSpec targetInfo {
            get {
                return this.targetInfoField;
            }
            set {
                this.targetInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string extensionKey {
            get {
                return this.extensionKeyField;
            }
            set {
                this.extensionKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig", Order=12)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public DVSPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public DVSContactInfo contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public System.DateTime createTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool networkResourceManagementEnabled {
            get {
                return this.networkResourceManagementEnabledField;
            }
            set {
                this.networkResourceManagementEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkResourceManagementEnabledSpecified {
            get {
                return this.networkResourceManagementEnabledFieldSpecified;
            }
            set {
                this.networkResourceManagementEnabledFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSConfigInfo : DVSConfigInfo {
        
        private VMwareDVSPvlanMapEntry[] pvlanConfigField;
        
        private int maxMtuField;
        
        private LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pvlanConfig", Order=0)]
        public VMwareDVSPvlanMapEntry[] pvlanConfig {
            get {
                return this.pvlanConfigField;
            }
            set {
                this.pvlanConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int maxMtu {
            get {
                return this.maxMtuField;
            }
            set {
                this.maxMtuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig {
            get {
                return this.linkDiscoveryProtocolConfigField;
            }
            set {
                this.linkDiscoveryProtocolConfigField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSCreateSpec : DynamicData {
        
        private DVSConfigSpec configSpecField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private DVSCapability capabilityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DVSConfigSpec configSpec {
            get {
                return this.configSpecField;
            }
            set {
                this.configSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DVSCapability capability {
            get {
                return this.capabilityField;
            }
            set {
                this.capabilityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSCapability : DynamicData {
        
        private bool dvsOperationSupportedField;
        
        private bool dvsOperationSupportedFieldSpecified;
        
        private bool dvPortGroupOperationSupportedField;
        
        private bool dvPortGroupOperationSupportedFieldSpecified;
        
        private bool dvPortOperationSupportedField;
        
        private bool dvPortOperationSupportedFieldSpecified;
        
        private DistributedVirtualSwitchHostProductSpec[] compatibleHostComponentProductInfoField;
        
        private DVSFeatureCapability featuresSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool dvsOperationSupported {
            get {
                return this.dvsOperationSupportedField;
            }
            set {
                this.dvsOperationSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvsOperationSupportedSpecified {
            get {
                return this.dvsOperationSupportedFieldSpecified;
            }
            set {
                this.dvsOperationSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dvPortGroupOperationSupported {
            get {
                return this.dvPortGroupOperationSupportedField;
            }
            set {
                this.dvPortGroupOperationSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvPortGroupOperationSupportedSpecified {
            get {
                return this.dvPortGroupOperationSupportedFieldSpecified;
            }
            set {
                this.dvPortGroupOperationSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool dvPortOperationSupported {
            get {
                return this.dvPortOperationSupportedField;
            }
            set {
                this.dvPortOperationSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvPortOperationSupportedSpecified {
            get {
                return this.dvPortOperationSupportedFieldSpecified;
            }
            set {
                this.dvPortOperationSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("compatibleHostComponentProductInfo", Order=3)]
        public DistributedVirtualSwitchHostProductSpec[] compatibleHostComponentProductInfo {
            get {
                return this.compatibleHostComponentProductInfoField;
            }
            set {
                this.compatibleHostComponentProductInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DVSFeatureCapability featuresSupported {
            get {
                return this.featuresSupportedField;
            }
            set {
                this.featuresSupportedField = value;
            }
        }
    }
}
