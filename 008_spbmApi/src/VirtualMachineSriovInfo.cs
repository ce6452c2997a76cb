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
    public class VirtualMachineSriovInfo : VirtualMachinePciPassthroughInfo {
        private bool virtualFunctionField;

        private string pnicField;

        private VirtualMachineSriovDevicePoolInfo devicePoolField;

        [XmlElement(Order = 0)]
        public bool virtualFunction {
            get { return virtualFunctionField; }
            set { virtualFunctionField = value; }
        }

        [XmlElement(Order = 1)]
        public string pnic {
            get { return pnicField; }
            set { pnicField = value; }
        }

        [XmlElement(Order = 2)]
        public VirtualMachineSriovDevicePoolInfo devicePool {
            get { return devicePoolField; }
            set { devicePoolField = value; }
        }
    }
}
