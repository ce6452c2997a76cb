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
    public partial class HostVMotionNetConfig : DynamicData {
        
        private HostVirtualNic[] candidateVnicField;
        
        private string selectedVnicField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("candidateVnic", Order=0)]
        public HostVirtualNic[] candidateVnic {
            get {
                return this.candidateVnicField;
            }
            set {
                this.candidateVnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string selectedVnic {
            get {
                return this.selectedVnicField;
            }
            set {
                this.selectedVnicField = value;
            }
        }
    }
}
