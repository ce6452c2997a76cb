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
    public partial class ServiceConsoleReservationInfo : DynamicData {
        
        private long serviceConsoleReservedCfgField;
        
        private long serviceConsoleReservedField;
        
        private long unreservedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long serviceConsoleReservedCfg {
            get {
                return this.serviceConsoleReservedCfgField;
            }
            set {
                this.serviceConsoleReservedCfgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long serviceConsoleReserved {
            get {
                return this.serviceConsoleReservedField;
            }
            set {
                this.serviceConsoleReservedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long unreserved {
            get {
                return this.unreservedField;
            }
            set {
                this.unreservedField = value;
            }
        }
    }
}
