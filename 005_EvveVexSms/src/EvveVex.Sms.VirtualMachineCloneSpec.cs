namespace EvveVex.Sms {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineCloneSpec : DynamicData {
        
        private VirtualMachineRelocateSpec locationField;
        
        private bool templateField;
        
        private VirtualMachineConfigSpec configField;
        
        private CustomizationSpec customizationField;
        
        private bool powerOnField;
        
        private ManagedObjectReference snapshotField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineRelocateSpec location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineConfigSpec config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CustomizationSpec customization {
            get {
                return this.customizationField;
            }
            set {
                this.customizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool powerOn {
            get {
                return this.powerOnField;
            }
            set {
                this.powerOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
    }
}
