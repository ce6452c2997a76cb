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
    public partial class AutoStartDefaults : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private int startDelayField;
        
        private bool startDelayFieldSpecified;
        
        private int stopDelayField;
        
        private bool stopDelayFieldSpecified;
        
        private bool waitForHeartbeatField;
        
        private bool waitForHeartbeatFieldSpecified;
        
        private string stopActionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int startDelay {
            get {
                return this.startDelayField;
            }
            set {
                this.startDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDelaySpecified {
            get {
                return this.startDelayFieldSpecified;
            }
            set {
                this.startDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int stopDelay {
            get {
                return this.stopDelayField;
            }
            set {
                this.stopDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopDelaySpecified {
            get {
                return this.stopDelayFieldSpecified;
            }
            set {
                this.stopDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool waitForHeartbeat {
            get {
                return this.waitForHeartbeatField;
            }
            set {
                this.waitForHeartbeatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitForHeartbeatSpecified {
            get {
                return this.waitForHeartbeatFieldSpecified;
            }
            set {
                this.waitForHeartbeatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string stopAction {
            get {
                return this.stopActionField;
            }
            set {
                this.stopActionField = value;
            }
        }
    }
}
