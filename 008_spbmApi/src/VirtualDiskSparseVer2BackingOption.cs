namespace spbmApi {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualDiskSparseVer2BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModeField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        private bool hotGrowableField;
        
        private bool uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool hotGrowable {
            get {
                return this.hotGrowableField;
            }
            set {
                this.hotGrowableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
