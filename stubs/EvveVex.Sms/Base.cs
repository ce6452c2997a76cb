// Stands in for the missing part of the generated SMS/vim25 proxy code: the common vim25 types (the data base class,
// managed object references, faults, and the bases of declared classes). A base lists its declared subclasses in
// XmlInclude attributes, as the generated classes do, so that XmlSerializer writes and reads them polymorphically.
namespace EvveVex.Sms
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
    public class LocalizedMethodFault
    {
        public VimFault fault;
        public string localizedMessage;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(OutOfBounds)), XmlInclude(typeof(NoCompatibleHost)), XmlInclude(typeof(MismatchedBundle)), XmlInclude(typeof(MigrationFault)), XmlInclude(typeof(VmConfigFault))]
    public class VimFault { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(DVPortgroupEvent)), XmlInclude(typeof(DvsEvent)), XmlInclude(typeof(EventEx)), XmlInclude(typeof(VmEvent)), XmlInclude(typeof(ProfileEvent)), XmlInclude(typeof(HostEvent))]
    public class Event { }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(DvsProfile)), XmlInclude(typeof(HostApplyProfile)), XmlInclude(typeof(IpRouteProfile)), XmlInclude(typeof(NasStorageProfile)), XmlInclude(typeof(NetworkProfile))]
    [XmlInclude(typeof(PnicUplinkProfile)), XmlInclude(typeof(PortGroupProfile)), XmlInclude(typeof(StorageProfile)), XmlInclude(typeof(VirtualSwitchProfile))]
    public class ApplyProfile { }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(VMwareDVSPortSetting))] public class DVPortSetting { }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(LongPolicy))] public class InheritablePolicy { }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(ConnectedIso))] public class OvfExport { }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(VirtualDeviceFileBackingOption))] public class VirtualDeviceBackingOption { }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(VirtualCdromPassthroughBackingOption))] public class VirtualDeviceDeviceBackingOption { }
    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(CannotChangeHaSettingsForFtSecondary)), XmlInclude(typeof(CannotChangeDrsBehaviorForFtSecondary))] public class VmFaultToleranceIssue { }
}
