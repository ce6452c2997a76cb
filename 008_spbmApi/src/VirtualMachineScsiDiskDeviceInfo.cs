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
    public class VirtualMachineScsiDiskDeviceInfo : VirtualMachineDiskDeviceInfo {
        private HostScsiDisk diskField;

        private string transportHintField;

        private int lunNumberField;

        private bool lunNumberFieldSpecified;

        [XmlElement(Order = 0)]
        public HostScsiDisk disk {
            get { return diskField; }
            set { diskField = value; }
        }

        [XmlElement(Order = 1)]
        public string transportHint {
            get { return transportHintField; }
            set { transportHintField = value; }
        }

        [XmlElement(Order = 2)]
        public int lunNumber {
            get { return lunNumberField; }
            set { lunNumberField = value; }
        }

        [XmlIgnore]
        public bool lunNumberSpecified {
            get { return lunNumberFieldSpecified; }
            set { lunNumberFieldSpecified = value; }
        }
    }
}
