// Stands in for the missing part of the generated SMS/vim25 proxy code: the SMS data types of the urn:sms service that
// the client's operations take and return, with the members the program reads and writes.
namespace EvveVex.Sms
{
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class SmsTaskInfo
    {
        public string state;
        public LocalizedMethodFault error;
    }

    [Serializable, XmlType(Namespace = "urn:sms"), XmlInclude(typeof(VasaProviderSpec))]
    public class SmsProviderSpec
    {
        public string name;
    }

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class VasaProviderSpec : SmsProviderSpec
    {
        public string username;
        public string password;
        public string url;
        public string certificate;
    }

    [Serializable, XmlType(Namespace = "urn:sms"), XmlInclude(typeof(VasaProviderInfo))]
    public class SmsProviderInfo
    {
        public string uid;
        public string name;
        public string description;
        public string version;
    }

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class VasaProviderInfo : SmsProviderInfo
    {
        public string url;
        public string certificate;
        public string status;
        public string providerId;
        [XmlElement] public RelatedStorageArray[] relatedStorageArray;
    }

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class RelatedStorageArray
    {
        public string arrayId;
        public bool active;
    }

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class StorageContainerResult
    {
        [XmlElement] public StorageContainer[] storageContainer;
    }

    [Serializable, XmlType(Namespace = "urn:sms")]
    public class StorageContainer
    {
        public string uuid;
        public string name;
        [XmlElement] public string[] arrayId;
    }

    /// <summary>
    /// These classes have no members in this stub. XmlSerializer therefore skips every child
    /// element of them in a reply and sends them empty, whereas the SMS API's types of these names
    /// carry data fields.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:sms")] public class SmsAboutInfo { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageArray { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageLun { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StoragePort { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageProcessor { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageFileSystem { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageCapability { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class StorageContainerSpec { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class BackingStoragePool { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class DatastoreBackingPoolMapping { }
    [Serializable, XmlType(Namespace = "urn:sms")] public class DrsMigrationCapabilityResult { }
}
