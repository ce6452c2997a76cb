namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualHardwareOption : DynamicData {
        
        private int hwVersionField;
        
        private VirtualDeviceOption[] virtualDeviceOptionField;
        
        private bool deviceListReadonlyField;
        
        private int[] numCPUField;
        
        private bool numCpuReadonlyField;
        
        private LongOption memoryMBField;
        
        private IntOption numPCIControllersField;
        
        private IntOption numIDEControllersField;
        
        private IntOption numUSBControllersField;
        
        private IntOption numSIOControllersField;
        
        private IntOption numPS2ControllersField;
        
        private string[] licensingLimitField;
        
        private IntOption numSupportedWwnPortsField;
        
        private IntOption numSupportedWwnNodesField;
        
        private ResourceConfigOption resourceConfigOptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int hwVersion {
            get {
                return this.hwVersionField;
            }
            set {
                this.hwVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("virtualDeviceOption", Order=1)]
        public VirtualDeviceOption[] virtualDeviceOption {
            get {
                return this.virtualDeviceOptionField;
            }
            set {
                this.virtualDeviceOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool deviceListReadonly {
            get {
                return this.deviceListReadonlyField;
            }
            set {
                this.deviceListReadonlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("numCPU", Order=3)]
        public int[] numCPU {
            get {
                return this.numCPUField;
            }
            set {
                this.numCPUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool numCpuReadonly {
            get {
                return this.numCpuReadonlyField;
            }
            set {
                this.numCpuReadonlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LongOption memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IntOption numPCIControllers {
            get {
                return this.numPCIControllersField;
            }
            set {
                this.numPCIControllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public IntOption numIDEControllers {
            get {
                return this.numIDEControllersField;
            }
            set {
                this.numIDEControllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public IntOption numUSBControllers {
            get {
                return this.numUSBControllersField;
            }
            set {
                this.numUSBControllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public IntOption numSIOControllers {
            get {
                return this.numSIOControllersField;
            }
            set {
                this.numSIOControllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public IntOption numPS2Controllers {
            get {
                return this.numPS2ControllersField;
            }
            set {
                this.numPS2ControllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit", Order=11)]
        public string[] licensingLimit {
            get {
                return this.licensingLimitField;
            }
            set {
                this.licensingLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public IntOption numSupportedWwnPorts {
            get {
                return this.numSupportedWwnPortsField;
            }
            set {
                this.numSupportedWwnPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public IntOption numSupportedWwnNodes {
            get {
                return this.numSupportedWwnNodesField;
            }
            set {
                this.numSupportedWwnNodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ResourceConfigOption resourceConfigOption {
            get {
                return this.resourceConfigOptionField;
            }
            set {
                this.resourceConfigOptionField = value;
            }
        }
    }
}
