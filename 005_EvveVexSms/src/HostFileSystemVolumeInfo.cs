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
    public partial class HostFileSystemVolumeInfo : DynamicData {
        
        private string[] volumeTypeListField;
        
        private HostFileSystemMountInfo[] mountInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("volumeTypeList", Order=0)]
        public string[] volumeTypeList {
            get {
                return this.volumeTypeListField;
            }
            set {
                this.volumeTypeListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mountInfo", Order=1)]
        public HostFileSystemMountInfo[] mountInfo {
            get {
                return this.mountInfoField;
            }
            set {
                this.mountInfoField = value;
            }
        }
    }
}
