namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostRuntimeInfo : DynamicData {
        
        private HostSystemConnectionState connectionStateField;
        
        private HostSystemPowerState powerStateField;
        
        private string standbyModeField;
        
        private bool inMaintenanceModeField;
        
        private bool inQuarantineModeField;
        
        private bool inQuarantineModeFieldSpecified;
        
        private System.DateTime bootTimeField;
        
        private bool bootTimeFieldSpecified;
        
        private HealthSystemRuntime healthSystemRuntimeField;
        
        private ClusterDasFdmHostState dasHostStateField;
        
        private HostTpmDigestInfo[] tpmPcrValuesField;
        
        private VsanHostRuntimeInfo vsanRuntimeInfoField;
        
        private HostRuntimeInfoNetworkRuntimeInfo networkRuntimeInfoField;
        
        private HostVFlashManagerVFlashResourceRunTimeInfo vFlashResourceRuntimeInfoField;
        
        private long hostMaxVirtualDiskCapacityField;
        
        private bool hostMaxVirtualDiskCapacityFieldSpecified;
        
        private string cryptoStateField;
        
        private CryptoKeyId cryptoKeyIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostSystemConnectionState connectionState {
            get {
                return this.connectionStateField;
            }
            set {
                this.connectionStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostSystemPowerState powerState {
            get {
                return this.powerStateField;
            }
            set {
                this.powerStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string standbyMode {
            get {
                return this.standbyModeField;
            }
            set {
                this.standbyModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool inMaintenanceMode {
            get {
                return this.inMaintenanceModeField;
            }
            set {
                this.inMaintenanceModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool inQuarantineMode {
            get {
                return this.inQuarantineModeField;
            }
            set {
                this.inQuarantineModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inQuarantineModeSpecified {
            get {
                return this.inQuarantineModeFieldSpecified;
            }
            set {
                this.inQuarantineModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime bootTime {
            get {
                return this.bootTimeField;
            }
            set {
                this.bootTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootTimeSpecified {
            get {
                return this.bootTimeFieldSpecified;
            }
            set {
                this.bootTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HealthSystemRuntime healthSystemRuntime {
            get {
                return this.healthSystemRuntimeField;
            }
            set {
                this.healthSystemRuntimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClusterDasFdmHostState dasHostState {
            get {
                return this.dasHostStateField;
            }
            set {
                this.dasHostStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tpmPcrValues", Order=8)]
        public HostTpmDigestInfo[] tpmPcrValues {
            get {
                return this.tpmPcrValuesField;
            }
            set {
                this.tpmPcrValuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VsanHostRuntimeInfo vsanRuntimeInfo {
            get {
                return this.vsanRuntimeInfoField;
            }
            set {
                this.vsanRuntimeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public HostRuntimeInfoNetworkRuntimeInfo networkRuntimeInfo {
            get {
                return this.networkRuntimeInfoField;
            }
            set {
                this.networkRuntimeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostVFlashManagerVFlashResourceRunTimeInfo vFlashResourceRuntimeInfo {
            get {
                return this.vFlashResourceRuntimeInfoField;
            }
            set {
                this.vFlashResourceRuntimeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public long hostMaxVirtualDiskCapacity {
            get {
                return this.hostMaxVirtualDiskCapacityField;
            }
            set {
                this.hostMaxVirtualDiskCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostMaxVirtualDiskCapacitySpecified {
            get {
                return this.hostMaxVirtualDiskCapacityFieldSpecified;
            }
            set {
                this.hostMaxVirtualDiskCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string cryptoState {
            get {
                return this.cryptoStateField;
            }
            set {
                this.cryptoStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CryptoKeyId cryptoKeyId {
            get {
                return this.cryptoKeyIdField;
            }
            set {
                this.cryptoKeyIdField = value;
            }
        }
    }
}
