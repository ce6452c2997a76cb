namespace EvveVex.Sms {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineRelocateSpec : DynamicData {
        
        private ManagedObjectReference datastoreField;
        
        private string diskMoveTypeField;
        
        private ManagedObjectReference poolField;
        
        private ManagedObjectReference hostField;
        
        private VirtualMachineRelocateSpecDiskLocator[] diskField;
        
        private VirtualMachineRelocateTransformation transformField;
        
        private bool transformFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string diskMoveType {
            get {
                return this.diskMoveTypeField;
            }
            set {
                this.diskMoveTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disk", Order=4)]
        public VirtualMachineRelocateSpecDiskLocator[] disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineRelocateTransformation transform {
            get {
                return this.transformField;
            }
            set {
                this.transformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transformSpecified {
            get {
                return this.transformFieldSpecified;
            }
            set {
                this.transformFieldSpecified = value;
            }
        }
    }
}
