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
    public class VirtualMachineFloppyInfo : VirtualMachineTargetInfo {}
}
