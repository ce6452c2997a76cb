namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ResourcePoolResourceUsage : DynamicData {
        
        private long reservationUsedField;
        
        private long reservationUsedForVmField;
        
        private long unreservedForPoolField;
        
        private long unreservedForVmField;
        
        private long overallUsageField;
        
        private long maxUsageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long reservationUsed {
            get {
                return this.reservationUsedField;
            }
            set {
                this.reservationUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long reservationUsedForVm {
            get {
                return this.reservationUsedForVmField;
            }
            set {
                this.reservationUsedForVmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long unreservedForPool {
            get {
                return this.unreservedForPoolField;
            }
            set {
                this.unreservedForPoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long unreservedForVm {
            get {
                return this.unreservedForVmField;
            }
            set {
                this.unreservedForVmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long overallUsage {
            get {
                return this.overallUsageField;
            }
            set {
                this.overallUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long maxUsage {
            get {
                return this.maxUsageField;
            }
            set {
                this.maxUsageField = value;
            }
        }
    }
}
