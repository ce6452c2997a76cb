// Stands in for the missing part of the generated SMS/vim25 proxy code: the wrapped request and response message
// contracts of the operations that take or return arrays, written like those in SmsRequests.cs.
namespace EvveVex.Sms
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName = "QueryArray", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryArrayRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [XmlElement("providerId")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string[] providerId;
    }

    [MessageContract(WrapperName = "QueryFileSystemAssociatedWithArray", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryFileSystemAssociatedWithArrayRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryLunAssociatedWithArray", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryLunAssociatedWithArrayRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryLunAssociatedWithPort", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryLunAssociatedWithPortRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string portId;

        [MessageBodyMember(Namespace = "urn:sms", Order = 2)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryPortAssociatedWithArray", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryPortAssociatedWithArrayRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryPortAssociatedWithProcessor", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryPortAssociatedWithProcessorRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string processorId;

        [MessageBodyMember(Namespace = "urn:sms", Order = 2)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryProcessorAssociatedWithArray", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryProcessorAssociatedWithArrayRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:sms", Order = 1)]
        public string arrayId;
    }

    [MessageContract(WrapperName = "QueryProvider", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryProviderRequest
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName = "QueryArrayResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryArrayResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StorageArray[] returnval;
    }

    [MessageContract(WrapperName = "QueryAssociatedBackingStoragePoolResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryAssociatedBackingStoragePoolResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public BackingStoragePool[] returnval;
    }

    [MessageContract(WrapperName = "QueryDatastoreBackingPoolMappingResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryDatastoreBackingPoolMappingResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public DatastoreBackingPoolMapping[] returnval;
    }

    [MessageContract(WrapperName = "QueryDrsMigrationCapabilityForPerformanceExResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryDrsMigrationCapabilityForPerformanceExResponse
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public DrsMigrationCapabilityResult returnval;
    }

    [MessageContract(WrapperName = "QueryFileSystemAssociatedWithArrayResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryFileSystemAssociatedWithArrayResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StorageFileSystem[] returnval;
    }

    [MessageContract(WrapperName = "QueryHostAssociatedWithLunResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryHostAssociatedWithLunResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName = "QueryLunAssociatedWithArrayResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryLunAssociatedWithArrayResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StorageLun[] returnval;
    }

    [MessageContract(WrapperName = "QueryLunAssociatedWithPortResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryLunAssociatedWithPortResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StorageLun[] returnval;
    }

    [MessageContract(WrapperName = "QueryPortAssociatedWithArrayResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryPortAssociatedWithArrayResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StoragePort[] returnval;
    }

    [MessageContract(WrapperName = "QueryPortAssociatedWithProcessorResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryPortAssociatedWithProcessorResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StoragePort[] returnval;
    }

    [MessageContract(WrapperName = "QueryProcessorAssociatedWithArrayResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryProcessorAssociatedWithArrayResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public StorageProcessor[] returnval;
    }

    [MessageContract(WrapperName = "QueryProviderResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class QueryProviderResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference[] returnval;
    }

    [MessageContract(WrapperName = "SmsRefreshCACertificatesAndCRLs_TaskResponse", WrapperNamespace = "urn:sms", IsWrapped = true)]
    public partial class SmsRefreshCACertificatesAndCRLs_TaskResponse
    {
        [MessageBodyMember(Namespace = "urn:sms", Order = 0)]
        public ManagedObjectReference returnval;
    }
}
