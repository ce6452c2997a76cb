namespace EvveVex.Sms
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SmsPortTypeClient : System.ServiceModel.ClientBase<SmsPortType>, SmsPortType
    {
        public SmsPortTypeClient() : base()
        {
        }

        public SmsPortTypeClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public SmsPortTypeClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SmsPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SmsPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ManagedObjectReference QueryStorageManager(ManagedObjectReference _this)
        {
            return base.Channel.QueryStorageManager(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> QueryStorageManagerAsync(ManagedObjectReference _this)
        {
            return base.Channel.QueryStorageManagerAsync(_this);
        }

        public ManagedObjectReference QuerySessionManager(ManagedObjectReference _this)
        {
            return base.Channel.QuerySessionManager(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> QuerySessionManagerAsync(ManagedObjectReference _this)
        {
            return base.Channel.QuerySessionManagerAsync(_this);
        }

        public SmsAboutInfo QueryAboutInfo(ManagedObjectReference _this)
        {
            return base.Channel.QueryAboutInfo(_this);
        }

        public System.Threading.Tasks.Task<SmsAboutInfo> QueryAboutInfoAsync(ManagedObjectReference _this)
        {
            return base.Channel.QueryAboutInfoAsync(_this);
        }

        public ManagedObjectReference RegisterProvider_Task(ManagedObjectReference _this, SmsProviderSpec providerSpec)
        {
            return base.Channel.RegisterProvider_Task(_this, providerSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> RegisterProvider_TaskAsync(ManagedObjectReference _this, SmsProviderSpec providerSpec)
        {
            return base.Channel.RegisterProvider_TaskAsync(_this, providerSpec);
        }

        public ManagedObjectReference UnregisterProvider_Task(ManagedObjectReference _this, string providerId)
        {
            return base.Channel.UnregisterProvider_Task(_this, providerId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> UnregisterProvider_TaskAsync(ManagedObjectReference _this, string providerId)
        {
            return base.Channel.UnregisterProvider_TaskAsync(_this, providerId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryProviderResponse SmsPortType.QueryProvider(QueryProviderRequest request)
        {
            return base.Channel.QueryProvider(request);
        }

        public ManagedObjectReference[] QueryProvider(ManagedObjectReference _this)
        {
            QueryProviderRequest inValue = new QueryProviderRequest();
            inValue._this = _this;
            QueryProviderResponse retVal = ((SmsPortType)(this)).QueryProvider(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryProviderResponse> SmsPortType.QueryProviderAsync(QueryProviderRequest request)
        {
            return base.Channel.QueryProviderAsync(request);
        }

        public System.Threading.Tasks.Task<QueryProviderResponse> QueryProviderAsync(ManagedObjectReference _this)
        {
            QueryProviderRequest inValue = new QueryProviderRequest();
            inValue._this = _this;
            return ((SmsPortType)(this)).QueryProviderAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryArrayResponse SmsPortType.QueryArray(QueryArrayRequest request)
        {
            return base.Channel.QueryArray(request);
        }

        public StorageArray[] QueryArray(ManagedObjectReference _this, string[] providerId)
        {
            QueryArrayRequest inValue = new QueryArrayRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            QueryArrayResponse retVal = ((SmsPortType)(this)).QueryArray(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryArrayResponse> SmsPortType.QueryArrayAsync(QueryArrayRequest request)
        {
            return base.Channel.QueryArrayAsync(request);
        }

        public System.Threading.Tasks.Task<QueryArrayResponse> QueryArrayAsync(ManagedObjectReference _this, string[] providerId)
        {
            QueryArrayRequest inValue = new QueryArrayRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((SmsPortType)(this)).QueryArrayAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryProcessorAssociatedWithArrayResponse SmsPortType.QueryProcessorAssociatedWithArray(QueryProcessorAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryProcessorAssociatedWithArray(request);
        }

        public StorageProcessor[] QueryProcessorAssociatedWithArray(ManagedObjectReference _this, string arrayId)
        {
            QueryProcessorAssociatedWithArrayRequest inValue = new QueryProcessorAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            QueryProcessorAssociatedWithArrayResponse retVal = ((SmsPortType)(this)).QueryProcessorAssociatedWithArray(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryProcessorAssociatedWithArrayResponse> SmsPortType.QueryProcessorAssociatedWithArrayAsync(QueryProcessorAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryProcessorAssociatedWithArrayAsync(request);
        }

        public System.Threading.Tasks.Task<QueryProcessorAssociatedWithArrayResponse> QueryProcessorAssociatedWithArrayAsync(ManagedObjectReference _this, string arrayId)
        {
            QueryProcessorAssociatedWithArrayRequest inValue = new QueryProcessorAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryProcessorAssociatedWithArrayAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPortAssociatedWithArrayResponse SmsPortType.QueryPortAssociatedWithArray(QueryPortAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryPortAssociatedWithArray(request);
        }

        public StoragePort[] QueryPortAssociatedWithArray(ManagedObjectReference _this, string arrayId)
        {
            QueryPortAssociatedWithArrayRequest inValue = new QueryPortAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            QueryPortAssociatedWithArrayResponse retVal = ((SmsPortType)(this)).QueryPortAssociatedWithArray(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPortAssociatedWithArrayResponse> SmsPortType.QueryPortAssociatedWithArrayAsync(QueryPortAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryPortAssociatedWithArrayAsync(request);
        }

        public System.Threading.Tasks.Task<QueryPortAssociatedWithArrayResponse> QueryPortAssociatedWithArrayAsync(ManagedObjectReference _this, string arrayId)
        {
            QueryPortAssociatedWithArrayRequest inValue = new QueryPortAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryPortAssociatedWithArrayAsync(inValue);
        }

        public StoragePort QueryPortAssociatedWithLun(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            return base.Channel.QueryPortAssociatedWithLun(_this, scsi3Id, arrayId);
        }

        public System.Threading.Tasks.Task<StoragePort> QueryPortAssociatedWithLunAsync(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            return base.Channel.QueryPortAssociatedWithLunAsync(_this, scsi3Id, arrayId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryLunAssociatedWithPortResponse SmsPortType.QueryLunAssociatedWithPort(QueryLunAssociatedWithPortRequest request)
        {
            return base.Channel.QueryLunAssociatedWithPort(request);
        }

        public StorageLun[] QueryLunAssociatedWithPort(ManagedObjectReference _this, string portId, string arrayId)
        {
            QueryLunAssociatedWithPortRequest inValue = new QueryLunAssociatedWithPortRequest();
            inValue._this = _this;
            inValue.portId = portId;
            inValue.arrayId = arrayId;
            QueryLunAssociatedWithPortResponse retVal = ((SmsPortType)(this)).QueryLunAssociatedWithPort(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryLunAssociatedWithPortResponse> SmsPortType.QueryLunAssociatedWithPortAsync(QueryLunAssociatedWithPortRequest request)
        {
            return base.Channel.QueryLunAssociatedWithPortAsync(request);
        }

        public System.Threading.Tasks.Task<QueryLunAssociatedWithPortResponse> QueryLunAssociatedWithPortAsync(ManagedObjectReference _this, string portId, string arrayId)
        {
            QueryLunAssociatedWithPortRequest inValue = new QueryLunAssociatedWithPortRequest();
            inValue._this = _this;
            inValue.portId = portId;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryLunAssociatedWithPortAsync(inValue);
        }

        public StorageArray QueryArrayAssociatedWithLun(ManagedObjectReference _this, string canonicalName)
        {
            return base.Channel.QueryArrayAssociatedWithLun(_this, canonicalName);
        }

        public System.Threading.Tasks.Task<StorageArray> QueryArrayAssociatedWithLunAsync(ManagedObjectReference _this, string canonicalName)
        {
            return base.Channel.QueryArrayAssociatedWithLunAsync(_this, canonicalName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPortAssociatedWithProcessorResponse SmsPortType.QueryPortAssociatedWithProcessor(QueryPortAssociatedWithProcessorRequest request)
        {
            return base.Channel.QueryPortAssociatedWithProcessor(request);
        }

        public StoragePort[] QueryPortAssociatedWithProcessor(ManagedObjectReference _this, string processorId, string arrayId)
        {
            QueryPortAssociatedWithProcessorRequest inValue = new QueryPortAssociatedWithProcessorRequest();
            inValue._this = _this;
            inValue.processorId = processorId;
            inValue.arrayId = arrayId;
            QueryPortAssociatedWithProcessorResponse retVal = ((SmsPortType)(this)).QueryPortAssociatedWithProcessor(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPortAssociatedWithProcessorResponse> SmsPortType.QueryPortAssociatedWithProcessorAsync(QueryPortAssociatedWithProcessorRequest request)
        {
            return base.Channel.QueryPortAssociatedWithProcessorAsync(request);
        }

        public System.Threading.Tasks.Task<QueryPortAssociatedWithProcessorResponse> QueryPortAssociatedWithProcessorAsync(ManagedObjectReference _this, string processorId, string arrayId)
        {
            QueryPortAssociatedWithProcessorRequest inValue = new QueryPortAssociatedWithProcessorRequest();
            inValue._this = _this;
            inValue.processorId = processorId;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryPortAssociatedWithProcessorAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryLunAssociatedWithArrayResponse SmsPortType.QueryLunAssociatedWithArray(QueryLunAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryLunAssociatedWithArray(request);
        }

        public StorageLun[] QueryLunAssociatedWithArray(ManagedObjectReference _this, string arrayId)
        {
            QueryLunAssociatedWithArrayRequest inValue = new QueryLunAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            QueryLunAssociatedWithArrayResponse retVal = ((SmsPortType)(this)).QueryLunAssociatedWithArray(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryLunAssociatedWithArrayResponse> SmsPortType.QueryLunAssociatedWithArrayAsync(QueryLunAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryLunAssociatedWithArrayAsync(request);
        }

        public System.Threading.Tasks.Task<QueryLunAssociatedWithArrayResponse> QueryLunAssociatedWithArrayAsync(ManagedObjectReference _this, string arrayId)
        {
            QueryLunAssociatedWithArrayRequest inValue = new QueryLunAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryLunAssociatedWithArrayAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFileSystemAssociatedWithArrayResponse SmsPortType.QueryFileSystemAssociatedWithArray(QueryFileSystemAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryFileSystemAssociatedWithArray(request);
        }

        public StorageFileSystem[] QueryFileSystemAssociatedWithArray(ManagedObjectReference _this, string arrayId)
        {
            QueryFileSystemAssociatedWithArrayRequest inValue = new QueryFileSystemAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            QueryFileSystemAssociatedWithArrayResponse retVal = ((SmsPortType)(this)).QueryFileSystemAssociatedWithArray(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFileSystemAssociatedWithArrayResponse> SmsPortType.QueryFileSystemAssociatedWithArrayAsync(QueryFileSystemAssociatedWithArrayRequest request)
        {
            return base.Channel.QueryFileSystemAssociatedWithArrayAsync(request);
        }

        public System.Threading.Tasks.Task<QueryFileSystemAssociatedWithArrayResponse> QueryFileSystemAssociatedWithArrayAsync(ManagedObjectReference _this, string arrayId)
        {
            QueryFileSystemAssociatedWithArrayRequest inValue = new QueryFileSystemAssociatedWithArrayRequest();
            inValue._this = _this;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryFileSystemAssociatedWithArrayAsync(inValue);
        }

        public StorageCapability QueryDatastoreCapability(ManagedObjectReference _this, ManagedObjectReference datastore)
        {
            return base.Channel.QueryDatastoreCapability(_this, datastore);
        }

        public System.Threading.Tasks.Task<StorageCapability> QueryDatastoreCapabilityAsync(ManagedObjectReference _this, ManagedObjectReference datastore)
        {
            return base.Channel.QueryDatastoreCapabilityAsync(_this, datastore);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHostAssociatedWithLunResponse SmsPortType.QueryHostAssociatedWithLun(QueryHostAssociatedWithLunRequest request)
        {
            return base.Channel.QueryHostAssociatedWithLun(request);
        }

        public ManagedObjectReference[] QueryHostAssociatedWithLun(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            QueryHostAssociatedWithLunRequest inValue = new QueryHostAssociatedWithLunRequest();
            inValue._this = _this;
            inValue.scsi3Id = scsi3Id;
            inValue.arrayId = arrayId;
            QueryHostAssociatedWithLunResponse retVal = ((SmsPortType)(this)).QueryHostAssociatedWithLun(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryHostAssociatedWithLunResponse> SmsPortType.QueryHostAssociatedWithLunAsync(QueryHostAssociatedWithLunRequest request)
        {
            return base.Channel.QueryHostAssociatedWithLunAsync(request);
        }

        public System.Threading.Tasks.Task<QueryHostAssociatedWithLunResponse> QueryHostAssociatedWithLunAsync(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            QueryHostAssociatedWithLunRequest inValue = new QueryHostAssociatedWithLunRequest();
            inValue._this = _this;
            inValue.scsi3Id = scsi3Id;
            inValue.arrayId = arrayId;
            return ((SmsPortType)(this)).QueryHostAssociatedWithLunAsync(inValue);
        }

        public ManagedObjectReference QueryVmfsDatastoreAssociatedWithLun(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            return base.Channel.QueryVmfsDatastoreAssociatedWithLun(_this, scsi3Id, arrayId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> QueryVmfsDatastoreAssociatedWithLunAsync(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            return base.Channel.QueryVmfsDatastoreAssociatedWithLunAsync(_this, scsi3Id, arrayId);
        }

        public ManagedObjectReference QueryNfsDatastoreAssociatedWithFileSystem(ManagedObjectReference _this, string fileSystemId, string arrayId)
        {
            return base.Channel.QueryNfsDatastoreAssociatedWithFileSystem(_this, fileSystemId, arrayId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> QueryNfsDatastoreAssociatedWithFileSystemAsync(ManagedObjectReference _this, string fileSystemId, string arrayId)
        {
            return base.Channel.QueryNfsDatastoreAssociatedWithFileSystemAsync(_this, fileSystemId, arrayId);
        }

        public bool QueryDrsMigrationCapabilityForPerformance(ManagedObjectReference _this, ManagedObjectReference srcDatastore, ManagedObjectReference dstDatastore)
        {
            return base.Channel.QueryDrsMigrationCapabilityForPerformance(_this, srcDatastore, dstDatastore);
        }

        public System.Threading.Tasks.Task<bool> QueryDrsMigrationCapabilityForPerformanceAsync(ManagedObjectReference _this, ManagedObjectReference srcDatastore, ManagedObjectReference dstDatastore)
        {
            return base.Channel.QueryDrsMigrationCapabilityForPerformanceAsync(_this, srcDatastore, dstDatastore);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDrsMigrationCapabilityForPerformanceExResponse SmsPortType.QueryDrsMigrationCapabilityForPerformanceEx(QueryDrsMigrationCapabilityForPerformanceExRequest request)
        {
            return base.Channel.QueryDrsMigrationCapabilityForPerformanceEx(request);
        }

        public DrsMigrationCapabilityResult QueryDrsMigrationCapabilityForPerformanceEx(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            QueryDrsMigrationCapabilityForPerformanceExRequest inValue = new QueryDrsMigrationCapabilityForPerformanceExRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            QueryDrsMigrationCapabilityForPerformanceExResponse retVal = ((SmsPortType)(this)).QueryDrsMigrationCapabilityForPerformanceEx(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDrsMigrationCapabilityForPerformanceExResponse> SmsPortType.QueryDrsMigrationCapabilityForPerformanceExAsync(QueryDrsMigrationCapabilityForPerformanceExRequest request)
        {
            return base.Channel.QueryDrsMigrationCapabilityForPerformanceExAsync(request);
        }

        public System.Threading.Tasks.Task<QueryDrsMigrationCapabilityForPerformanceExResponse> QueryDrsMigrationCapabilityForPerformanceExAsync(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            QueryDrsMigrationCapabilityForPerformanceExRequest inValue = new QueryDrsMigrationCapabilityForPerformanceExRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((SmsPortType)(this)).QueryDrsMigrationCapabilityForPerformanceExAsync(inValue);
        }

        public StorageContainerResult QueryStorageContainer(ManagedObjectReference _this, StorageContainerSpec containerSpec)
        {
            return base.Channel.QueryStorageContainer(_this, containerSpec);
        }

        public System.Threading.Tasks.Task<StorageContainerResult> QueryStorageContainerAsync(ManagedObjectReference _this, StorageContainerSpec containerSpec)
        {
            return base.Channel.QueryStorageContainerAsync(_this, containerSpec);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAssociatedBackingStoragePoolResponse SmsPortType.QueryAssociatedBackingStoragePool(QueryAssociatedBackingStoragePoolRequest request)
        {
            return base.Channel.QueryAssociatedBackingStoragePool(request);
        }

        public BackingStoragePool[] QueryAssociatedBackingStoragePool(ManagedObjectReference _this, string entityId, string entityType)
        {
            QueryAssociatedBackingStoragePoolRequest inValue = new QueryAssociatedBackingStoragePoolRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            inValue.entityType = entityType;
            QueryAssociatedBackingStoragePoolResponse retVal = ((SmsPortType)(this)).QueryAssociatedBackingStoragePool(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAssociatedBackingStoragePoolResponse> SmsPortType.QueryAssociatedBackingStoragePoolAsync(QueryAssociatedBackingStoragePoolRequest request)
        {
            return base.Channel.QueryAssociatedBackingStoragePoolAsync(request);
        }

        public System.Threading.Tasks.Task<QueryAssociatedBackingStoragePoolResponse> QueryAssociatedBackingStoragePoolAsync(ManagedObjectReference _this, string entityId, string entityType)
        {
            QueryAssociatedBackingStoragePoolRequest inValue = new QueryAssociatedBackingStoragePoolRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            inValue.entityType = entityType;
            return ((SmsPortType)(this)).QueryAssociatedBackingStoragePoolAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDatastoreBackingPoolMappingResponse SmsPortType.QueryDatastoreBackingPoolMapping(QueryDatastoreBackingPoolMappingRequest request)
        {
            return base.Channel.QueryDatastoreBackingPoolMapping(request);
        }

        public DatastoreBackingPoolMapping[] QueryDatastoreBackingPoolMapping(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            QueryDatastoreBackingPoolMappingRequest inValue = new QueryDatastoreBackingPoolMappingRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            QueryDatastoreBackingPoolMappingResponse retVal = ((SmsPortType)(this)).QueryDatastoreBackingPoolMapping(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDatastoreBackingPoolMappingResponse> SmsPortType.QueryDatastoreBackingPoolMappingAsync(QueryDatastoreBackingPoolMappingRequest request)
        {
            return base.Channel.QueryDatastoreBackingPoolMappingAsync(request);
        }

        public System.Threading.Tasks.Task<QueryDatastoreBackingPoolMappingResponse> QueryDatastoreBackingPoolMappingAsync(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            QueryDatastoreBackingPoolMappingRequest inValue = new QueryDatastoreBackingPoolMappingRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((SmsPortType)(this)).QueryDatastoreBackingPoolMappingAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SmsRefreshCACertificatesAndCRLs_TaskResponse SmsPortType.SmsRefreshCACertificatesAndCRLs_Task(SmsRefreshCACertificatesAndCRLs_TaskRequest request)
        {
            return base.Channel.SmsRefreshCACertificatesAndCRLs_Task(request);
        }

        public ManagedObjectReference SmsRefreshCACertificatesAndCRLs_Task(ManagedObjectReference _this, string[] providerId)
        {
            SmsRefreshCACertificatesAndCRLs_TaskRequest inValue = new SmsRefreshCACertificatesAndCRLs_TaskRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            SmsRefreshCACertificatesAndCRLs_TaskResponse retVal = ((SmsPortType)(this)).SmsRefreshCACertificatesAndCRLs_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SmsRefreshCACertificatesAndCRLs_TaskResponse> SmsPortType.SmsRefreshCACertificatesAndCRLs_TaskAsync(SmsRefreshCACertificatesAndCRLs_TaskRequest request)
        {
            return base.Channel.SmsRefreshCACertificatesAndCRLs_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<SmsRefreshCACertificatesAndCRLs_TaskResponse> SmsRefreshCACertificatesAndCRLs_TaskAsync(ManagedObjectReference _this, string[] providerId)
        {
            SmsRefreshCACertificatesAndCRLs_TaskRequest inValue = new SmsRefreshCACertificatesAndCRLs_TaskRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((SmsPortType)(this)).SmsRefreshCACertificatesAndCRLs_TaskAsync(inValue);
        }

        public object QuerySmsTaskResult(ManagedObjectReference _this)
        {
            return base.Channel.QuerySmsTaskResult(_this);
        }

        public System.Threading.Tasks.Task<object> QuerySmsTaskResultAsync(ManagedObjectReference _this)
        {
            return base.Channel.QuerySmsTaskResultAsync(_this);
        }

        public SmsTaskInfo QuerySmsTaskInfo(ManagedObjectReference _this)
        {
            return base.Channel.QuerySmsTaskInfo(_this);
        }

        public System.Threading.Tasks.Task<SmsTaskInfo> QuerySmsTaskInfoAsync(ManagedObjectReference _this)
        {
            return base.Channel.QuerySmsTaskInfoAsync(_this);
        }

        public SmsProviderInfo QueryProviderInfo(ManagedObjectReference _this)
        {
            return base.Channel.QueryProviderInfo(_this);
        }

        public System.Threading.Tasks.Task<SmsProviderInfo> QueryProviderInfoAsync(ManagedObjectReference _this)
        {
            return base.Channel.QueryProviderInfoAsync(_this);
        }

        public ManagedObjectReference VasaProviderSync_Task(ManagedObjectReference _this, string arrayId)
        {
            return base.Channel.VasaProviderSync_Task(_this, arrayId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> VasaProviderSync_TaskAsync(ManagedObjectReference _this, string arrayId)
        {
            return base.Channel.VasaProviderSync_TaskAsync(_this, arrayId);
        }

        public ManagedObjectReference VasaProviderRefreshCertificate_Task(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderRefreshCertificate_Task(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> VasaProviderRefreshCertificate_TaskAsync(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderRefreshCertificate_TaskAsync(_this);
        }

        public ManagedObjectReference VasaProviderRevokeCertificate_Task(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderRevokeCertificate_Task(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> VasaProviderRevokeCertificate_TaskAsync(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderRevokeCertificate_TaskAsync(_this);
        }

        public ManagedObjectReference VasaProviderReconnect_Task(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderReconnect_Task(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> VasaProviderReconnect_TaskAsync(ManagedObjectReference _this)
        {
            return base.Channel.VasaProviderReconnect_TaskAsync(_this);
        }
    }
}
