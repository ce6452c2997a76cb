// Stands in for the generated vim25 SOAP proxy code (vCenter's urn:vim25 API), which no registry serves: the common
// types. Data types are XmlSerializer classes with the urn:vim25 XML names; a base lists in XmlInclude attributes the
// subclasses a reply may carry in its place (xsi:type), as the generated classes do. Only the types and members that
// the program's callers use are here, so a reply member of a type not here is skipped, and a reply value whose xsi:type
// is not here (a device or fault kind no caller names) fails to read.
namespace Vim25Api
{
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace = "urn:vim25")] public class DynamicData { }

    /// <summary>A reference to a server-side managed object: its type in an attribute, its id as the text.</summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ManagedObjectReference
    {
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class LocalizedMethodFault : DynamicData
    {
        public MethodFault fault;
        public string localizedMessage;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(NoDiskSpace)), XmlInclude(typeof(InsufficientCpuResourcesFault)), XmlInclude(typeof(InsufficientHostCpuCapacityFault)), XmlInclude(typeof(InsufficientPerCpuCapacity))]
    public class MethodFault { }

    [Serializable, XmlType(Namespace = "urn:vim25")] public class NoDiskSpace : MethodFault { public string datastore; }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class InsufficientCpuResourcesFault : MethodFault { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class InsufficientHostCpuCapacityFault : MethodFault { }
    [Serializable, XmlType(Namespace = "urn:vim25")] public class InsufficientPerCpuCapacity : MethodFault { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(HostInternetScsiHbaParamValue))]
    public class OptionValue : DynamicData
    {
        public string key;
        public object value;
    }

    // The array wrappers in which a property value of array type comes (xsi:type="ArrayOfX").
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ArrayOfManagedObjectReference { [XmlElement("ManagedObjectReference")] public ManagedObjectReference[] ManagedObjectReference; }
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ArrayOfHostPowerPolicy { [XmlElement("HostPowerPolicy")] public HostPowerPolicy[] HostPowerPolicy; }
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ArrayOfCustomFieldDef { [XmlElement("CustomFieldDef")] public CustomFieldDef[] CustomFieldDef; }
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ArrayOfCustomFieldValue { [XmlElement("CustomFieldValue")] public CustomFieldValue[] CustomFieldValue; }
}
