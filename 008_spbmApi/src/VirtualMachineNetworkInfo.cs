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
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class VirtualMachineNetworkInfo : VirtualMachineTargetInfo {
        private NetworkSummary networkField;

        private string vswitchField;

        [XmlElement(Order = 0)]
        public NetworkSummary network {
            get { return networkField; }
            set { networkField = value; }
        }

        [XmlElement(Order = 1)]
        public string vswitch {
            get { return vswitchField; }
            set { vswitchField = value; }
        }
    }
}
