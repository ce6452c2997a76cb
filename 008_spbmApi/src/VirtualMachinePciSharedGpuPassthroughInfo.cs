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
    public class VirtualMachinePciSharedGpuPassthroughInfo : VirtualMachineTargetInfo {
        private string vgpuField;

        [XmlElement(Order = 0)]
        public string vgpu {
            get { return vgpuField; }
            set { vgpuField = value; }
        }
    }
}
