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
    [XmlInclude(typeof(VirtualMachineSriovInfo))]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class VirtualMachinePciPassthroughInfo : VirtualMachineTargetInfo {
        private HostPciDevice pciDeviceField;

        private string systemIdField;

        [XmlElement(Order = 0)]
        public HostPciDevice pciDevice {
            get { return pciDeviceField; }
            set { pciDeviceField = value; }
        }

        [XmlElement(Order = 1)]
        public string systemId {
            get { return systemIdField; }
            set { systemIdField = value; }
        }
    }
}
