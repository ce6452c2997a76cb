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
    [XmlInclude(typeof(VirtualMachineScsiDiskDeviceInfo))]
    [XmlInclude(typeof(VirtualMachineIdeDiskDeviceInfo))]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class VirtualMachineDiskDeviceInfo : VirtualMachineTargetInfo {
        private long capacityField;

        private bool capacityFieldSpecified;

        private ManagedObjectReference[] vmField;

        [XmlElement(Order = 0)]
        public long capacity {
            get { return capacityField; }
            set { capacityField = value; }
        }

        [XmlIgnore]
        public bool capacitySpecified {
            get { return capacityFieldSpecified; }
            set { capacityFieldSpecified = value; }
        }

        [XmlElement("vm", Order = 1)]
        public ManagedObjectReference[] vm {
            get { return vmField; }
            set { vmField = value; }
        }
    }
}
