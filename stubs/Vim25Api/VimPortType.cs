// Stands in for the generated vim25 SOAP proxy code: the port interface with the operations the program calls.
// Operations are urn:vim25, sent with SOAPAction "urn:vim25/6.7", the oldest vSphere API the program accepts
// (MinvSphereApiVersion); the data are XmlSerializer types. An operation that takes or returns an array goes through
// wrapped message contracts (Messages.cs), so that the array's items are repeated elements as the schema has them.
namespace Vim25Api
{
    using System.ServiceModel;

    /// <summary>
    /// Declares only the operations below, a small part of the vim25 port type, which also has
    /// operations such as RetrievePropertiesEx, CreateFilter and WaitForUpdatesEx; an operation not
    /// declared here cannot be sent through this interface.
    /// </summary>
    [ServiceContract(Namespace = "urn:vim25", ConfigurationName = "Vim25Api.VimPortType")]
    public interface VimPortType
    {
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ServiceContent RetrieveServiceContent(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        UserSession Login(ManagedObjectReference _this, string userName, string password, string locale);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void Logout(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        RetrievePropertiesResponse RetrieveProperties(RetrievePropertiesRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        CreateContainerViewResponse CreateContainerView(CreateContainerViewRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void DestroyView(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name, string moType);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void CancelTask(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference CreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference CreateVvolDatastore(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryAvailableDisksForVmfsResponse QueryAvailableDisksForVmfs(QueryAvailableDisksForVmfsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryVmfsDatastoreCreateOptionsResponse QueryVmfsDatastoreCreateOptions(QueryVmfsDatastoreCreateOptionsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RefreshDatastore(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RefreshStorageSystem(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RescanAllHba(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RescanHba(ManagedObjectReference _this, string hbaDevice);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RescanVmfs(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UpdateScsiLunDisplayName(ManagedObjectReference _this, string lunUuid, string displayName);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        UpdateInternetScsiAdvancedOptionsResponse UpdateInternetScsiAdvancedOptions(UpdateInternetScsiAdvancedOptionsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        AddInternetScsiSendTargetsResponse AddInternetScsiSendTargets(AddInternetScsiSendTargetsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void AddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UpdateVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void AddPortGroup(ManagedObjectReference _this, HostPortGroupSpec portgrp);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        string AddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        QueryOptionsResponse QueryOptions(QueryOptionsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        UpdateOptionsResponse UpdateOptions(UpdateOptionsRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void ConfigurePowerPolicy(ManagedObjectReference _this, int key);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UpdateServicePolicy(ManagedObjectReference _this, string id, string policy);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RestartService(ManagedObjectReference _this, string id);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void EnableRuleset(ManagedObjectReference _this, string id);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        long RetrieveHardwareUptime(ManagedObjectReference _this);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        long StartProgramInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        ListProcessesInGuestResponse ListProcessesInGuest(ListProcessesInGuestRequest request);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        string InitiateFileTransferToGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "returnval")]
        FileTransferInformation InitiateFileTransferFromGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath);
        [OperationContract(Action = "urn:vim25/6.7", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void MountToolsInstaller(ManagedObjectReference _this);
    }
}
