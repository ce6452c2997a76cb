namespace spbmApi
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostConfigManager : DynamicData {
        
        private ManagedObjectReference cpuSchedulerField;
        
        private ManagedObjectReference datastoreSystemField;
        
        private ManagedObjectReference memoryManagerField;
        
        private ManagedObjectReference storageSystemField;
        
        private ManagedObjectReference networkSystemField;
        
        private ManagedObjectReference vmotionSystemField;
        
        private ManagedObjectReference virtualNicManagerField;
        
        private ManagedObjectReference serviceSystemField;
        
        private ManagedObjectReference firewallSystemField;
        
        private ManagedObjectReference advancedOptionField;
        
        private ManagedObjectReference diagnosticSystemField;
        
        private ManagedObjectReference autoStartManagerField;
        
        private ManagedObjectReference snmpSystemField;
        
        private ManagedObjectReference dateTimeSystemField;
        
        private ManagedObjectReference patchManagerField;
        
        private ManagedObjectReference imageConfigManagerField;
        
        private ManagedObjectReference bootDeviceSystemField;
        
        private ManagedObjectReference firmwareSystemField;
        
        private ManagedObjectReference healthStatusSystemField;
        
        private ManagedObjectReference pciPassthruSystemField;
        
        private ManagedObjectReference licenseManagerField;
        
        private ManagedObjectReference kernelModuleSystemField;
        
        private ManagedObjectReference authenticationManagerField;
        
        private ManagedObjectReference powerSystemField;
        
        private ManagedObjectReference cacheConfigurationManagerField;
        
        private ManagedObjectReference esxAgentHostManagerField;
        
        private ManagedObjectReference iscsiManagerField;
        
        private ManagedObjectReference vFlashManagerField;
        
        private ManagedObjectReference vsanSystemField;
        
        private ManagedObjectReference messageBusProxyField;
        
        private ManagedObjectReference userDirectoryField;
        
        private ManagedObjectReference accountManagerField;
        
        private ManagedObjectReference hostAccessManagerField;
        
        private ManagedObjectReference graphicsManagerField;
        
        private ManagedObjectReference vsanInternalSystemField;
        
        private ManagedObjectReference certificateManagerField;
        
        private ManagedObjectReference cryptoManagerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference cpuScheduler {
            get {
                return this.cpuSchedulerField;
            }
            set {
                this.cpuSchedulerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference datastoreSystem {
            get {
                return this.datastoreSystemField;
            }
            set {
                this.datastoreSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference memoryManager {
            get {
                return this.memoryManagerField;
            }
            set {
                this.memoryManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference storageSystem {
            get {
                return this.storageSystemField;
            }
            set {
                this.storageSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference networkSystem {
            get {
                return this.networkSystemField;
            }
            set {
                this.networkSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference vmotionSystem {
            get {
                return this.vmotionSystemField;
            }
            set {
                this.vmotionSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ManagedObjectReference virtualNicManager {
            get {
                return this.virtualNicManagerField;
            }
            set {
                this.virtualNicManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ManagedObjectReference serviceSystem {
            get {
                return this.serviceSystemField;
            }
            set {
                this.serviceSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ManagedObjectReference firewallSystem {
            get {
                return this.firewallSystemField;
            }
            set {
                this.firewallSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ManagedObjectReference advancedOption {
            get {
                return this.advancedOptionField;
            }
            set {
                this.advancedOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ManagedObjectReference diagnosticSystem {
            get {
                return this.diagnosticSystemField;
            }
            set {
                this.diagnosticSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ManagedObjectReference autoStartManager {
            get {
                return this.autoStartManagerField;
            }
            set {
                this.autoStartManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ManagedObjectReference snmpSystem {
            get {
                return this.snmpSystemField;
            }
            set {
                this.snmpSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ManagedObjectReference dateTimeSystem {
            get {
                return this.dateTimeSystemField;
            }
            set {
                this.dateTimeSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ManagedObjectReference patchManager {
            get {
                return this.patchManagerField;
            }
            set {
                this.patchManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ManagedObjectReference imageConfigManager {
            get {
                return this.imageConfigManagerField;
            }
            set {
                this.imageConfigManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ManagedObjectReference bootDeviceSystem {
            get {
                return this.bootDeviceSystemField;
            }
            set {
                this.bootDeviceSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public ManagedObjectReference firmwareSystem {
            get {
                return this.firmwareSystemField;
            }
            set {
                this.firmwareSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public ManagedObjectReference healthStatusSystem {
            get {
                return this.healthStatusSystemField;
            }
            set {
                this.healthStatusSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public ManagedObjectReference pciPassthruSystem {
            get {
                return this.pciPassthruSystemField;
            }
            set {
                this.pciPassthruSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public ManagedObjectReference licenseManager {
            get {
                return this.licenseManagerField;
            }
            set {
                this.licenseManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public ManagedObjectReference kernelModuleSystem {
            get {
                return this.kernelModuleSystemField;
            }
            set {
                this.kernelModuleSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public ManagedObjectReference authenticationManager {
            get {
                return this.authenticationManagerField;
            }
            set {
                this.authenticationManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ManagedObjectReference powerSystem {
            get {
                return this.powerSystemField;
            }
            set {
                this.powerSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public ManagedObjectReference cacheConfigurationManager {
            get {
                return this.cacheConfigurationManagerField;
            }
            set {
                this.cacheConfigurationManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public ManagedObjectReference esxAgentHostManager {
            get {
                return this.esxAgentHostManagerField;
            }
            set {
                this.esxAgentHostManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public ManagedObjectReference iscsiManager {
            get {
                return this.iscsiManagerField;
            }
            set {
                this.iscsiManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public ManagedObjectReference vFlashManager {
            get {
                return this.vFlashManagerField;
            }
            set {
                this.vFlashManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public ManagedObjectReference vsanSystem {
            get {
                return this.vsanSystemField;
            }
            set {
                this.vsanSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public ManagedObjectReference messageBusProxy {
            get {
                return this.messageBusProxyField;
            }
            set {
                this.messageBusProxyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public ManagedObjectReference userDirectory {
            get {
                return this.userDirectoryField;
            }
            set {
                this.userDirectoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public ManagedObjectReference accountManager {
            get {
                return this.accountManagerField;
            }
            set {
                this.accountManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public ManagedObjectReference hostAccessManager {
            get {
                return this.hostAccessManagerField;
            }
            set {
                this.hostAccessManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public ManagedObjectReference graphicsManager {
            get {
                return this.graphicsManagerField;
            }
            set {
                this.graphicsManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public ManagedObjectReference vsanInternalSystem {
            get {
                return this.vsanInternalSystemField;
            }
            set {
                this.vsanInternalSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public ManagedObjectReference certificateManager {
            get {
                return this.certificateManagerField;
            }
            set {
                this.certificateManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public ManagedObjectReference cryptoManager {
            get {
                return this.cryptoManagerField;
            }
            set {
                this.cryptoManagerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVFlashManagerVFlashCacheConfigInfo : DynamicData {
        
        private HostVFlashManagerVFlashCacheConfigInfoVFlashModuleConfigOption[] vFlashModuleConfigOptionField;
        
        private string defaultVFlashModuleField;
        
        private long swapCacheReservationInGBField;
        
        private bool swapCacheReservationInGBFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vFlashModuleConfigOption", Order=0)]
        public HostVFlashManagerVFlashCacheConfigInfoVFlashModuleConfigOption[] vFlashModuleConfigOption {
            get {
                return this.vFlashModuleConfigOptionField;
            }
            set {
                this.vFlashModuleConfigOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string defaultVFlashModule {
            get {
                return this.defaultVFlashModuleField;
            }
            set {
                this.defaultVFlashModuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long swapCacheReservationInGB {
            get {
                return this.swapCacheReservationInGBField;
            }
            set {
                this.swapCacheReservationInGBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swapCacheReservationInGBSpecified {
            get {
                return this.swapCacheReservationInGBFieldSpecified;
            }
            set {
                this.swapCacheReservationInGBFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVFlashManagerVFlashResourceConfigInfo : DynamicData {
        
        private HostVffsVolume vffsField;
        
        private long capacityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVffsVolume vffs {
            get {
                return this.vffsField;
            }
            set {
                this.vffsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVFlashManagerVFlashConfigInfo : DynamicData {
        
        private HostVFlashManagerVFlashResourceConfigInfo vFlashResourceConfigInfoField;
        
        private HostVFlashManagerVFlashCacheConfigInfo vFlashCacheConfigInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVFlashManagerVFlashResourceConfigInfo vFlashResourceConfigInfo {
            get {
                return this.vFlashResourceConfigInfoField;
            }
            set {
                this.vFlashResourceConfigInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostVFlashManagerVFlashCacheConfigInfo vFlashCacheConfigInfo {
            get {
                return this.vFlashCacheConfigInfoField;
            }
            set {
                this.vFlashCacheConfigInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PowerSystemInfo : DynamicData {
        
        private HostPowerPolicy currentPolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostPowerPolicy currentPolicy {
            get {
                return this.currentPolicyField;
            }
            set {
                this.currentPolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PowerSystemCapability : DynamicData {
        
        private HostPowerPolicy[] availablePolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availablePolicy", Order=0)]
        public HostPowerPolicy[] availablePolicy {
            get {
                return this.availablePolicyField;
            }
            set {
                this.availablePolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostIpmiInfo : DynamicData {
        
        private string bmcIpAddressField;
        
        private string bmcMacAddressField;
        
        private string loginField;
        
        private string passwordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string bmcIpAddress {
            get {
                return this.bmcIpAddressField;
            }
            set {
                this.bmcIpAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string bmcMacAddress {
            get {
                return this.bmcMacAddressField;
            }
            set {
                this.bmcMacAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostFlagInfo : DynamicData {
        
        private bool backgroundSnapshotsEnabledField;
        
        private bool backgroundSnapshotsEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool backgroundSnapshotsEnabled {
            get {
                return this.backgroundSnapshotsEnabledField;
            }
            set {
                this.backgroundSnapshotsEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backgroundSnapshotsEnabledSpecified {
            get {
                return this.backgroundSnapshotsEnabledFieldSpecified;
            }
            set {
                this.backgroundSnapshotsEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDateTimeInfo : DynamicData {
        
        private HostDateTimeSystemTimeZone timeZoneField;
        
        private HostNtpConfig ntpConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostDateTimeSystemTimeZone timeZone {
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
    public partial class HostSystemSwapConfiguration : DynamicData {
        
        private HostSystemSwapConfigurationSystemSwapOption[] optionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option", Order=0)]
        public HostSystemSwapConfigurationSystemSwapOption[] option {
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
    public partial class HostFirewallInfo : DynamicData {
        
        private HostFirewallDefaultPolicy defaultPolicyField;
        
        private HostFirewallRuleset[] rulesetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostFirewallDefaultPolicy defaultPolicy {
            get {
                return this.defaultPolicyField;
            }
            set {
                this.defaultPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ruleset", Order=1)]
        public HostFirewallRuleset[] ruleset {
            get {
                return this.rulesetField;
            }
            set {
                this.rulesetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostServiceInfo : DynamicData {
        
        private HostService[] serviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("service", Order=0)]
        public HostService[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDatastoreSystemCapabilities : DynamicData {
        
        private bool nfsMountCreationRequiredField;
        
        private bool nfsMountCreationSupportedField;
        
        private bool localDatastoreSupportedField;
        
        private bool vmfsExtentExpansionSupportedField;
        
        private bool vmfsExtentExpansionSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool nfsMountCreationRequired {
            get {
                return this.nfsMountCreationRequiredField;
            }
            set {
                this.nfsMountCreationRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool nfsMountCreationSupported {
            get {
                return this.nfsMountCreationSupportedField;
            }
            set {
                this.nfsMountCreationSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool localDatastoreSupported {
            get {
                return this.localDatastoreSupportedField;
            }
            set {
                this.localDatastoreSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool vmfsExtentExpansionSupported {
            get {
                return this.vmfsExtentExpansionSupportedField;
            }
            set {
                this.vmfsExtentExpansionSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmfsExtentExpansionSupportedSpecified {
            get {
                return this.vmfsExtentExpansionSupportedFieldSpecified;
            }
            set {
                this.vmfsExtentExpansionSupportedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostNetCapabilities : DynamicData {
        
        private bool canSetPhysicalNicLinkSpeedField;
        
        private bool supportsNicTeamingField;
        
        private string[] nicTeamingPolicyField;
        
        private bool supportsVlanField;
        
        private bool usesServiceConsoleNicField;
        
        private bool supportsNetworkHintsField;
        
        private int maxPortGroupsPerVswitchField;
        
        private bool maxPortGroupsPerVswitchFieldSpecified;
        
        private bool vswitchConfigSupportedField;
        
        private bool vnicConfigSupportedField;
        
        private bool ipRouteConfigSupportedField;
        
        private bool dnsConfigSupportedField;
        
        private bool dhcpOnVnicSupportedField;
        
        private bool ipV6SupportedField;
        
        private bool ipV6SupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool canSetPhysicalNicLinkSpeed {
            get {
                return this.canSetPhysicalNicLinkSpeedField;
            }
            set {
                this.canSetPhysicalNicLinkSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool supportsNicTeaming {
            get {
                return this.supportsNicTeamingField;
            }
            set {
                this.supportsNicTeamingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nicTeamingPolicy", Order=2)]
        public string[] nicTeamingPolicy {
            get {
                return this.nicTeamingPolicyField;
            }
            set {
                this.nicTeamingPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool supportsVlan {
            get {
                return this.supportsVlanField;
            }
            set {
                this.supportsVlanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool usesServiceConsoleNic {
            get {
                return this.usesServiceConsoleNicField;
            }
            set {
                this.usesServiceConsoleNicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool supportsNetworkHints {
            get {
                return this.supportsNetworkHintsField;
            }
            set {
                this.supportsNetworkHintsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int maxPortGroupsPerVswitch {
            get {
                return this.maxPortGroupsPerVswitchField;
            }
            set {
                this.maxPortGroupsPerVswitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPortGroupsPerVswitchSpecified {
            get {
                return this.maxPortGroupsPerVswitchFieldSpecified;
            }
            set {
                this.maxPortGroupsPerVswitchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool vswitchConfigSupported {
            get {
                return this.vswitchConfigSupportedField;
            }
            set {
                this.vswitchConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool vnicConfigSupported {
            get {
                return this.vnicConfigSupportedField;
            }
            set {
                this.vnicConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool ipRouteConfigSupported {
            get {
                return this.ipRouteConfigSupportedField;
            }
            set {
                this.ipRouteConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool dnsConfigSupported {
            get {
                return this.dnsConfigSupportedField;
            }
            set {
                this.dnsConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool dhcpOnVnicSupported {
            get {
                return this.dhcpOnVnicSupportedField;
            }
            set {
                this.dhcpOnVnicSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipV6Supported {
            get {
                return this.ipV6SupportedField;
            }
            set {
                this.ipV6SupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipV6SupportedSpecified {
            get {
                return this.ipV6SupportedFieldSpecified;
            }
            set {
                this.ipV6SupportedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVirtualNicManagerInfo : DynamicData {
        
        private VirtualNicManagerNetConfig[] netConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("netConfig", Order=0)]
        public VirtualNicManagerNetConfig[] netConfig {
            get {
                return this.netConfigField;
            }
            set {
                this.netConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVMotionInfo : DynamicData {
        
        private HostVMotionNetConfig netConfigField;
        
        private HostIpConfig ipConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVMotionNetConfig netConfig {
            get {
                return this.netConfigField;
            }
            set {
                this.netConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostIpConfig ipConfig {
            get {
                return this.ipConfigField;
            }
            set {
                this.ipConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostVMotionNetConfig : DynamicData {
        
        private HostVirtualNic[] candidateVnicField;
        
        private string selectedVnicField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("candidateVnic", Order=0)]
        public HostVirtualNic[] candidateVnic {
            get {
                return this.candidateVnicField;
            }
            set {
                this.candidateVnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string selectedVnic {
            get {
                return this.selectedVnicField;
            }
            set {
                this.selectedVnicField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostIpRouteTableInfo : DynamicData {
        
        private HostIpRouteEntry[] ipRouteField;
        
        private HostIpRouteEntry[] ipv6RouteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipRoute", Order=0)]
        public HostIpRouteEntry[] ipRoute {
            get {
                return this.ipRouteField;
            }
            set {
                this.ipRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipv6Route", Order=1)]
        public HostIpRouteEntry[] ipv6Route {
            get {
                return this.ipv6RouteField;
            }
            set {
                this.ipv6RouteField = value;
            }
        }
    }
}
