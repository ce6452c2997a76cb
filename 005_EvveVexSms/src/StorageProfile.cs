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
    public partial class StorageProfile : ApplyProfile {
        
        private NasStorageProfile[] nasStorageField;
        
        [System.Xml.Serialization.XmlElementAttribute("nasStorage", Order=0)]
        public NasStorageProfile[] nasStorage {
            get {
                return this.nasStorageField;
            }
            set {
                this.nasStorageField = value;
            }
        }
    }
}
