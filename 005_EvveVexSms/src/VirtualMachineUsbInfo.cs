namespace EvveVex.Sms
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineUsbInfo : VirtualMachineTargetInfo {
        
        private string descriptionField;
        
        private int vendorField;
        
        private int productField;
        
        private string physicalPathField;
        
        private string[] familyField;
        
        private string[] speedField;
        
        private VirtualMachineSummary summaryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string physicalPath {
            get {
                return this.physicalPathField;
            }
            set {
                this.physicalPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("family", Order=4)]
        public string[] family {
            get {
                return this.familyField;
            }
            set {
                this.familyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("speed", Order=5)]
        public string[] speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VirtualMachineSummary summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
    }
}
