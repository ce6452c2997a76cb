namespace spbmApi {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualDiskSparseVer1BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModesField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskModes {
            get {
                return this.diskModesField;
            }
            set {
                this.diskModesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool growable {
            get {
                return this.growableField;
            }
            set {
                this.growableField = value;
            }
        }
    }
}
