namespace spbmApi {
    using System.Xml.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostServiceTicket : DynamicData {
        private string hostField;
        private int portField;
        private bool portFieldSpecified;
        private string sslThumbprintField;
        private string serviceField;
        private string serviceVersionField;
        private string sessionIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string serviceVersion {
            get {
                return this.serviceVersionField;
            }
            set {
                this.serviceVersionField = value;
            }
        }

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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HbrManagerReplicationVmInfo : DynamicData {
        private string stateField;
        private ReplicationVmProgressInfo progressInfoField;
        private string imageIdField;
        private LocalizedMethodFault lastErrorField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReplicationVmProgressInfo progressInfo {
            get {
                return this.progressInfoField;
            }
            set {
                this.progressInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string imageId {
            get {
                return this.imageIdField;
            }
            set {
                this.imageIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalizedMethodFault lastError {
            get {
                return this.lastErrorField;
            }
            set {
                this.lastErrorField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ReplicationVmProgressInfo : DynamicData {
        private int progressField;
        private long bytesTransferredField;
        private long bytesToTransferField;
        private long checksumTotalBytesField;
        private bool checksumTotalBytesFieldSpecified;
        private long checksumComparedBytesField;
        private bool checksumComparedBytesFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long bytesTransferred {
            get {
                return this.bytesTransferredField;
            }
            set {
                this.bytesTransferredField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long bytesToTransfer {
            get {
                return this.bytesToTransferField;
            }
            set {
                this.bytesToTransferField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long checksumTotalBytes {
            get {
                return this.checksumTotalBytesField;
            }
            set {
                this.checksumTotalBytesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checksumTotalBytesSpecified {
            get {
                return this.checksumTotalBytesFieldSpecified;
            }
            set {
                this.checksumTotalBytesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long checksumComparedBytes {
            get {
                return this.checksumComparedBytesField;
            }
            set {
                this.checksumComparedBytesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checksumComparedBytesSpecified {
            get {
                return this.checksumComparedBytesFieldSpecified;
            }
            set {
                this.checksumComparedBytesFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class EnvironmentBrowserConfigOptionQuerySpec : DynamicData {
        private string keyField;
        private ManagedObjectReference hostField;
        private string[] guestIdField;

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
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("guestId", Order=2)]
        public string[] guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMwareDVSConfigInfo))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSConfigInfo : DynamicData {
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
        private string switchIpAddressField;
        private System.DateTime createTimeField;
        private bool networkResourceManagementEnabledField;
        private bool networkResourceManagementEnabledFieldSpecified;
        private int defaultProxySwitchMaxNumPortsField;
        private bool defaultProxySwitchMaxNumPortsFieldSpecified;
        private DVSHealthCheckConfig[] healthCheckConfigField;
        private DvsHostInfrastructureTrafficResource[] infrastructureTrafficResourceConfigField;
        private string networkResourceControlVersionField;
        private DVSVmVnicNetworkResourcePool[] vmVnicNetworkResourcePoolField;
        private int pnicCapacityRatioForReservationField;
        private bool pnicCapacityRatioForReservationFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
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
        public int numStandalonePorts {
            get {
                return this.numStandalonePortsField;
            }
            set {
                this.numStandalonePortsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int maxPorts {
            get {
                return this.maxPortsField;
            }
            set {
                this.maxPortsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DVSUplinkPortPolicy uplinkPortPolicy {
            get {
                return this.uplinkPortPolicyField;
            }
            set {
                this.uplinkPortPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("uplinkPortgroup", Order=6)]
        public ManagedObjectReference[] uplinkPortgroup {
            get {
                return this.uplinkPortgroupField;
            }
            set {
                this.uplinkPortgroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DVPortSetting defaultPortConfig {
            get {
                return this.defaultPortConfigField;
            }
            set {
                this.defaultPortConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("host", Order=8)]
        public DistributedVirtualSwitchHostMember[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DistributedVirtualSwitchProductSpec targetInfo {
            get {
                return this.targetInfoField;
            }
            set {
                this.targetInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string extensionKey {
            get {
                return this.extensionKeyField;
            }
            set {
                this.extensionKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig", Order=12)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public DVSPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public DVSContactInfo contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string switchIpAddress {
            get {
                return this.switchIpAddressField;
            }
            set {
                this.switchIpAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public System.DateTime createTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool networkResourceManagementEnabled {
            get {
                return this.networkResourceManagementEnabledField;
            }
            set {
                this.networkResourceManagementEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkResourceManagementEnabledSpecified {
            get {
                return this.networkResourceManagementEnabledFieldSpecified;
            }
            set {
                this.networkResourceManagementEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int defaultProxySwitchMaxNumPorts {
            get {
                return this.defaultProxySwitchMaxNumPortsField;
            }
            set {
                this.defaultProxySwitchMaxNumPortsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultProxySwitchMaxNumPortsSpecified {
            get {
                return this.defaultProxySwitchMaxNumPortsFieldSpecified;
            }
            set {
                this.defaultProxySwitchMaxNumPortsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("healthCheckConfig", Order=21)]
        public DVSHealthCheckConfig[] healthCheckConfig {
            get {
                return this.healthCheckConfigField;
            }
            set {
                this.healthCheckConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("infrastructureTrafficResourceConfig", Order=22)]
        public DvsHostInfrastructureTrafficResource[] infrastructureTrafficResourceConfig {
            get {
                return this.infrastructureTrafficResourceConfigField;
            }
            set {
                this.infrastructureTrafficResourceConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string networkResourceControlVersion {
            get {
                return this.networkResourceControlVersionField;
            }
            set {
                this.networkResourceControlVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vmVnicNetworkResourcePool", Order=24)]
        public DVSVmVnicNetworkResourcePool[] vmVnicNetworkResourcePool {
            get {
                return this.vmVnicNetworkResourcePoolField;
            }
            set {
                this.vmVnicNetworkResourcePoolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int pnicCapacityRatioForReservation {
            get {
                return this.pnicCapacityRatioForReservationField;
            }
            set {
                this.pnicCapacityRatioForReservationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pnicCapacityRatioForReservationSpecified {
            get {
                return this.pnicCapacityRatioForReservationFieldSpecified;
            }
            set {
                this.pnicCapacityRatioForReservationFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VMwareDVSConfigInfo : DVSConfigInfo {
        private VMwareVspanSession[] vspanSessionField;
        private VMwareDVSPvlanMapEntry[] pvlanConfigField;
        private int maxMtuField;
        private LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfigField;
        private VMwareIpfixConfig ipfixConfigField;
        private VMwareDvsLacpGroupConfig[] lacpGroupConfigField;
        private string lacpApiVersionField;
        private string multicastFilteringModeField;

        [System.Xml.Serialization.XmlElementAttribute("vspanSession", Order=0)]
        public VMwareVspanSession[] vspanSession {
            get {
                return this.vspanSessionField;
            }
            set {
                this.vspanSessionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pvlanConfig", Order=1)]
        public VMwareDVSPvlanMapEntry[] pvlanConfig {
            get {
                return this.pvlanConfigField;
            }
            set {
                this.pvlanConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int maxMtu {
            get {
                return this.maxMtuField;
            }
            set {
                this.maxMtuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig {
            get {
                return this.linkDiscoveryProtocolConfigField;
            }
            set {
                this.linkDiscoveryProtocolConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VMwareIpfixConfig ipfixConfig {
            get {
                return this.ipfixConfigField;
            }
            set {
                this.ipfixConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lacpGroupConfig", Order=5)]
        public VMwareDvsLacpGroupConfig[] lacpGroupConfig {
            get {
                return this.lacpGroupConfigField;
            }
            set {
                this.lacpGroupConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string lacpApiVersion {
            get {
                return this.lacpApiVersionField;
            }
            set {
                this.lacpApiVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string multicastFilteringMode {
            get {
                return this.multicastFilteringModeField;
            }
            set {
                this.multicastFilteringModeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSCreateSpec : DynamicData {
        private DVSConfigSpec configSpecField;
        private DistributedVirtualSwitchProductSpec productInfoField;
        private DVSCapability capabilityField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DVSConfigSpec configSpec {
            get {
                return this.configSpecField;
            }
            set {
                this.configSpecField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }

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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSCapability : DynamicData {
        private bool dvsOperationSupportedField;
        private bool dvsOperationSupportedFieldSpecified;
        private bool dvPortGroupOperationSupportedField;
        private bool dvPortGroupOperationSupportedFieldSpecified;
        private bool dvPortOperationSupportedField;
        private bool dvPortOperationSupportedFieldSpecified;
        private DistributedVirtualSwitchHostProductSpec[] compatibleHostComponentProductInfoField;
        private DVSFeatureCapability featuresSupportedField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool dvsOperationSupported {
            get {
                return this.dvsOperationSupportedField;
            }
            set {
                this.dvsOperationSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvsOperationSupportedSpecified {
            get {
                return this.dvsOperationSupportedFieldSpecified;
            }
            set {
                this.dvsOperationSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dvPortGroupOperationSupported {
            get {
                return this.dvPortGroupOperationSupportedField;
            }
            set {
                this.dvPortGroupOperationSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvPortGroupOperationSupportedSpecified {
            get {
                return this.dvPortGroupOperationSupportedFieldSpecified;
            }
            set {
                this.dvPortGroupOperationSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool dvPortOperationSupported {
            get {
                return this.dvPortOperationSupportedField;
            }
            set {
                this.dvPortOperationSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dvPortOperationSupportedSpecified {
            get {
                return this.dvPortOperationSupportedFieldSpecified;
            }
            set {
                this.dvPortOperationSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("compatibleHostComponentProductInfo", Order=3)]
        public DistributedVirtualSwitchHostProductSpec[] compatibleHostComponentProductInfo {
            get {
                return this.compatibleHostComponentProductInfoField;
            }
            set {
                this.compatibleHostComponentProductInfoField = value;
            }
        }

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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMwareDVSFeatureCapability))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSFeatureCapability : DynamicData {
        private bool networkResourceManagementSupportedField;
        private bool vmDirectPathGen2SupportedField;
        private string[] nicTeamingPolicyField;
        private int networkResourcePoolHighShareValueField;
        private bool networkResourcePoolHighShareValueFieldSpecified;
        private DVSNetworkResourceManagementCapability networkResourceManagementCapabilityField;
        private DVSHealthCheckCapability healthCheckCapabilityField;
        private DVSRollbackCapability rollbackCapabilityField;
        private DVSBackupRestoreCapability backupRestoreCapabilityField;
        private bool networkFilterSupportedField;
        private bool networkFilterSupportedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool networkResourceManagementSupported {
            get {
                return this.networkResourceManagementSupportedField;
            }
            set {
                this.networkResourceManagementSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool vmDirectPathGen2Supported {
            get {
                return this.vmDirectPathGen2SupportedField;
            }
            set {
                this.vmDirectPathGen2SupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nicTeamingPolicy", Order=2)]
        public string[] nicTeamingPolicy {
            get {
                return this.nicTeamingPolicyField;
            }
            set {
                this.nicTeamingPolicyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int networkResourcePoolHighShareValue {
            get {
                return this.networkResourcePoolHighShareValueField;
            }
            set {
                this.networkResourcePoolHighShareValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkResourcePoolHighShareValueSpecified {
            get {
                return this.networkResourcePoolHighShareValueFieldSpecified;
            }
            set {
                this.networkResourcePoolHighShareValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DVSNetworkResourceManagementCapability networkResourceManagementCapability {
            get {
                return this.networkResourceManagementCapabilityField;
            }
            set {
                this.networkResourceManagementCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DVSHealthCheckCapability healthCheckCapability {
            get {
                return this.healthCheckCapabilityField;
            }
            set {
                this.healthCheckCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DVSRollbackCapability rollbackCapability {
            get {
                return this.rollbackCapabilityField;
            }
            set {
                this.rollbackCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DVSBackupRestoreCapability backupRestoreCapability {
            get {
                return this.backupRestoreCapabilityField;
            }
            set {
                this.backupRestoreCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool networkFilterSupported {
            get {
                return this.networkFilterSupportedField;
            }
            set {
                this.networkFilterSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkFilterSupportedSpecified {
            get {
                return this.networkFilterSupportedFieldSpecified;
            }
            set {
                this.networkFilterSupportedFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSNetworkResourceManagementCapability : DynamicData {
        private bool networkResourceManagementSupportedField;
        private int networkResourcePoolHighShareValueField;
        private bool qosSupportedField;
        private bool userDefinedNetworkResourcePoolsSupportedField;
        private bool networkResourceControlVersion3SupportedField;
        private bool networkResourceControlVersion3SupportedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool networkResourceManagementSupported {
            get {
                return this.networkResourceManagementSupportedField;
            }
            set {
                this.networkResourceManagementSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int networkResourcePoolHighShareValue {
            get {
                return this.networkResourcePoolHighShareValueField;
            }
            set {
                this.networkResourcePoolHighShareValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool qosSupported {
            get {
                return this.qosSupportedField;
            }
            set {
                this.qosSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool userDefinedNetworkResourcePoolsSupported {
            get {
                return this.userDefinedNetworkResourcePoolsSupportedField;
            }
            set {
                this.userDefinedNetworkResourcePoolsSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool networkResourceControlVersion3Supported {
            get {
                return this.networkResourceControlVersion3SupportedField;
            }
            set {
                this.networkResourceControlVersion3SupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkResourceControlVersion3SupportedSpecified {
            get {
                return this.networkResourceControlVersion3SupportedFieldSpecified;
            }
            set {
                this.networkResourceControlVersion3SupportedFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMwareDVSHealthCheckCapability))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSHealthCheckCapability : DynamicData {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DVSRuntimeInfo : DynamicData {
        private HostMemberRuntimeInfo[] hostMemberRuntimeField;
        private DvsResourceRuntimeInfo resourceRuntimeInfoField;

        [System.Xml.Serialization.XmlElementAttribute("hostMemberRuntime", Order=0)]
        public HostMemberRuntimeInfo[] hostMemberRuntime {
            get {
                return this.hostMemberRuntimeField;
            }
            set {
                this.hostMemberRuntimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DvsResourceRuntimeInfo resourceRuntimeInfo {
            get {
                return this.resourceRuntimeInfoField;
            }
            set {
                this.resourceRuntimeInfoField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class DvsResourceRuntimeInfo : DynamicData {
        private int capacityField;
        private bool capacityFieldSpecified;
        private int usageField;
        private bool usageFieldSpecified;
        private int availableField;
        private bool availableFieldSpecified;
        private DvsVnicAllocatedResource[] allocatedResourceField;
        private DvsVmVnicNetworkResourcePoolRuntimeInfo[] vmVnicNetworkResourcePoolRuntimeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacitySpecified {
            get {
                return this.capacityFieldSpecified;
            }
            set {
                this.capacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usageSpecified {
            get {
                return this.usageFieldSpecified;
            }
            set {
                this.usageFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableSpecified {
            get {
                return this.availableFieldSpecified;
            }
            set {
                this.availableFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("allocatedResource", Order=3)]
        public DvsVnicAllocatedResource[] allocatedResource {
            get {
                return this.allocatedResourceField;
            }
            set {
                this.allocatedResourceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vmVnicNetworkResourcePoolRuntime", Order=4)]
        public DvsVmVnicNetworkResourcePoolRuntimeInfo[] vmVnicNetworkResourcePoolRuntime {
            get {
                return this.vmVnicNetworkResourcePoolRuntimeField;
            }
            set {
                this.vmVnicNetworkResourcePoolRuntimeField = value;
            }
        }
    }
}
