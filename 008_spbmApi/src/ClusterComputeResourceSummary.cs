namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceSummary : ComputeResourceSummary {
        
        private int currentFailoverLevelField;
        
        private ClusterDasAdmissionControlInfo admissionControlInfoField;
        
        private int numVmotionsField;
        
        private int targetBalanceField;
        
        private bool targetBalanceFieldSpecified;
        
        private int currentBalanceField;
        
        private bool currentBalanceFieldSpecified;
        
        private ClusterUsageSummary usageSummaryField;
        
        private string currentEVCModeKeyField;
        
        private ClusterDasData dasDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int currentFailoverLevel {
            get {
                return this.currentFailoverLevelField;
            }
            set {
                this.currentFailoverLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClusterDasAdmissionControlInfo admissionControlInfo {
            get {
                return this.admissionControlInfoField;
            }
            set {
                this.admissionControlInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numVmotions {
            get {
                return this.numVmotionsField;
            }
            set {
                this.numVmotionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int targetBalance {
            get {
                return this.targetBalanceField;
            }
            set {
                this.targetBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetBalanceSpecified {
            get {
                return this.targetBalanceFieldSpecified;
            }
            set {
                this.targetBalanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int currentBalance {
            get {
                return this.currentBalanceField;
            }
            set {
                this.currentBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentBalanceSpecified {
            get {
                return this.currentBalanceFieldSpecified;
            }
            set {
                this.currentBalanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClusterUsageSummary usageSummary {
            get {
                return this.usageSummaryField;
            }
            set {
                this.usageSummaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string currentEVCModeKey {
            get {
                return this.currentEVCModeKeyField;
            }
            set {
                this.currentEVCModeKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClusterDasData dasData {
            get {
                return this.dasDataField;
            }
            set {
                this.dasDataField = value;
            }
        }
    }
}
