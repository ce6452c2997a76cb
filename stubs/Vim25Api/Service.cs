// Stands in for the generated vim25 SOAP proxy code: the service content, the session, the property collector's
// request and reply types, tasks and custom fields. A property value comes as xsi:typed XML in an object member; the
// XmlInclude attributes on DynamicProperty name the types it can be read as.
namespace Vim25Api
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds only these references; the vim25 ServiceContent also has others, such as taskManager,
    /// searchIndex and setting. XmlSerializer skips reply elements that have no matching member, so
    /// those come back unread here.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ServiceContent : DynamicData
    {
        public ManagedObjectReference rootFolder;
        public ManagedObjectReference propertyCollector;
        public ManagedObjectReference viewManager;
        public AboutInfo about;
        public ManagedObjectReference sessionManager;
        public ManagedObjectReference customFieldsManager;
        public ManagedObjectReference fileManager;
        public ManagedObjectReference virtualDiskManager;
        public ManagedObjectReference guestOperationsManager;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class AboutInfo : DynamicData
    {
        public string name;
        public string version;
        public string apiType;
        public string apiVersion;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class UserSession : DynamicData
    {
        public string key;
        public string userName;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class PropertyFilterSpec : DynamicData
    {
        [XmlElement("propSet")] public PropertySpec[] propSet;
        [XmlElement("objectSet")] public ObjectSpec[] objectSet;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class PropertySpec : DynamicData
    {
        public string type;
        public bool all;
        [XmlIgnore] public bool allSpecified;
        [XmlElement("pathSet")] public string[] pathSet;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ObjectSpec : DynamicData
    {
        public ManagedObjectReference obj;
        public bool skip;
        [XmlIgnore] public bool skipSpecified;
        [XmlElement("selectSet")] public SelectionSpec[] selectSet;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(TraversalSpec))]
    public class SelectionSpec : DynamicData
    {
        public string name;
    }

    /// <summary>
    /// Lacks selectSet, which the vim25 TraversalSpec has, so a traversal built from this class
    /// cannot chain into further selection specs.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class TraversalSpec : SelectionSpec
    {
        public string type;
        public string path;
        public bool skip;
        [XmlIgnore] public bool skipSpecified;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class ObjectContent : DynamicData
    {
        public ManagedObjectReference obj;
        [XmlElement("propSet")] public DynamicProperty[] propSet;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(ArrayOfManagedObjectReference)), XmlInclude(typeof(ArrayOfHostPowerPolicy)), XmlInclude(typeof(ArrayOfCustomFieldDef)), XmlInclude(typeof(ArrayOfCustomFieldValue))]
    [XmlInclude(typeof(ManagedEntityStatus)), XmlInclude(typeof(HostSystemConnectionState)), XmlInclude(typeof(HostSystemPowerState)), XmlInclude(typeof(VirtualMachinePowerState))]
    [XmlInclude(typeof(TaskInfo)), XmlInclude(typeof(AboutInfo)), XmlInclude(typeof(DatastoreSummary)), XmlInclude(typeof(DatastoreInfo)), XmlInclude(typeof(VirtualMachineConfigInfo))]
    [XmlInclude(typeof(HostConfigInfo)), XmlInclude(typeof(HostCapability)), XmlInclude(typeof(HostCpuInfo)), XmlInclude(typeof(HostNetworkInfo)), XmlInclude(typeof(HostRuntimeInfo))]
    [XmlInclude(typeof(HostStorageDeviceInfo)), XmlInclude(typeof(HostDateTimeInfo)), XmlInclude(typeof(HostServiceInfo)), XmlInclude(typeof(HostVirtualNicManagerInfo))]
    [XmlInclude(typeof(ResourcePoolRuntimeInfo)), XmlInclude(typeof(HostDatastoreBrowserSearchResults))]
    public class DynamicProperty
    {
        public string name;
        public object val;
    }

    /// <summary>
    /// Keeps only five members; the vim25 TaskInfo also reports name, entity, progress,
    /// cancellation and times, which this class drops when it reads a reply.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class TaskInfo : DynamicData
    {
        public string key;
        public ManagedObjectReference task;
        public TaskInfoState state;
        public LocalizedMethodFault error;
        public object result;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")] public enum TaskInfoState { queued, running, success, error }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class CustomFieldDef : DynamicData
    {
        public int key;
        public string name;
        public string type;
        public string managedObjectType;
    }

    [Serializable, XmlType(Namespace = "urn:vim25"), XmlInclude(typeof(CustomFieldStringValue))]
    public class CustomFieldValue : DynamicData
    {
        public int key;
    }

    [Serializable, XmlType(Namespace = "urn:vim25")]
    public class CustomFieldStringValue : CustomFieldValue
    {
        public string value;
    }
}
