namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterConfigInfoEx : ComputeResourceConfigInfo {
        
        private ClusterDasConfigInfo dasConfigField;
        
        private ClusterDasVmConfigInfo[] dasVmConfigField;
        
        private ClusterDrsConfigInfo drsConfigField;
        
        private ClusterDrsVmConfigInfo[] drsVmConfigField;
        
        private ClusterRuleInfo[] ruleField;
        
        private ClusterOrchestrationInfo orchestrationField;
        
        private ClusterVmOrchestrationInfo[] vmOrchestrationField;
        
        private ClusterDpmConfigInfo dpmConfigInfoField;
        
        private ClusterDpmHostConfigInfo[] dpmHostConfigField;
        
        private VsanClusterConfigInfo vsanConfigInfoField;
        
        private VsanHostConfigInfo[] vsanHostConfigField;
        
        private ClusterGroupInfo[] groupField;
        
        private ClusterInfraUpdateHaConfigInfo infraUpdateHaConfigField;
        
        private ClusterProactiveDrsConfigInfo proactiveDrsConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasConfigInfo dasConfig {
            get {
                return this.dasConfigField;
            }
            set {
                this.dasConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dasVmConfig", Order=1)]
        public ClusterDasVmConfigInfo[] dasVmConfig {
            get {
                return this.dasVmConfigField;
            }
            set {
                this.dasVmConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterDrsConfigInfo drsConfig {
            get {
                return this.drsConfigField;
            }
            set {
                this.drsConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drsVmConfig", Order=3)]
        public ClusterDrsVmConfigInfo[] drsVmConfig {
            get {
                return this.drsVmConfigField;
            }
            set {
                this.drsVmConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rule", Order=4)]
        public ClusterRuleInfo[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClusterOrchestrationInfo orchestration {
            get {
                return this.orchestrationField;
            }
            set {
                this.orchestrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vmOrchestration", Order=6)]
        public ClusterVmOrchestrationInfo[] vmOrchestration {
            get {
                return this.vmOrchestrationField;
            }
            set {
                this.vmOrchestrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClusterDpmConfigInfo dpmConfigInfo {
            get {
                return this.dpmConfigInfoField;
            }
            set {
                this.dpmConfigInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dpmHostConfig", Order=8)]
        public ClusterDpmHostConfigInfo[] dpmHostConfig {
            get {
                return this.dpmHostConfigField;
            }
            set {
                this.dpmHostConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VsanClusterConfigInfo vsanConfigInfo {
            get {
                return this.vsanConfigInfoField;
            }
            set {
                this.vsanConfigInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vsanHostConfig", Order=10)]
        public VsanHostConfigInfo[] vsanHostConfig {
            get {
                return this.vsanHostConfigField;
            }
            set {
                this.vsanHostConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("group", Order=11)]
        public ClusterGroupInfo[] group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ClusterInfraUpdateHaConfigInfo infraUpdateHaConfig {
            get {
                return this.infraUpdateHaConfigField;
            }
            set {
                this.infraUpdateHaConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ClusterProactiveDrsConfigInfo proactiveDrsConfig {
            get {
                return this.proactiveDrsConfigField;
            }
            set {
                this.proactiveDrsConfigField = value;
            }
        }
    }
}
