namespace spbmApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostNetworkInfo : DynamicData {
        private HostVirtualSwitch[] vswitchField;

        private HostProxySwitch[] proxySwitchField;

        private HostPortGroup[] portgroupField;

        private PhysicalNic[] pnicField;

        private HostVirtualNic[] vnicField;

        private HostVirtualNic[] consoleVnicField;

        private HostDnsConfig dnsConfigField;

        private HostIpRouteConfig ipRouteConfigField;

        private HostIpRouteConfig consoleIpRouteConfigField;

        private HostIpRouteTableInfo routeTableInfoField;

        private HostDhcpService[] dhcpField;

        private HostNatService[] natField;

        private bool ipV6EnabledField;

        private bool ipV6EnabledFieldSpecified;

        private bool atBootIpV6EnabledField;

        private bool atBootIpV6EnabledFieldSpecified;

        private HostNetStackInstance[] netStackInstanceField;

        private HostOpaqueSwitch[] opaqueSwitchField;

        private HostOpaqueNetworkInfo[] opaqueNetworkField;

        [System.Xml.Serialization.XmlElementAttribute("vswitch", Order=0)]
        public HostVirtualSwitch[] vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("proxySwitch", Order=1)]
        public HostProxySwitch[] proxySwitch {
            get {
                return this.proxySwitchField;
            }
            set {
                this.proxySwitchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("portgroup", Order=2)]
        public HostPortGroup[] portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pnic", Order=3)]
        public PhysicalNic[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vnic", Order=4)]
        public HostVirtualNic[] vnic {
            get {
                return this.vnicField;
            }
            set {
                this.vnicField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("consoleVnic", Order=5)]
        public HostVirtualNic[] consoleVnic {
            get {
                return this.consoleVnicField;
            }
            set {
                this.consoleVnicField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostDnsConfig dnsConfig {
            get {
                return this.dnsConfigField;
            }
            set {
                this.dnsConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostIpRouteConfig ipRouteConfig {
            get {
                return this.ipRouteConfigField;
            }
            set {
                this.ipRouteConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostIpRouteConfig consoleIpRouteConfig {
            get {
                return this.consoleIpRouteConfigField;
            }
            set {
                this.consoleIpRouteConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostIpRouteTableInfo routeTableInfo {
            get {
                return this.routeTableInfoField;
            }
            set {
                this.routeTableInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dhcp", Order=10)]
        public HostDhcpService[] dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nat", Order=11)]
        public HostNatService[] nat {
            get {
                return this.natField;
            }
            set {
                this.natField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipV6Enabled {
            get {
                return this.ipV6EnabledField;
            }
            set {
                this.ipV6EnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipV6EnabledSpecified {
            get {
                return this.ipV6EnabledFieldSpecified;
            }
            set {
                this.ipV6EnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool atBootIpV6Enabled {
            get {
                return this.atBootIpV6EnabledField;
            }
            set {
                this.atBootIpV6EnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool atBootIpV6EnabledSpecified {
            get {
                return this.atBootIpV6EnabledFieldSpecified;
            }
            set {
                this.atBootIpV6EnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("netStackInstance", Order=14)]
        public HostNetStackInstance[] netStackInstance {
            get {
                return this.netStackInstanceField;
            }
            set {
                this.netStackInstanceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("opaqueSwitch", Order=15)]
        public HostOpaqueSwitch[] opaqueSwitch {
            get {
                return this.opaqueSwitchField;
            }
            set {
                this.opaqueSwitchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("opaqueNetwork", Order=16)]
        public HostOpaqueNetworkInfo[] opaqueNetwork {
            get {
                return this.opaqueNetworkField;
            }
            set {
                this.opaqueNetworkField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostFileSystemVolumeInfo : DynamicData {
        private string[] volumeTypeListField;

        private HostFileSystemMountInfo[] mountInfoField;

        [System.Xml.Serialization.XmlElementAttribute("volumeTypeList", Order=0)]
        public string[] volumeTypeList {
            get {
                return this.volumeTypeListField;
            }
            set {
                this.volumeTypeListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mountInfo", Order=1)]
        public HostFileSystemMountInfo[] mountInfo {
            get {
                return this.mountInfoField;
            }
            set {
                this.mountInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostMultipathStateInfo : DynamicData {
        private HostMultipathStateInfoPath[] pathField;

        [System.Xml.Serialization.XmlElementAttribute("path", Order=0)]
        public HostMultipathStateInfoPath[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VirtualMachineMemoryReservationInfo : DynamicData {
        private long virtualMachineMinField;

        private long virtualMachineMaxField;

        private long virtualMachineReservedField;

        private string allocationPolicyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long virtualMachineMin {
            get {
                return this.virtualMachineMinField;
            }
            set {
                this.virtualMachineMinField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long virtualMachineMax {
            get {
                return this.virtualMachineMaxField;
            }
            set {
                this.virtualMachineMaxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long virtualMachineReserved {
            get {
                return this.virtualMachineReservedField;
            }
            set {
                this.virtualMachineReservedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string allocationPolicy {
            get {
                return this.allocationPolicyField;
            }
            set {
                this.allocationPolicyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceConsoleReservationInfo : DynamicData {
        private long serviceConsoleReservedCfgField;

        private long serviceConsoleReservedField;

        private long unreservedField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long serviceConsoleReservedCfg {
            get {
                return this.serviceConsoleReservedCfgField;
            }
            set {
                this.serviceConsoleReservedCfgField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long serviceConsoleReserved {
            get {
                return this.serviceConsoleReservedField;
            }
            set {
                this.serviceConsoleReservedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long unreserved {
            get {
                return this.unreservedField;
            }
            set {
                this.unreservedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostHyperThreadScheduleInfo : DynamicData {
        private bool availableField;

        private bool activeField;

        private bool configField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostDeploymentInfo : DynamicData {
        private bool bootedFromStatelessCacheField;

        private bool bootedFromStatelessCacheFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool bootedFromStatelessCache {
            get {
                return this.bootedFromStatelessCacheField;
            }
            set {
                this.bootedFromStatelessCacheField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootedFromStatelessCacheSpecified {
            get {
                return this.bootedFromStatelessCacheFieldSpecified;
            }
            set {
                this.bootedFromStatelessCacheFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostConfigInfo : DynamicData {
        private ManagedObjectReference hostField;

        private AboutInfo productField;

        private HostDeploymentInfo deploymentInfoField;

        private HostHyperThreadScheduleInfo hyperThreadField;

        private ServiceConsoleReservationInfo consoleReservationField;

        private VirtualMachineMemoryReservationInfo virtualMachineReservationField;

        private HostStorageDeviceInfo storageDeviceField;

        private HostMultipathStateInfo multipathStateField;

        private HostFileSystemVolumeInfo fileSystemVolumeField;

        private string[] systemFileField;

        private HostNetworkInfo networkField;

        private HostVMotionInfo vmotionField;

        private HostVirtualNicManagerInfo virtualNicManagerInfoField;

        private HostNetCapabilities capabilitiesField;

        private HostDatastoreSystemCapabilities datastoreCapabilitiesField;

        private HostNetOffloadCapabilities offloadCapabilitiesField;

        private HostServiceInfo serviceField;

        private HostFirewallInfo firewallField;

        private HostAutoStartManagerConfig autoStartField;

        private HostDiagnosticPartition activeDiagnosticPartitionField;

        private OptionValue[] optionField;

        private OptionDef[] optionDefField;

        private string datastorePrincipalField;

        private ManagedObjectReference localSwapDatastoreField;

        private HostSystemSwapConfiguration systemSwapConfigurationField;

        private HostSystemResourceInfo systemResourcesField;

        private HostDateTimeInfo dateTimeInfoField;

        private HostFlagInfo flagsField;

        private bool adminDisabledField;

        private bool adminDisabledFieldSpecified;

        private HostLockdownMode lockdownModeField;

        private bool lockdownModeFieldSpecified;

        private HostIpmiInfo ipmiField;

        private HostSslThumbprintInfo sslThumbprintInfoField;

        private HostSslThumbprintInfo[] sslThumbprintDataField;

        private sbyte[] certificateField;

        private HostPciPassthruInfo[] pciPassthruInfoField;

        private HostAuthenticationManagerInfo authenticationManagerInfoField;

        private HostFeatureVersionInfo[] featureVersionField;

        private PowerSystemCapability powerSystemCapabilityField;

        private PowerSystemInfo powerSystemInfoField;

        private HostCacheConfigurationInfo[] cacheConfigurationInfoField;

        private bool wakeOnLanCapableField;

        private bool wakeOnLanCapableFieldSpecified;

        private HostFeatureCapability[] featureCapabilityField;

        private HostFeatureCapability[] maskedFeatureCapabilityField;

        private HostVFlashManagerVFlashConfigInfo vFlashConfigInfoField;

        private VsanHostConfigInfo vsanHostConfigField;

        private string[] domainListField;

        private byte[] scriptCheckSumField;

        private byte[] hostConfigCheckSumField;

        private HostGraphicsInfo[] graphicsInfoField;

        private string[] sharedPassthruGpuTypesField;

        private HostGraphicsConfig graphicsConfigField;

        private HostIoFilterInfo[] ioFilterInfoField;

        private HostSriovDevicePoolInfo[] sriovDevicePoolField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AboutInfo product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostDeploymentInfo deploymentInfo {
            get {
                return this.deploymentInfoField;
            }
            set {
                this.deploymentInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostHyperThreadScheduleInfo hyperThread {
            get {
                return this.hyperThreadField;
            }
            set {
                this.hyperThreadField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ServiceConsoleReservationInfo consoleReservation {
            get {
                return this.consoleReservationField;
            }
            set {
                this.consoleReservationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineMemoryReservationInfo virtualMachineReservation {
            get {
                return this.virtualMachineReservationField;
            }
            set {
                this.virtualMachineReservationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostStorageDeviceInfo storageDevice {
            get {
                return this.storageDeviceField;
            }
            set {
                this.storageDeviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostMultipathStateInfo multipathState {
            get {
                return this.multipathStateField;
            }
            set {
                this.multipathStateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostFileSystemVolumeInfo fileSystemVolume {
            get {
                return this.fileSystemVolumeField;
            }
            set {
                this.fileSystemVolumeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("systemFile", Order=9)]
        public string[] systemFile {
            get {
                return this.systemFileField;
            }
            set {
                this.systemFileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public HostNetworkInfo network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostVMotionInfo vmotion {
            get {
                return this.vmotionField;
            }
            set {
                this.vmotionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public HostVirtualNicManagerInfo virtualNicManagerInfo {
            get {
                return this.virtualNicManagerInfoField;
            }
            set {
                this.virtualNicManagerInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public HostNetCapabilities capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public HostDatastoreSystemCapabilities datastoreCapabilities {
            get {
                return this.datastoreCapabilitiesField;
            }
            set {
                this.datastoreCapabilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public HostNetOffloadCapabilities offloadCapabilities {
            get {
                return this.offloadCapabilitiesField;
            }
            set {
                this.offloadCapabilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public HostServiceInfo service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public HostFirewallInfo firewall {
            get {
                return this.firewallField;
            }
            set {
                this.firewallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public HostAutoStartManagerConfig autoStart {
            get {
                return this.autoStartField;
            }
            set {
                this.autoStartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public HostDiagnosticPartition activeDiagnosticPartition {
            get {
                return this.activeDiagnosticPartitionField;
            }
            set {
                this.activeDiagnosticPartitionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("option", Order=20)]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("optionDef", Order=21)]
        public OptionDef[] optionDef {
            get {
                return this.optionDefField;
            }
            set {
                this.optionDefField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string datastorePrincipal {
            get {
                return this.datastorePrincipalField;
            }
            set {
                this.datastorePrincipalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ManagedObjectReference localSwapDatastore {
            get {
                return this.localSwapDatastoreField;
            }
            set {
                this.localSwapDatastoreField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public HostSystemSwapConfiguration systemSwapConfiguration {
            get {
                return this.systemSwapConfigurationField;
            }
            set {
                this.systemSwapConfigurationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public HostSystemResourceInfo systemResources {
            get {
                return this.systemResourcesField;
            }
            set {
                this.systemResourcesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public HostDateTimeInfo dateTimeInfo {
            get {
                return this.dateTimeInfoField;
            }
            set {
                this.dateTimeInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public HostFlagInfo flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool adminDisabled {
            get {
                return this.adminDisabledField;
            }
            set {
                this.adminDisabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adminDisabledSpecified {
            get {
                return this.adminDisabledFieldSpecified;
            }
            set {
                this.adminDisabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public HostLockdownMode lockdownMode {
            get {
                return this.lockdownModeField;
            }
            set {
                this.lockdownModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockdownModeSpecified {
            get {
                return this.lockdownModeFieldSpecified;
            }
            set {
                this.lockdownModeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public HostIpmiInfo ipmi {
            get {
                return this.ipmiField;
            }
            set {
                this.ipmiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public HostSslThumbprintInfo sslThumbprintInfo {
            get {
                return this.sslThumbprintInfoField;
            }
            set {
                this.sslThumbprintInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sslThumbprintData", Order=32)]
        public HostSslThumbprintInfo[] sslThumbprintData {
            get {
                return this.sslThumbprintDataField;
            }
            set {
                this.sslThumbprintDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("certificate", Order=33)]
        public sbyte[] certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pciPassthruInfo", Order=34)]
        public HostPciPassthruInfo[] pciPassthruInfo {
            get {
                return this.pciPassthruInfoField;
            }
            set {
                this.pciPassthruInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public HostAuthenticationManagerInfo authenticationManagerInfo {
            get {
                return this.authenticationManagerInfoField;
            }
            set {
                this.authenticationManagerInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("featureVersion", Order=36)]
        public HostFeatureVersionInfo[] featureVersion {
            get {
                return this.featureVersionField;
            }
            set {
                this.featureVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public PowerSystemCapability powerSystemCapability {
            get {
                return this.powerSystemCapabilityField;
            }
            set {
                this.powerSystemCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public PowerSystemInfo powerSystemInfo {
            get {
                return this.powerSystemInfoField;
            }
            set {
                this.powerSystemInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("cacheConfigurationInfo", Order=39)]
        public HostCacheConfigurationInfo[] cacheConfigurationInfo {
            get {
                return this.cacheConfigurationInfoField;
            }
            set {
                this.cacheConfigurationInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public bool wakeOnLanCapable {
            get {
                return this.wakeOnLanCapableField;
            }
            set {
                this.wakeOnLanCapableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wakeOnLanCapableSpecified {
            get {
                return this.wakeOnLanCapableFieldSpecified;
            }
            set {
                this.wakeOnLanCapableFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("featureCapability", Order=41)]
        public HostFeatureCapability[] featureCapability {
            get {
                return this.featureCapabilityField;
            }
            set {
                this.featureCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("maskedFeatureCapability", Order=42)]
        public HostFeatureCapability[] maskedFeatureCapability {
            get {
                return this.maskedFeatureCapabilityField;
            }
            set {
                this.maskedFeatureCapabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public HostVFlashManagerVFlashConfigInfo vFlashConfigInfo {
            get {
                return this.vFlashConfigInfoField;
            }
            set {
                this.vFlashConfigInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public VsanHostConfigInfo vsanHostConfig {
            get {
                return this.vsanHostConfigField;
            }
            set {
                this.vsanHostConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("domainList", Order=45)]
        public string[] domainList {
            get {
                return this.domainListField;
            }
            set {
                this.domainListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=46)]
        public byte[] scriptCheckSum {
            get {
                return this.scriptCheckSumField;
            }
            set {
                this.scriptCheckSumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=47)]
        public byte[] hostConfigCheckSum {
            get {
                return this.hostConfigCheckSumField;
            }
            set {
                this.hostConfigCheckSumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("graphicsInfo", Order=48)]
        public HostGraphicsInfo[] graphicsInfo {
            get {
                return this.graphicsInfoField;
            }
            set {
                this.graphicsInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sharedPassthruGpuTypes", Order=49)]
        public string[] sharedPassthruGpuTypes {
            get {
                return this.sharedPassthruGpuTypesField;
            }
            set {
                this.sharedPassthruGpuTypesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public HostGraphicsConfig graphicsConfig {
            get {
                return this.graphicsConfigField;
            }
            set {
                this.graphicsConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ioFilterInfo", Order=51)]
        public HostIoFilterInfo[] ioFilterInfo {
            get {
                return this.ioFilterInfoField;
            }
            set {
                this.ioFilterInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sriovDevicePool", Order=52)]
        public HostSriovDevicePoolInfo[] sriovDevicePool {
            get {
                return this.sriovDevicePoolField;
            }
            set {
                this.sriovDevicePoolField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostAutoStartManagerConfig : DynamicData {
        private AutoStartDefaults defaultsField;

        private AutoStartPowerInfo[] powerInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AutoStartDefaults defaults {
            get {
                return this.defaultsField;
            }
            set {
                this.defaultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("powerInfo", Order=1)]
        public AutoStartPowerInfo[] powerInfo {
            get {
                return this.powerInfoField;
            }
            set {
                this.powerInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AutoStartDefaults : DynamicData {
        private bool enabledField;

        private bool enabledFieldSpecified;

        private int startDelayField;

        private bool startDelayFieldSpecified;

        private int stopDelayField;

        private bool stopDelayFieldSpecified;

        private bool waitForHeartbeatField;

        private bool waitForHeartbeatFieldSpecified;

        private string stopActionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int startDelay {
            get {
                return this.startDelayField;
            }
            set {
                this.startDelayField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDelaySpecified {
            get {
                return this.startDelayFieldSpecified;
            }
            set {
                this.startDelayFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int stopDelay {
            get {
                return this.stopDelayField;
            }
            set {
                this.stopDelayField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopDelaySpecified {
            get {
                return this.stopDelayFieldSpecified;
            }
            set {
                this.stopDelayFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool waitForHeartbeat {
            get {
                return this.waitForHeartbeatField;
            }
            set {
                this.waitForHeartbeatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitForHeartbeatSpecified {
            get {
                return this.waitForHeartbeatFieldSpecified;
            }
            set {
                this.waitForHeartbeatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string stopAction {
            get {
                return this.stopActionField;
            }
            set {
                this.stopActionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HostAuthenticationManagerInfo : DynamicData {
        private HostAuthenticationStoreInfo[] authConfigField;

        [System.Xml.Serialization.XmlElementAttribute("authConfig", Order=0)]
        public HostAuthenticationStoreInfo[] authConfig {
            get {
                return this.authConfigField;
            }
            set {
                this.authConfigField = value;
            }
        }
    }
}
