namespace spbmApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineFileInfo : DynamicData {
        
        private string vmPathNameField;
        
        private string snapshotDirectoryField;
        
        private string suspendDirectoryField;
        
        private string logDirectoryField;
        
        private string ftMetadataDirectoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vmPathName {
            get {
                return this.vmPathNameField;
            }
            set {
                this.vmPathNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string snapshotDirectory {
            get {
                return this.snapshotDirectoryField;
            }
            set {
                this.snapshotDirectoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string suspendDirectory {
            get {
                return this.suspendDirectoryField;
            }
            set {
                this.suspendDirectoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string logDirectory {
            get {
                return this.logDirectoryField;
            }
            set {
                this.logDirectoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ftMetadataDirectory {
            get {
                return this.ftMetadataDirectoryField;
            }
            set {
                this.ftMetadataDirectoryField = value;
            }
        }
    }
}
