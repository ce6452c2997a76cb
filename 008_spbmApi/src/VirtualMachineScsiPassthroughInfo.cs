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
    public class VirtualMachineScsiPassthroughInfo : VirtualMachineTargetInfo {
        private string scsiClassField;

        private string vendorField;

        private int physicalUnitNumberField;

        [XmlElement(Order = 0)]
        public string scsiClass {
            get { return scsiClassField; }
            set { scsiClassField = value; }
        }

        [XmlElement(Order = 1)]
        public string vendor {
            get { return vendorField; }
            set { vendorField = value; }
        }

        [XmlElement(Order = 2)]
        public int physicalUnitNumber {
            get { return physicalUnitNumberField; }
            set { physicalUnitNumberField = value; }
        }
    }
}
