namespace spbmApi {
    #region

    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    #endregion

    [XmlType(Namespace = "urn:vim25")]
    [Serializable]
    [XmlInclude(typeof(VirtualMachineSriovNetworkDevicePoolInfo))]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class VirtualMachineSriovDevicePoolInfo : DynamicData {
        private string keyField;

        [XmlElement(Order = 0)]
        public string key {
            get { return keyField; }
            set { keyField = value; }
        }
    }
}
