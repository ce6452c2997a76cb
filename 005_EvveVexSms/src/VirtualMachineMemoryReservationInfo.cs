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
    public partial class VirtualMachineMemoryReservationInfo : DynamicData {
        
        private long virtualMachineMinField;
        
        private long virtualMachineMaxField;
        
        private long virtualMachineReservedField;
        
        private string allocationPolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long virtualMachineMin {
            get {
                return this.virtualMachineMinField;
            }
            set {
                this.virtualMachineMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long virtualMachineMax {
            get {
                return this.virtualMachineMaxField;
            }
            set {
                this.virtualMachineMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long virtualMachineReserved {
            get {
                return this.virtualMachineReservedField;
            }
            set {
                this.virtualMachineReservedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string allocationPolicy {
            get {
                return this.allocationPolicyField;
            }
            set {
                this.allocationPolicyField = value;
            }
        }
    }
}
