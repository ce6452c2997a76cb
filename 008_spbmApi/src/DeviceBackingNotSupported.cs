namespace spbmApi {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnusedVirtualDiskBlocksNotScrubbed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskBlocksNotFullyProvisioned))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceBackingNotSupported : DeviceNotSupported {
        
        private string backingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
    }
}
