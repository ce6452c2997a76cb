// Stands in for the missing part of the generated SMS/vim25 proxy code: the port interface SmsPortTypeClient calls
// through its Channel. Operations are urn:sms, sent with SOAPAction "urn:sms/6.0" (the SMS API that has every operation
// the client calls); the data are XmlSerializer types, set on each operation as Mono reads it there. The known type lets
// the object-typed task result (QuerySmsTaskResult, a provider reference) come back typed on .NET; Mono's sync
// operations ignore known types, so there it comes back as XmlNode[].
namespace EvveVex.Sms
{
    using System.ServiceModel;
    using System.Threading.Tasks;

    [ServiceContract(Namespace = "urn:sms", ConfigurationName = "EvveVex.Sms.SmsPortType")]
    public interface SmsPortType
    {
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference QueryStorageManager(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> QueryStorageManagerAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference QuerySessionManager(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> QuerySessionManagerAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        SmsAboutInfo QueryAboutInfo(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<SmsAboutInfo> QueryAboutInfoAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference RegisterProvider_Task(ManagedObjectReference _this, SmsProviderSpec providerSpec);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> RegisterProvider_TaskAsync(ManagedObjectReference _this, SmsProviderSpec providerSpec);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference UnregisterProvider_Task(ManagedObjectReference _this, string providerId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> UnregisterProvider_TaskAsync(ManagedObjectReference _this, string providerId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryProviderResponse QueryProvider(QueryProviderRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryProviderResponse> QueryProviderAsync(QueryProviderRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryArrayResponse QueryArray(QueryArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryArrayResponse> QueryArrayAsync(QueryArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryProcessorAssociatedWithArrayResponse QueryProcessorAssociatedWithArray(QueryProcessorAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryProcessorAssociatedWithArrayResponse> QueryProcessorAssociatedWithArrayAsync(QueryProcessorAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryPortAssociatedWithArrayResponse QueryPortAssociatedWithArray(QueryPortAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryPortAssociatedWithArrayResponse> QueryPortAssociatedWithArrayAsync(QueryPortAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        StoragePort QueryPortAssociatedWithLun(ManagedObjectReference _this, string scsi3Id, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<StoragePort> QueryPortAssociatedWithLunAsync(ManagedObjectReference _this, string scsi3Id, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryLunAssociatedWithPortResponse QueryLunAssociatedWithPort(QueryLunAssociatedWithPortRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryLunAssociatedWithPortResponse> QueryLunAssociatedWithPortAsync(QueryLunAssociatedWithPortRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        StorageArray QueryArrayAssociatedWithLun(ManagedObjectReference _this, string canonicalName);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<StorageArray> QueryArrayAssociatedWithLunAsync(ManagedObjectReference _this, string canonicalName);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryPortAssociatedWithProcessorResponse QueryPortAssociatedWithProcessor(QueryPortAssociatedWithProcessorRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryPortAssociatedWithProcessorResponse> QueryPortAssociatedWithProcessorAsync(QueryPortAssociatedWithProcessorRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryLunAssociatedWithArrayResponse QueryLunAssociatedWithArray(QueryLunAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryLunAssociatedWithArrayResponse> QueryLunAssociatedWithArrayAsync(QueryLunAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryFileSystemAssociatedWithArrayResponse QueryFileSystemAssociatedWithArray(QueryFileSystemAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryFileSystemAssociatedWithArrayResponse> QueryFileSystemAssociatedWithArrayAsync(QueryFileSystemAssociatedWithArrayRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        StorageCapability QueryDatastoreCapability(ManagedObjectReference _this, ManagedObjectReference datastore);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<StorageCapability> QueryDatastoreCapabilityAsync(ManagedObjectReference _this, ManagedObjectReference datastore);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryHostAssociatedWithLunResponse QueryHostAssociatedWithLun(QueryHostAssociatedWithLunRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryHostAssociatedWithLunResponse> QueryHostAssociatedWithLunAsync(QueryHostAssociatedWithLunRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference QueryVmfsDatastoreAssociatedWithLun(ManagedObjectReference _this, string scsi3Id, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> QueryVmfsDatastoreAssociatedWithLunAsync(ManagedObjectReference _this, string scsi3Id, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference QueryNfsDatastoreAssociatedWithFileSystem(ManagedObjectReference _this, string fileSystemId, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> QueryNfsDatastoreAssociatedWithFileSystemAsync(ManagedObjectReference _this, string fileSystemId, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        bool QueryDrsMigrationCapabilityForPerformance(ManagedObjectReference _this, ManagedObjectReference srcDatastore, ManagedObjectReference dstDatastore);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<bool> QueryDrsMigrationCapabilityForPerformanceAsync(ManagedObjectReference _this, ManagedObjectReference srcDatastore, ManagedObjectReference dstDatastore);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryDrsMigrationCapabilityForPerformanceExResponse QueryDrsMigrationCapabilityForPerformanceEx(QueryDrsMigrationCapabilityForPerformanceExRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryDrsMigrationCapabilityForPerformanceExResponse> QueryDrsMigrationCapabilityForPerformanceExAsync(QueryDrsMigrationCapabilityForPerformanceExRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        StorageContainerResult QueryStorageContainer(ManagedObjectReference _this, StorageContainerSpec containerSpec);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<StorageContainerResult> QueryStorageContainerAsync(ManagedObjectReference _this, StorageContainerSpec containerSpec);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryAssociatedBackingStoragePoolResponse QueryAssociatedBackingStoragePool(QueryAssociatedBackingStoragePoolRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryAssociatedBackingStoragePoolResponse> QueryAssociatedBackingStoragePoolAsync(QueryAssociatedBackingStoragePoolRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryDatastoreBackingPoolMappingResponse QueryDatastoreBackingPoolMapping(QueryDatastoreBackingPoolMappingRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<QueryDatastoreBackingPoolMappingResponse> QueryDatastoreBackingPoolMappingAsync(QueryDatastoreBackingPoolMappingRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SmsRefreshCACertificatesAndCRLs_TaskResponse SmsRefreshCACertificatesAndCRLs_Task(SmsRefreshCACertificatesAndCRLs_TaskRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SmsRefreshCACertificatesAndCRLs_TaskResponse> SmsRefreshCACertificatesAndCRLs_TaskAsync(SmsRefreshCACertificatesAndCRLs_TaskRequest request);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        [ServiceKnownType(typeof(ManagedObjectReference))]
        object QuerySmsTaskResult(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        [ServiceKnownType(typeof(ManagedObjectReference))]
        Task<object> QuerySmsTaskResultAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        SmsTaskInfo QuerySmsTaskInfo(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<SmsTaskInfo> QuerySmsTaskInfoAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        SmsProviderInfo QueryProviderInfo(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<SmsProviderInfo> QueryProviderInfoAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference VasaProviderSync_Task(ManagedObjectReference _this, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> VasaProviderSync_TaskAsync(ManagedObjectReference _this, string arrayId);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference VasaProviderRefreshCertificate_Task(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> VasaProviderRefreshCertificate_TaskAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference VasaProviderRevokeCertificate_Task(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> VasaProviderRevokeCertificate_TaskAsync(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference VasaProviderReconnect_Task(ManagedObjectReference _this);
        [OperationContract(Action = "urn:sms/6.0", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        Task<ManagedObjectReference> VasaProviderReconnect_TaskAsync(ManagedObjectReference _this);
    }
}
