namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysCompatRDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiWriterNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonPersistentDisksNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DigestNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileBackedPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceBackingNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnusedVirtualDiskBlocksNotScrubbed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskBlocksNotFullyProvisioned))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskModeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMINotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RawDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteDeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
    public class DeviceNotSupported : VirtualHardwareCompatibilityIssue {
        private string deviceField;
        private string reasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
}
