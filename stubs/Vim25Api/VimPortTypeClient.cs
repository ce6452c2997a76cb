// Stands in for the generated vim25 SOAP proxy code: the client, built from a binding and an endpoint address as the
// program builds it; an operation with message contracts takes and returns the plain values.
namespace Vim25Api
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    public class VimPortTypeClient : ClientBase<VimPortType>, VimPortType
    {
        /// <summary>
        /// Has only this constructor; an svcutil-generated client also has constructors that take
        /// an endpoint configuration name and read the binding and address from configuration.
        /// </summary>
        public VimPortTypeClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) => Channel.RetrieveServiceContent(_this);

        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) => Channel.Login(_this, userName, password, locale);

        public void Logout(ManagedObjectReference _this) => Channel.Logout(_this);

        RetrievePropertiesResponse VimPortType.RetrieveProperties(RetrievePropertiesRequest request) => Channel.RetrieveProperties(request);

        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet)
        {
            var response = Channel.RetrieveProperties(new RetrievePropertiesRequest { _this = _this, specSet = specSet });
            return response.returnval;
        }

        CreateContainerViewResponse VimPortType.CreateContainerView(CreateContainerViewRequest request) => Channel.CreateContainerView(request);

        public ManagedObjectReference CreateContainerView(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive)
        {
            var response = Channel.CreateContainerView(new CreateContainerViewRequest { _this = _this, container = container, type = type, recursive = recursive });
            return response.returnval;
        }

        public void DestroyView(ManagedObjectReference _this) => Channel.DestroyView(_this);

        public CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name, string moType) => Channel.AddCustomFieldDef(_this, name, moType);

        public void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value) => Channel.SetField(_this, entity, key, value);

        public void CancelTask(ManagedObjectReference _this) => Channel.CancelTask(_this);

        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) => Channel.CreateVM_Task(_this, config, pool, host);

        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec) => Channel.ReconfigVM_Task(_this, spec);

        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host) => Channel.PowerOnVM_Task(_this, host);

        public ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host) => Channel.QueryConfigTarget(_this, host);

        public VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host) => Channel.QueryConfigOption(_this, key, host);

        public ManagedObjectReference CreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) => Channel.CreateVirtualDisk_Task(_this, name, datacenter, spec);

        public void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories) => Channel.MakeDirectory(_this, name, datacenter, createParentDirectories);

        public ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) => Channel.DeleteDatastoreFile_Task(_this, name, datacenter);

        public ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) => Channel.SearchDatastore_Task(_this, datastorePath, searchSpec);

        public ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) => Channel.CreateVmfsDatastore(_this, spec);

        public ManagedObjectReference CreateVvolDatastore(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec) => Channel.CreateVvolDatastore(_this, spec);

        QueryAvailableDisksForVmfsResponse VimPortType.QueryAvailableDisksForVmfs(QueryAvailableDisksForVmfsRequest request) => Channel.QueryAvailableDisksForVmfs(request);

        public HostScsiDisk[] QueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore)
        {
            var response = Channel.QueryAvailableDisksForVmfs(new QueryAvailableDisksForVmfsRequest { _this = _this, datastore = datastore });
            return response.returnval;
        }

        QueryVmfsDatastoreCreateOptionsResponse VimPortType.QueryVmfsDatastoreCreateOptions(QueryVmfsDatastoreCreateOptionsRequest request) => Channel.QueryVmfsDatastoreCreateOptions(request);

        public VmfsDatastoreOption[] QueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath, int vmfsMajorVersion)
        {
            var response = Channel.QueryVmfsDatastoreCreateOptions(new QueryVmfsDatastoreCreateOptionsRequest { _this = _this, devicePath = devicePath, vmfsMajorVersion = vmfsMajorVersion });
            return response.returnval;
        }

        public void RefreshDatastore(ManagedObjectReference _this) => Channel.RefreshDatastore(_this);

        public void RefreshStorageSystem(ManagedObjectReference _this) => Channel.RefreshStorageSystem(_this);

        public void RescanAllHba(ManagedObjectReference _this) => Channel.RescanAllHba(_this);

        public void RescanHba(ManagedObjectReference _this, string hbaDevice) => Channel.RescanHba(_this, hbaDevice);

        public void RescanVmfs(ManagedObjectReference _this) => Channel.RescanVmfs(_this);

        public void UpdateScsiLunDisplayName(ManagedObjectReference _this, string lunUuid, string displayName) => Channel.UpdateScsiLunDisplayName(_this, lunUuid, displayName);

        public void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy) => Channel.SetMultipathLunPolicy(_this, lunId, policy);

        public void UpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled) => Channel.UpdateSoftwareInternetScsiEnabled(_this, enabled);

        UpdateInternetScsiAdvancedOptionsResponse VimPortType.UpdateInternetScsiAdvancedOptions(UpdateInternetScsiAdvancedOptionsRequest request) => Channel.UpdateInternetScsiAdvancedOptions(request);

        public void UpdateInternetScsiAdvancedOptions(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaParamValue[] options)
        {
            Channel.UpdateInternetScsiAdvancedOptions(new UpdateInternetScsiAdvancedOptionsRequest { _this = _this, iScsiHbaDevice = iScsiHbaDevice, targetSet = targetSet, options = options });
        }

        AddInternetScsiSendTargetsResponse VimPortType.AddInternetScsiSendTargets(AddInternetScsiSendTargetsRequest request) => Channel.AddInternetScsiSendTargets(request);

        public void AddInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets)
        {
            Channel.AddInternetScsiSendTargets(new AddInternetScsiSendTargetsRequest { _this = _this, iScsiHbaDevice = iScsiHbaDevice, targets = targets });
        }

        public void AddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) => Channel.AddVirtualSwitch(_this, vswitchName, spec);

        public void UpdateVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) => Channel.UpdateVirtualSwitch(_this, vswitchName, spec);

        public void AddPortGroup(ManagedObjectReference _this, HostPortGroupSpec portgrp) => Channel.AddPortGroup(_this, portgrp);

        public string AddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) => Channel.AddVirtualNic(_this, portgroup, nic);

        QueryOptionsResponse VimPortType.QueryOptions(QueryOptionsRequest request) => Channel.QueryOptions(request);

        public OptionValue[] QueryOptions(ManagedObjectReference _this, string name)
        {
            var response = Channel.QueryOptions(new QueryOptionsRequest { _this = _this, name = name });
            return response.returnval;
        }

        UpdateOptionsResponse VimPortType.UpdateOptions(UpdateOptionsRequest request) => Channel.UpdateOptions(request);

        public void UpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue)
        {
            Channel.UpdateOptions(new UpdateOptionsRequest { _this = _this, changedValue = changedValue });
        }

        public void ConfigurePowerPolicy(ManagedObjectReference _this, int key) => Channel.ConfigurePowerPolicy(_this, key);

        public void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config) => Channel.UpdateDateTimeConfig(_this, config);

        public void UpdateServicePolicy(ManagedObjectReference _this, string id, string policy) => Channel.UpdateServicePolicy(_this, id, policy);

        public void RestartService(ManagedObjectReference _this, string id) => Channel.RestartService(_this, id);

        public void EnableRuleset(ManagedObjectReference _this, string id) => Channel.EnableRuleset(_this, id);

        public ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force) => Channel.RebootHost_Task(_this, force);

        public long RetrieveHardwareUptime(ManagedObjectReference _this) => Channel.RetrieveHardwareUptime(_this);

        public ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec) => Channel.EnterMaintenanceMode_Task(_this, timeout, evacuatePoweredOffVms, maintenanceSpec);

        public ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout) => Channel.ExitMaintenanceMode_Task(_this, timeout);

        public void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec) => Channel.ReconfigureAutostart(_this, spec);

        public long StartProgramInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec) => Channel.StartProgramInGuest(_this, vm, auth, spec);

        ListProcessesInGuestResponse VimPortType.ListProcessesInGuest(ListProcessesInGuestRequest request) => Channel.ListProcessesInGuest(request);

        public GuestProcessInfo[] ListProcessesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long[] pids)
        {
            var response = Channel.ListProcessesInGuest(new ListProcessesInGuestRequest { _this = _this, vm = vm, auth = auth, pids = pids });
            return response.returnval;
        }

        public string InitiateFileTransferToGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite) => Channel.InitiateFileTransferToGuest(_this, vm, auth, guestFilePath, fileAttributes, fileSize, overwrite);

        public FileTransferInformation InitiateFileTransferFromGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath) => Channel.InitiateFileTransferFromGuest(_this, vm, auth, guestFilePath);

        public void MountToolsInstaller(ManagedObjectReference _this) => Channel.MountToolsInstaller(_this);
    }
}
