namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineConfigOption : DynamicData {
        
        private string versionField;
        
        private string descriptionField;
        
        private GuestOsDescriptor[] guestOSDescriptorField;
        
        private int guestOSDefaultIndexField;
        
        private VirtualHardwareOption hardwareOptionsField;
        
        private VirtualMachineCapability capabilitiesField;
        
        private DatastoreOption datastoreField;
        
        private VirtualDevice[] defaultDeviceField;
        
        private string[] supportedMonitorTypeField;
        
        private string[] supportedOvfEnvironmentTransportField;
        
        private string[] supportedOvfInstallTransportField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("guestOSDescriptor", Order=2)]
        public GuestOsDescriptor[] guestOSDescriptor {
            get {
                return this.guestOSDescriptorField;
            }
            set {
                this.guestOSDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int guestOSDefaultIndex {
            get {
                return this.guestOSDefaultIndexField;
            }
            set {
                this.guestOSDefaultIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualHardwareOption hardwareOptions {
            get {
                return this.hardwareOptionsField;
            }
            set {
                this.hardwareOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineCapability capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DatastoreOption datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("defaultDevice", Order=7)]
        public VirtualDevice[] defaultDevice {
            get {
                return this.defaultDeviceField;
            }
            set {
                this.defaultDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedMonitorType", Order=8)]
        public string[] supportedMonitorType {
            get {
                return this.supportedMonitorTypeField;
            }
            set {
                this.supportedMonitorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedOvfEnvironmentTransport", Order=9)]
        public string[] supportedOvfEnvironmentTransport {
            get {
                return this.supportedOvfEnvironmentTransportField;
            }
            set {
                this.supportedOvfEnvironmentTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedOvfInstallTransport", Order=10)]
        public string[] supportedOvfInstallTransport {
            get {
                return this.supportedOvfInstallTransportField;
            }
            set {
                this.supportedOvfInstallTransportField = value;
            }
        }
    }
}
