namespace EvveVex.Sms {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostConfigInfo : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private AboutInfo productField;
        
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
        
        private HostSystemResourceInfo systemResourcesField;
        
        private HostDateTimeInfo dateTimeInfoField;
        
        private HostFlagInfo flagsField;
        
        private bool adminDisabledField;
        
        private bool adminDisabledFieldSpecified;
        
        private HostIpmiInfo ipmiField;
        
        private HostSslThumbprintInfo sslThumbprintInfoField;
        
        private HostPciPassthruInfo[] pciPassthruInfoField;
        
        private HostAuthenticationManagerInfo authenticationManagerInfoField;
        
        private HostFeatureVersionInfo[] featureVersionField;
        
        private PowerSystemCapability powerSystemCapabilityField;
        
        private PowerSystemInfo powerSystemInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AboutInfo product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostHyperThreadScheduleInfo hyperThread {
            get {
                return this.hyperThreadField;
            }
            set {
                this.hyperThreadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ServiceConsoleReservationInfo consoleReservation {
            get {
                return this.consoleReservationField;
            }
            set {
                this.consoleReservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualMachineMemoryReservationInfo virtualMachineReservation {
            get {
                return this.virtualMachineReservationField;
            }
            set {
                this.virtualMachineReservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HostStorageDeviceInfo storageDevice {
            get {
                return this.storageDeviceField;
            }
            set {
                this.storageDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostMultipathStateInfo multipathState {
            get {
                return this.multipathStateField;
            }
            set {
                this.multipathStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostFileSystemVolumeInfo fileSystemVolume {
            get {
                return this.fileSystemVolumeField;
            }
            set {
                this.fileSystemVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("systemFile", Order=8)]
        public string[] systemFile {
            get {
                return this.systemFileField;
            }
            set {
                this.systemFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostNetworkInfo network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public HostVMotionInfo vmotion {
            get {
                return this.vmotionField;
            }
            set {
                this.vmotionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostVirtualNicManagerInfo virtualNicManagerInfo {
            get {
                return this.virtualNicManagerInfoField;
            }
            set {
                this.virtualNicManagerInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public HostNetCapabilities capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public HostDatastoreSystemCapabilities datastoreCapabilities {
            get {
                return this.datastoreCapabilitiesField;
            }
            set {
                this.datastoreCapabilitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public HostNetOffloadCapabilities offloadCapabilities {
            get {
                return this.offloadCapabilitiesField;
            }
            set {
                this.offloadCapabilitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public HostServiceInfo service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public HostFirewallInfo firewall {
            get {
                return this.firewallField;
            }
            set {
                this.firewallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public HostAutoStartManagerConfig autoStart {
            get {
                return this.autoStartField;
            }
            set {
                this.autoStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public HostDiagnosticPartition activeDiagnosticPartition {
            get {
                return this.activeDiagnosticPartitionField;
            }
            set {
                this.activeDiagnosticPartitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option", Order=19)]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("optionDef", Order=20)]
        public OptionDef[] optionDef {
            get {
                return this.optionDefField;
            }
            set {
                this.optionDefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string datastorePrincipal {
            get {
                return this.datastorePrincipalField;
            }
            set {
                this.datastorePrincipalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public ManagedObjectReference localSwapDatastore {
            get {
                return this.localSwapDatastoreField;
            }
            set {
                this.localSwapDatastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public HostSystemResourceInfo systemResources {
            get {
                return this.systemResourcesField;
            }
            set {
                this.systemResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public HostDateTimeInfo dateTimeInfo {
            get {
                return this.dateTimeInfoField;
            }
            set {
                this.dateTimeInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public HostFlagInfo flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool adminDisabled {
            get {
                return this.adminDisabledField;
            }
            set {
                this.adminDisabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adminDisabledSpecified {
            get {
                return this.adminDisabledFieldSpecified;
            }
            set {
                this.adminDisabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public HostIpmiInfo ipmi {
            get {
                return this.ipmiField;
            }
            set {
                this.ipmiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public HostSslThumbprintInfo sslThumbprintInfo {
            get {
                return this.sslThumbprintInfoField;
            }
            set {
                this.sslThumbprintInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pciPassthruInfo", Order=29)]
        public HostPciPassthruInfo[] pciPassthruInfo {
            get {
                return this.pciPassthruInfoField;
            }
            set {
                this.pciPassthruInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public HostAuthenticationManagerInfo authenticationManagerInfo {
            get {
                return this.authenticationManagerInfoField;
            }
            set {
                this.authenticationManagerInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("featureVersion", Order=31)]
        public HostFeatureVersionInfo[] featureVersion {
            get {
                return this.featureVersionField;
            }
            set {
                this.featureVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public PowerSystemCapability powerSystemCapability {
            get {
                return this.powerSystemCapabilityField;
            }
            set {
                this.powerSystemCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public PowerSystemInfo powerSystemInfo {
            get {
                return this.powerSystemInfoField;
            }
            set {
                this.powerSystemInfoField = value;
            }
        }
    }
}
