namespace EvveVex.Sms {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LongPolicy : InheritablePolicy {
        
        private long valueField;
        
        private bool valueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSPortSetting : DVPortSetting {
        
        private VmwareDistributedVirtualSwitchVlanSpec vlanField;
        
        private IntPolicy qosTagField;
        
        private VmwareUplinkPortTeamingPolicy uplinkTeamingPolicyField;
        
        private DVSSecurityPolicy securityPolicyField;
        
        private BoolPolicy txUplinkField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VmwareDistributedVirtualSwitchVlanSpec vlan {
            get {
                return this.vlanField;
            }
            set {
                this.vlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntPolicy qosTag {
            get {
                return this.qosTagField;
            }
            set {
                this.qosTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VmwareUplinkPortTeamingPolicy uplinkTeamingPolicy {
            get {
                return this.uplinkTeamingPolicyField;
            }
            set {
                this.uplinkTeamingPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DVSSecurityPolicy securityPolicy {
            get {
                return this.securityPolicyField;
            }
            set {
                this.securityPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BoolPolicy txUplink {
            get {
                return this.txUplinkField;
            }
            set {
                this.txUplinkField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualPort : DynamicData {
        
        private string keyField;
        
        private DVPortConfigInfo configField;
        
        private string dvsUuidField;
        
        private string portgroupKeyField;
        
        private ManagedObjectReference proxyHostField;
        
        private DistributedVirtualSwitchPortConnectee connecteeField;
        
        private bool conflictField;
        
        private string conflictPortKeyField;
        
        private DVPortState stateField;
        
        private int connectionCookieField;
        
        private bool connectionCookieFieldSpecified;
        
        private System.DateTime lastStatusChangeField;
        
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
        public DVPortConfigInfo config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string dvsUuid {
            get {
                return this.dvsUuidField;
            }
            set {
                this.dvsUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string portgroupKey {
            get {
                return this.portgroupKeyField;
            }
            set {
                this.portgroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference proxyHost {
            get {
                return this.proxyHostField;
            }
            set {
                this.proxyHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DistributedVirtualSwitchPortConnectee connectee {
            get {
                return this.connecteeField;
            }
            set {
                this.connecteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool conflict {
            get {
                return this.conflictField;
            }
            set {
                this.conflictField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string conflictPortKey {
            get {
                return this.conflictPortKeyField;
            }
            set {
                this.conflictPortKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public DVPortState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int connectionCookie {
            get {
                return this.connectionCookieField;
            }
            set {
                this.connectionCookieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionCookieSpecified {
            get {
                return this.connectionCookieFieldSpecified;
            }
            set {
                this.connectionCookieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime lastStatusChange {
            get {
                return this.lastStatusChangeField;
            }
            set {
                this.lastStatusChangeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortConfigInfo : DynamicData {
        
        private string nameField;
        
        private ManagedObjectReference[] scopeField;
        
        private string descriptionField;
        
        private DVPortSetting settingField;
        
        private string configVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scope", Order=1)]
        public ManagedObjectReference[] scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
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
        public DVPortSetting setting {
            get {
                return this.settingField;
            }
            set {
                this.settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchPortConnectee : DynamicData {
        
        private ManagedObjectReference connectedEntityField;
        
        private string nicKeyField;
        
        private string typeField;
        
        private string addressHintField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference connectedEntity {
            get {
                return this.connectedEntityField;
            }
            set {
                this.connectedEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nicKey {
            get {
                return this.nicKeyField;
            }
            set {
                this.nicKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string addressHint {
            get {
                return this.addressHintField;
            }
            set {
                this.addressHintField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortState : DynamicData {
        
        private DVPortStatus runtimeInfoField;
        
        private DistributedVirtualSwitchPortStatistics statsField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DVPortStatus runtimeInfo {
            get {
                return this.runtimeInfoField;
            }
            set {
                this.runtimeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DistributedVirtualSwitchPortStatistics stats {
            get {
                return this.statsField;
            }
            set {
                this.statsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificState", Order=2)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificState {
            get {
                return this.vendorSpecificStateField;
            }
            set {
                this.vendorSpecificStateField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortStatus : DynamicData {
        
        private bool linkUpField;
        
        private bool blockedField;
        
        private NumericRange[] vlanIdsField;
        
        private bool trunkingModeField;
        
        private bool trunkingModeFieldSpecified;
        
        private int mtuField;
        
        private bool mtuFieldSpecified;
        
        private string linkPeerField;
        
        private string macAddressField;
        
        private string statusDetailField;
        
        private bool vmDirectPathGen2ActiveField;
        
        private bool vmDirectPathGen2ActiveFieldSpecified;
        
        private string[] vmDirectPathGen2InactiveReasonNetworkField;
        
        private string[] vmDirectPathGen2InactiveReasonOtherField;
        
        private string vmDirectPathGen2InactiveReasonExtendedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool linkUp {
            get {
                return this.linkUpField;
            }
            set {
                this.linkUpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool blocked {
            get {
                return this.blockedField;
            }
            set {
                this.blockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vlanIds", Order=2)]
        public NumericRange[] vlanIds {
            get {
                return this.vlanIdsField;
            }
            set {
                this.vlanIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool trunkingMode {
            get {
                return this.trunkingModeField;
            }
            set {
                this.trunkingModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkingModeSpecified {
            get {
                return this.trunkingModeFieldSpecified;
            }
            set {
                this.trunkingModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified {
            get {
                return this.mtuFieldSpecified;
            }
            set {
                this.mtuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string linkPeer {
            get {
                return this.linkPeerField;
            }
            set {
                this.linkPeerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string statusDetail {
            get {
                return this.statusDetailField;
            }
            set {
                this.statusDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool vmDirectPathGen2Active {
            get {
                return this.vmDirectPathGen2ActiveField;
            }
            set {
                this.vmDirectPathGen2ActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmDirectPathGen2ActiveSpecified {
            get {
                return this.vmDirectPathGen2ActiveFieldSpecified;
            }
            set {
                this.vmDirectPathGen2ActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmDirectPathGen2InactiveReasonNetwork", Order=9)]
        public string[] vmDirectPathGen2InactiveReasonNetwork {
            get {
                return this.vmDirectPathGen2InactiveReasonNetworkField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmDirectPathGen2InactiveReasonOther", Order=10)]
        public string[] vmDirectPathGen2InactiveReasonOther {
            get {
                return this.vmDirectPathGen2InactiveReasonOtherField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonOtherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string vmDirectPathGen2InactiveReasonExtended {
            get {
                return this.vmDirectPathGen2InactiveReasonExtendedField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonExtendedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchPortStatistics : DynamicData {
        
        private long packetsInMulticastField;
        
        private long packetsOutMulticastField;
        
        private long bytesInMulticastField;
        
        private long bytesOutMulticastField;
        
        private long packetsInUnicastField;
        
        private long packetsOutUnicastField;
        
        private long bytesInUnicastField;
        
        private long bytesOutUnicastField;
        
        private long packetsInBroadcastField;
        
        private long packetsOutBroadcastField;
        
        private long bytesInBroadcastField;
        
        private long bytesOutBroadcastField;
        
        private long packetsInDroppedField;
        
        private long packetsOutDroppedField;
        
        private long packetsInExceptionField;
        
        private long packetsOutExceptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long packetsInMulticast {
            get {
                return this.packetsInMulticastField;
            }
            set {
                this.packetsInMulticastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long packetsOutMulticast {
            get {
                return this.packetsOutMulticastField;
            }
            set {
                this.packetsOutMulticastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long bytesInMulticast {
            get {
                return this.bytesInMulticastField;
            }
            set {
                this.bytesInMulticastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long bytesOutMulticast {
            get {
                return this.bytesOutMulticastField;
            }
            set {
                this.bytesOutMulticastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long packetsInUnicast {
            get {
                return this.packetsInUnicastField;
            }
            set {
                this.packetsInUnicastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long packetsOutUnicast {
            get {
                return this.packetsOutUnicastField;
            }
            set {
                this.packetsOutUnicastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long bytesInUnicast {
            get {
                return this.bytesInUnicastField;
            }
            set {
                this.bytesInUnicastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long bytesOutUnicast {
            get {
                return this.bytesOutUnicastField;
            }
            set {
                this.bytesOutUnicastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long packetsInBroadcast {
            get {
                return this.packetsInBroadcastField;
            }
            set {
                this.packetsInBroadcastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long packetsOutBroadcast {
            get {
                return this.packetsOutBroadcastField;
            }
            set {
                this.packetsOutBroadcastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long bytesInBroadcast {
            get {
                return this.bytesInBroadcastField;
            }
            set {
                this.bytesInBroadcastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public long bytesOutBroadcast {
            get {
                return this.bytesOutBroadcastField;
            }
            set {
                this.bytesOutBroadcastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public long packetsInDropped {
            get {
                return this.packetsInDroppedField;
            }
            set {
                this.packetsInDroppedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public long packetsOutDropped {
            get {
                return this.packetsOutDroppedField;
            }
            set {
                this.packetsOutDroppedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public long packetsInException {
            get {
                return this.packetsInExceptionField;
            }
            set {
                this.packetsInExceptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public long packetsOutException {
            get {
                return this.packetsOutExceptionField;
            }
            set {
                this.packetsOutExceptionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortgroupConfigSpec : DynamicData {
        
        private string configVersionField;
        
        private string nameField;
        
        private int numPortsField;
        
        private bool numPortsFieldSpecified;
        
        private string portNameFormatField;
        
        private DVPortSetting defaultPortConfigField;
        
        private string descriptionField;
        
        private string typeField;
        
        private ManagedObjectReference[] scopeField;
        
        private DVPortgroupPolicy policyField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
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
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numPortsSpecified {
            get {
                return this.numPortsFieldSpecified;
            }
            set {
                this.numPortsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string portNameFormat {
            get {
                return this.portNameFormatField;
            }
            set {
                this.portNameFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DVPortSetting defaultPortConfig {
            get {
                return this.defaultPortConfigField;
            }
            set {
                this.defaultPortConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scope", Order=7)]
        public ManagedObjectReference[] scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public DVPortgroupPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig", Order=9)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMwareDVSPortgroupPolicy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortgroupPolicy : DynamicData {
        
        private bool blockOverrideAllowedField;
        
        private bool shapingOverrideAllowedField;
        
        private bool vendorConfigOverrideAllowedField;
        
        private bool livePortMovingAllowedField;
        
        private bool portConfigResetAtDisconnectField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool blockOverrideAllowed {
            get {
                return this.blockOverrideAllowedField;
            }
            set {
                this.blockOverrideAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool shapingOverrideAllowed {
            get {
                return this.shapingOverrideAllowedField;
            }
            set {
                this.shapingOverrideAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool vendorConfigOverrideAllowed {
            get {
                return this.vendorConfigOverrideAllowedField;
            }
            set {
                this.vendorConfigOverrideAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool livePortMovingAllowed {
            get {
                return this.livePortMovingAllowedField;
            }
            set {
                this.livePortMovingAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool portConfigResetAtDisconnect {
            get {
                return this.portConfigResetAtDisconnectField;
            }
            set {
                this.portConfigResetAtDisconnectField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSPortgroupPolicy : DVPortgroupPolicy {
        
        private bool vlanOverrideAllowedField;
        
        private bool uplinkTeamingOverrideAllowedField;
        
        private bool securityPolicyOverrideAllowedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vlanOverrideAllowed {
            get {
                return this.vlanOverrideAllowedField;
            }
            set {
                this.vlanOverrideAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool uplinkTeamingOverrideAllowed {
            get {
                return this.uplinkTeamingOverrideAllowedField;
            }
            set {
                this.uplinkTeamingOverrideAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool securityPolicyOverrideAllowed {
            get {
                return this.securityPolicyOverrideAllowedField;
            }
            set {
                this.securityPolicyOverrideAllowedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualPortgroupInfo : DynamicData {
        
        private string switchNameField;
        
        private string switchUuidField;
        
        private string portgroupNameField;
        
        private string portgroupKeyField;
        
        private string portgroupTypeField;
        
        private bool uplinkPortgroupField;
        
        private ManagedObjectReference portgroupField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string switchName {
            get {
                return this.switchNameField;
            }
            set {
                this.switchNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string switchUuid {
            get {
                return this.switchUuidField;
            }
            set {
                this.switchUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string portgroupName {
            get {
                return this.portgroupNameField;
            }
            set {
                this.portgroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string portgroupKey {
            get {
                return this.portgroupKeyField;
            }
            set {
                this.portgroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string portgroupType {
            get {
                return this.portgroupTypeField;
            }
            set {
                this.portgroupTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool uplinkPortgroup {
            get {
                return this.uplinkPortgroupField;
            }
            set {
                this.uplinkPortgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ManagedObjectReference portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchInfo : DynamicData {
        
        private string switchNameField;
        
        private string switchUuidField;
        
        private ManagedObjectReference distributedVirtualSwitchField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string switchName {
            get {
                return this.switchNameField;
            }
            set {
                this.switchNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string switchUuid {
            get {
                return this.switchUuidField;
            }
            set {
                this.switchUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference distributedVirtualSwitch {
            get {
                return this.distributedVirtualSwitchField;
            }
            set {
                this.distributedVirtualSwitchField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerCompatibilityResult : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private LocalizedMethodFault[] errorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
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
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DistributedVirtualSwitchManagerHostDvsMembershipFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DistributedVirtualSwitchManagerHostContainerFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DistributedVirtualSwitchManagerHostArrayFilter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerHostDvsFilterSpec : DynamicData {
        
        private bool inclusiveField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool inclusive {
            get {
                return this.inclusiveField;
            }
            set {
                this.inclusiveField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerHostDvsMembershipFilter : DistributedVirtualSwitchManagerHostDvsFilterSpec {
        
        private ManagedObjectReference distributedVirtualSwitchField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference distributedVirtualSwitch {
            get {
                return this.distributedVirtualSwitchField;
            }
            set {
                this.distributedVirtualSwitchField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerHostContainerFilter : DistributedVirtualSwitchManagerHostDvsFilterSpec {
        
        private DistributedVirtualSwitchManagerHostContainer hostContainerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DistributedVirtualSwitchManagerHostContainer hostContainer {
            get {
                return this.hostContainerField;
            }
            set {
                this.hostContainerField = value;
            }
        }
    }
}
