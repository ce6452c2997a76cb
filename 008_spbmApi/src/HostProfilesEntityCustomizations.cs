/*
 * Memberless base XML type whose role here is to let StructuredCustomizations, named in its
 * XmlInclude, appear wherever this type is declared.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlInclude(typeof(StructuredCustomizations))]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:vim25")]
    [DesignerCategory("code")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class HostProfilesEntityCustomizations : DynamicData
    {
    }
}
