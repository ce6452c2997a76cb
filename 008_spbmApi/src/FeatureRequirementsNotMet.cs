namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public class FeatureRequirementsNotMet : VirtualHardwareCompatibilityIssue {
        private VirtualMachineFeatureRequirement[] featureRequirementField;
        private ManagedObjectReference vmField;
        private ManagedObjectReference hostField;
        
        [System.Xml.Serialization.XmlElementAttribute("featureRequirement", Order=0)]
        public VirtualMachineFeatureRequirement[] featureRequirement {
            get {
                return this.featureRequirementField;
            }
            set {
                this.featureRequirementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
}
