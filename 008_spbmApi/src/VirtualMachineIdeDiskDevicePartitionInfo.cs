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
    public class VirtualMachineIdeDiskDevicePartitionInfo : DynamicData {
        private int idField;

        private int capacityField;

        [XmlElement(Order = 0)]
        public int id {
            get { return idField; }
            set { idField = value; }
        }

        [XmlElement(Order = 1)]
        public int capacity {
            get { return capacityField; }
            set { capacityField = value; }
        }
    }
}
