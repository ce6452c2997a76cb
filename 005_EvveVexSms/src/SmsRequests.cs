namespace EvveVex.Sms
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostAssociatedWithLun", WrapperNamespace="urn:sms", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class QueryHostAssociatedWithLunRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=1)]
        public string scsi3Id;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=2)]
        public string arrayId;
        
        public QueryHostAssociatedWithLunRequest()
        {
        }
        
        public QueryHostAssociatedWithLunRequest(ManagedObjectReference _this, string scsi3Id, string arrayId)
        {
            this._this = _this;
            this.scsi3Id = scsi3Id;
            this.arrayId = arrayId;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDrsMigrationCapabilityForPerformanceEx", WrapperNamespace="urn:sms", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class QueryDrsMigrationCapabilityForPerformanceExRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=0)]
        public ManagedObjectReference _this;

        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=1)]
        public ManagedObjectReference[] datastore;
        
        public QueryDrsMigrationCapabilityForPerformanceExRequest()
        {
        }
        
        public QueryDrsMigrationCapabilityForPerformanceExRequest(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            this._this = _this;
            this.datastore = datastore;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAssociatedBackingStoragePool", WrapperNamespace="urn:sms", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class QueryAssociatedBackingStoragePoolRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=0)]
        public ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=1)]
        public string entityId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=2)]
        public string entityType;
        
        public QueryAssociatedBackingStoragePoolRequest()
        {
        }
        
        public QueryAssociatedBackingStoragePoolRequest(ManagedObjectReference _this, string entityId, string entityType)
        {
            this._this = _this;
            this.entityId = entityId;
            this.entityType = entityType;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDatastoreBackingPoolMapping", WrapperNamespace="urn:sms", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class QueryDatastoreBackingPoolMappingRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=0)]
        public ManagedObjectReference _this;

        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=1)]
        public ManagedObjectReference[] datastore;
        
        public QueryDatastoreBackingPoolMappingRequest()
        {
        }
        
        public QueryDatastoreBackingPoolMappingRequest(ManagedObjectReference _this, ManagedObjectReference[] datastore)
        {
            this._this = _this;
            this.datastore = datastore;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SmsRefreshCACertificatesAndCRLs_Task", WrapperNamespace="urn:sms", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SmsRefreshCACertificatesAndCRLs_TaskRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=0)]
        public ManagedObjectReference _this;

        [System.Xml.Serialization.XmlElementAttribute("providerId")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sms", Order=1)]
        public string[] providerId;
        
        public SmsRefreshCACertificatesAndCRLs_TaskRequest()
        {
        }
        
        public SmsRefreshCACertificatesAndCRLs_TaskRequest(ManagedObjectReference _this, string[] providerId)
        {
            this._this = _this;
            this.providerId = providerId;
        }
    }
}
