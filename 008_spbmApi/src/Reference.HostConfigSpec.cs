namespace spbmApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostConfigSpec : DynamicData {
        
        private HostNasVolumeConfig[] nasDatastoreField;
        
        private HostNetworkConfig networkField;
        
        private HostVirtualNicManagerNicTypeSelection[] nicTypeSelectionField;
        
        private HostServiceConfig[] serviceField;
        
        private HostFirewallConfig firewallField;
        
        private OptionValue[] optionField;
        
        private string datastorePrincipalField;
        
        private string datastorePrincipalPasswdField;
        
        private HostDateTimeConfig datetimeField;
        
        private HostStorageDeviceInfo storageDeviceField;
        
        private HostLicenseSpec licenseField;
        
        private HostSecuritySpec securityField;
        
        private HostAccountSpec[] userAccountField;
        
        private HostAccountSpec[] usergroupAccountField;
        
        private HostMemorySpec memoryField;
        
        private HostActiveDirectory[] activeDirectoryField;
        
        private KeyAnyValue[] genericConfigField;
        
        private HostGraphicsConfig graphicsConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nasDatastore", Order=0)]
        public HostNasVolumeConfig[] nasDatastore {
            get {
                return this.nasDatastoreField;
            }
            set {
                this.nasDatastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostNetworkConfig network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nicTypeSelection", Order=2)]
        public HostVirtualNicManagerNicTypeSelection[] nicTypeSelection {
            get {
                return this.nicTypeSelectionField;
            }
            set {
                this.nicTypeSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("service", Order=3)]
        public HostServiceConfig[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostFirewallConfig firewall {
            get {
                return this.firewallField;
            }
            set {
                this.firewallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option", Order=5)]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string datastorePrincipal {
            get {
                return this.datastorePrincipalField;
            }
            set {
                this.datastorePrincipalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string datastorePrincipalPasswd {
            get {
                return this.datastorePrincipalPasswdField;
            }
            set {
                this.datastorePrincipalPasswdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostDateTimeConfig datetime {
            get {
                return this.datetimeField;
            }
            set {
                this.datetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostStorageDeviceInfo storageDevice {
            get {
                return this.storageDeviceField;
            }
            set {
                this.storageDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public HostLicenseSpec license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostSecuritySpec security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userAccount", Order=12)]
        public HostAccountSpec[] userAccount {
            get {
                return this.userAccountField;
            }
            set {
                this.userAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("usergroupAccount", Order=13)]
        public HostAccountSpec[] usergroupAccount {
            get {
                return this.usergroupAccountField;
            }
            set {
                this.usergroupAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public HostMemorySpec memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("activeDirectory", Order=15)]
        public HostActiveDirectory[] activeDirectory {
            get {
                return this.activeDirectoryField;
            }
            set {
                this.activeDirectoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("genericConfig", Order=16)]
        public KeyAnyValue[] genericConfig {
            get {
                return this.genericConfigField;
            }
            set {
                this.genericConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public HostGraphicsConfig graphicsConfig {
            get {
                return this.graphicsConfigField;
            }
            set {
                this.graphicsConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostNetworkConfig : DynamicData {
        
        private HostVirtualSwitchConfig[] vswitchField;
        
        private HostProxySwitchConfig[] proxySwitchField;
        
        private HostPortGroupConfig[] portgroupField;
        
        private PhysicalNicConfig[] pnicField;
        
        private HostVirtualNicConfig[] vnicField;
        
        private HostVirtualNicConfig[] consoleVnicField;
        
        private HostDnsConfig dnsConfigField;
        
        private HostIpRouteConfig ipRouteConfigField;
        
        private HostIpRouteConfig consoleIpRouteConfigField;
        
        private HostIpRouteTableConfig routeTableConfigField;
        
        private HostDhcpServiceConfig[] dhcpField;
        
        private HostNatServiceConfig[] natField;
        
        private bool ipV6EnabledField;
        
        private bool ipV6EnabledFieldSpecified;
        
        private HostNetworkConfigNetStackSpec[] netStackSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vswitch", Order=0)]
        public HostVirtualSwitchConfig[] vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("proxySwitch", Order=1)]
        public HostProxySwitchConfig[] proxySwitch {
            get {
                return this.proxySwitchField;
            }
            set {
                this.proxySwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("portgroup", Order=2)]
        public HostPortGroupConfig[] portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pnic", Order=3)]
        public PhysicalNicConfig[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vnic", Order=4)]
        public HostVirtualNicConfig[] vnic {
            get {
                return this.vnicField;
            }
            set {
                this.vnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic", Order=5)]
        public HostVirtualNicConfig[] consoleVnic {
            get {
                return this.consoleVnicField;
            }
            set {
                this.consoleVnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostDnsConfig dnsConfig {
            get {
                return this.dnsConfigField;
            }
            set {
                this.dnsConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostIpRouteConfig ipRouteConfig {
            get {
                return this.ipRouteConfigField;
            }
            set {
                this.ipRouteConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostIpRouteConfig consoleIpRouteConfig {
            get {
                return this.consoleIpRouteConfigField;
            }
            set {
                this.consoleIpRouteConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostIpRouteTableConfig routeTableConfig {
            get {
                return this.routeTableConfigField;
            }
            set {
                this.routeTableConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dhcp", Order=10)]
        public HostDhcpServiceConfig[] dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nat", Order=11)]
        public HostNatServiceConfig[] nat {
            get {
                return this.natField;
            }
            set {
                this.natField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipV6Enabled {
            get {
                return this.ipV6EnabledField;
            }
            set {
                this.ipV6EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipV6EnabledSpecified {
            get {
                return this.ipV6EnabledFieldSpecified;
            }
            set {
                this.ipV6EnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("netStackSpec", Order=13)]
        public HostNetworkConfigNetStackSpec[] netStackSpec {
            get {
                return this.netStackSpecField;
            }
            set {
                this.netStackSpecField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostFirewallConfig : DynamicData {
        
        private HostFirewallConfigRuleSetConfig[] ruleField;
        
        private HostFirewallDefaultPolicy defaultBlockingPolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rule", Order=0)]
        public HostFirewallConfigRuleSetConfig[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostFirewallDefaultPolicy defaultBlockingPolicy {
            get {
                return this.defaultBlockingPolicyField;
            }
            set {
                this.defaultBlockingPolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostFirewallDefaultPolicy : DynamicData {
        
        private bool incomingBlockedField;
        
        private bool incomingBlockedFieldSpecified;
        
        private bool outgoingBlockedField;
        
        private bool outgoingBlockedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool incomingBlocked {
            get {
                return this.incomingBlockedField;
            }
            set {
                this.incomingBlockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingBlockedSpecified {
            get {
                return this.incomingBlockedFieldSpecified;
            }
            set {
                this.incomingBlockedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool outgoingBlocked {
            get {
                return this.outgoingBlockedField;
            }
            set {
                this.outgoingBlockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outgoingBlockedSpecified {
            get {
                return this.outgoingBlockedFieldSpecified;
            }
            set {
                this.outgoingBlockedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDateTimeConfig : DynamicData {
        
        private string timeZoneField;
        
        private HostNtpConfig ntpConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostNtpConfig ntpConfig {
            get {
                return this.ntpConfigField;
            }
            set {
                this.ntpConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostNtpConfig : DynamicData {
        
        private string[] serverField;
        
        private string[] configFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("server", Order=0)]
        public string[] server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configFile", Order=1)]
        public string[] configFile {
            get {
                return this.configFileField;
            }
            set {
                this.configFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostStorageDeviceInfo : DynamicData {
        
        private HostHostBusAdapter[] hostBusAdapterField;
        
        private ScsiLun[] scsiLunField;
        
        private HostScsiTopology scsiTopologyField;
        
        private HostMultipathInfo multipathInfoField;
        
        private HostPlugStoreTopology plugStoreTopologyField;
        
        private bool softwareInternetScsiEnabledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostBusAdapter", Order=0)]
        public HostHostBusAdapter[] hostBusAdapter {
            get {
                return this.hostBusAdapterField;
            }
            set {
                this.hostBusAdapterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scsiLun", Order=1)]
        public ScsiLun[] scsiLun {
            get {
                return this.scsiLunField;
            }
            set {
                this.scsiLunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostScsiTopology scsiTopology {
            get {
                return this.scsiTopologyField;
            }
            set {
                this.scsiTopologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostMultipathInfo multipathInfo {
            get {
                return this.multipathInfoField;
            }
            set {
                this.multipathInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostPlugStoreTopology plugStoreTopology {
            get {
                return this.plugStoreTopologyField;
            }
            set {
                this.plugStoreTopologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool softwareInternetScsiEnabled {
            get {
                return this.softwareInternetScsiEnabledField;
            }
            set {
                this.softwareInternetScsiEnabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostScsiTopology : DynamicData {
        
        private HostScsiTopologyInterface[] adapterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adapter", Order=0)]
        public HostScsiTopologyInterface[] adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostMultipathInfo : DynamicData {
        
        private HostMultipathInfoLogicalUnit[] lunField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lun", Order=0)]
        public HostMultipathInfoLogicalUnit[] lun {
            get {
                return this.lunField;
            }
            set {
                this.lunField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopology : DynamicData {
        
        private HostPlugStoreTopologyAdapter[] adapterField;
        
        private HostPlugStoreTopologyPath[] pathField;
        
        private HostPlugStoreTopologyTarget[] targetField;
        
        private HostPlugStoreTopologyDevice[] deviceField;
        
        private HostPlugStoreTopologyPlugin[] pluginField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adapter", Order=0)]
        public HostPlugStoreTopologyAdapter[] adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("path", Order=1)]
        public HostPlugStoreTopologyPath[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("target", Order=2)]
        public HostPlugStoreTopologyTarget[] target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("device", Order=3)]
        public HostPlugStoreTopologyDevice[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("plugin", Order=4)]
        public HostPlugStoreTopologyPlugin[] plugin {
            get {
                return this.pluginField;
            }
            set {
                this.pluginField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostLicenseSpec : DynamicData {
        
        private LicenseSource sourceField;
        
        private string editionKeyField;
        
        private string[] disabledFeatureKeyField;
        
        private string[] enabledFeatureKeyField;
        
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
        public string editionKey {
            get {
                return this.editionKeyField;
            }
            set {
                this.editionKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disabledFeatureKey", Order=2)]
        public string[] disabledFeatureKey {
            get {
                return this.disabledFeatureKeyField;
            }
            set {
                this.disabledFeatureKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("enabledFeatureKey", Order=3)]
        public string[] enabledFeatureKey {
            get {
                return this.enabledFeatureKeyField;
            }
            set {
                this.enabledFeatureKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvaluationLicenseSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalLicenseSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseServerSource))]
    public partial class LicenseSource : DynamicData {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class EvaluationLicenseSource : LicenseSource {
        
        private long remainingHoursField;
        
        private bool remainingHoursFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long remainingHours {
            get {
                return this.remainingHoursField;
            }
            set {
                this.remainingHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainingHoursSpecified {
            get {
                return this.remainingHoursFieldSpecified;
            }
            set {
                this.remainingHoursFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LocalLicenseSource : LicenseSource {
        
        private string licenseKeysField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string licenseKeys {
            get {
                return this.licenseKeysField;
            }
            set {
                this.licenseKeysField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LicenseServerSource : LicenseSource {
        
        private string licenseServerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string licenseServer {
            get {
                return this.licenseServerField;
            }
            set {
                this.licenseServerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostSecuritySpec : DynamicData {
        
        private string adminPasswordField;
        
        private Permission[] removePermissionField;
        
        private Permission[] addPermissionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string adminPassword {
            get {
                return this.adminPasswordField;
            }
            set {
                this.adminPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("removePermission", Order=1)]
        public Permission[] removePermission {
            get {
                return this.removePermissionField;
            }
            set {
                this.removePermissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addPermission", Order=2)]
        public Permission[] addPermission {
            get {
                return this.addPermissionField;
            }
            set {
                this.addPermissionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostMemorySpec : DynamicData {
        
        private long serviceConsoleReservationField;
        
        private bool serviceConsoleReservationFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long serviceConsoleReservation {
            get {
                return this.serviceConsoleReservationField;
            }
            set {
                this.serviceConsoleReservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConsoleReservationSpecified {
            get {
                return this.serviceConsoleReservationFieldSpecified;
            }
            set {
                this.serviceConsoleReservationFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostGraphicsConfig : DynamicData {
        
        private string hostDefaultGraphicsTypeField;
        
        private string sharedPassthruAssignmentPolicyField;
        
        private HostGraphicsConfigDeviceType[] deviceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostDefaultGraphicsType {
            get {
                return this.hostDefaultGraphicsTypeField;
            }
            set {
                this.hostDefaultGraphicsTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sharedPassthruAssignmentPolicy {
            get {
                return this.sharedPassthruAssignmentPolicyField;
            }
            set {
                this.sharedPassthruAssignmentPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deviceType", Order=2)]
        public HostGraphicsConfigDeviceType[] deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostProfileManagerCompositionValidationResultResultElement : DynamicData {
        
        private ManagedObjectReference targetField;
        
        private string statusField;
        
        private LocalizableMessage[] errorsField;
        
        private HostApplyProfile sourceDiffForToBeMergedField;
        
        private HostApplyProfile targetDiffForToBeMergedField;
        
        private HostApplyProfile toBeAddedField;
        
        private HostApplyProfile toBeDeletedField;
        
        private HostApplyProfile toBeDisabledField;
        
        private HostApplyProfile toBeEnabledField;
        
        private HostApplyProfile toBeReenableCCField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors", Order=2)]
        public LocalizableMessage[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostApplyProfile sourceDiffForToBeMerged {
            get {
                return this.sourceDiffForToBeMergedField;
            }
            set {
                this.sourceDiffForToBeMergedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostApplyProfile targetDiffForToBeMerged {
            get {
                return this.targetDiffForToBeMergedField;
            }
            set {
                this.targetDiffForToBeMergedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HostApplyProfile toBeAdded {
            get {
                return this.toBeAddedField;
            }
            set {
                this.toBeAddedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostApplyProfile toBeDeleted {
            get {
                return this.toBeDeletedField;
            }
            set {
                this.toBeDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostApplyProfile toBeDisabled {
            get {
                return this.toBeDisabledField;
            }
            set {
                this.toBeDisabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostApplyProfile toBeEnabled {
            get {
                return this.toBeEnabledField;
            }
            set {
                this.toBeEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostApplyProfile toBeReenableCC {
            get {
                return this.toBeReenableCCField;
            }
            set {
                this.toBeReenableCCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PlacementAffinityRule : DynamicData {
        
        private string ruleTypeField;
        
        private string ruleScopeField;
        
        private ManagedObjectReference[] vmsField;
        
        private string[] keysField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ruleType {
            get {
                return this.ruleTypeField;
            }
            set {
                this.ruleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ruleScope {
            get {
                return this.ruleScopeField;
            }
            set {
                this.ruleScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vms", Order=2)]
        public ManagedObjectReference[] vms {
            get {
                return this.vmsField;
            }
            set {
                this.vmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keys", Order=3)]
        public string[] keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class StorageDrsPlacementRankVmSpec : DynamicData {
        
        private PlacementSpec vmPlacementSpecField;
        
        private ManagedObjectReference[] vmClustersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PlacementSpec vmPlacementSpec {
            get {
                return this.vmPlacementSpecField;
            }
            set {
                this.vmPlacementSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vmClusters", Order=1)]
        public ManagedObjectReference[] vmClusters {
            get {
                return this.vmClustersField;
            }
            set {
                this.vmClustersField = value;
            }
        }
    }
}
