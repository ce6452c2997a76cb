using System.Collections.Generic;
using EvveVex.Integrations.Common.Management.root.standardcimv2;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Virtualization management service.
  /// </summary>
	public interface IVirtualizationManagementService : IHostService
	{
    /// <summary>
    /// Virtualization Host is installed.
    /// </summary>
		bool IsInstalled { get; }
    /// <summary>
    /// Retrieves the virtual resource that corresponds to the specified resource setting data.
    /// </summary>
    /// <param name="instanceId"></param>
    /// <returns></returns>
		CIM_ResourceAllocationSettingData GetVirtualMachineResource(string instanceId);
    /// <summary>
    /// Retrieves the virtual resource that corresponds to the specified resource setting data.
    /// </summary>
    /// <param name="instanceId"></param>
    /// <returns></returns>
    T GetVirtualMachineResource<T>(string instanceId) where T : CIM_ResourceAllocationSettingData, new();
    /// <summary>
    /// Create a new virtual hard disk.
    /// </summary>
    /// <param name="path"></param>
    /// <param name="maxSizeBytes"></param>
    void CreateVirtualHardDisk(string path, ulong maxSizeBytes);
    /// <summary>
    /// Creates a new virtual switch on the virtualization host.
    /// </summary>
    /// <param name="displayName"></param>
    /// <param name="deviceId"></param>
    /// <param name="bandwidthReservationMode"></param>
    /// <param name="type"></param>
    Msvm_VirtualEthernetSwitch CreateVirtualSwitch(string displayName, VirtualSwitchType type, string deviceId, BandwidthReservationMode bandwidthReservationMode);
    /// <summary>
    /// Assigns a new Ethernet switch resource to the virtual switch.
    /// </summary>
    /// <param name="vSwitchName"></param>
    /// <param name="resources"></param>
    /// <returns>
    /// An array of resources that were added to the virtual switch.
    /// </returns>
    IEnumerable<T> AddVirtualSwitchResource<T>(string vSwitchName, T[] resources) where T : CIM_ResourceAllocationSettingData, new();
    /// <summary>
    /// Assigns a new Ethernet switch feature to a switch port.
    /// </summary>
    /// <param name="connectionId"></param>
    /// <param name="features"></param>
    /// <returns>
    /// An array of features that were added to the virtual switch.
    /// </returns>
    IEnumerable<T> AddVirtualSwitchPortFeature<T>(string connectionId, T[] features) where T : Msvm_EthernetSwitchPortFeatureSettingData, new();
    /// <summary>
    /// Create a new virtual machine on the virtualization host.
    /// </summary>
    /// <param name="displayName"></param>
    /// <param name="cpuCount"></param>
    /// <param name="ramSizeMb"></param>
    /// <param name="dataRoot"></param>
    /// <param name="secureBootEnabled"></param>
    Msvm_ComputerSystem CreateVirtualMachine(string displayName, int cpuCount, int ramSizeMb, string dataRoot, bool secureBootEnabled);
    /// <summary>
    /// Assigns one or more virtual resource to a virtual machine.
    /// </summary>
    /// <param name="virtualMachineName"></param>
    /// <param name="resources"></param>
    /// <returns>
    /// An array of resources that were added to the virtual machine.
    /// </returns>
    IEnumerable<T> AddVirtualMachineResource<T>(string virtualMachineName, T[] resources) where T : CIM_ResourceAllocationSettingData, new();
    /// <summary>
    /// Change existing virtual resource.
    /// </summary>
    /// <param name="virtualMachineName"></param>
    /// <param name="resources"></param>
    /// <returns></returns>
    IEnumerable<T> ModifyVirtualMachineResource<T>(string virtualMachineName, T[] resources) where T : CIM_ResourceAllocationSettingData, new();
    /// <summary>
    /// Remove existing virtual resource.
    /// </summary>
    /// <param name="resources"></param>
    void RemoveVirtualMachineResource(string[] resources);
    /// <summary>
    /// Request state change for an element.
    /// </summary>
    /// <remarks>Applicable element types: <see cref="Msvm_VirtualSystemSettingData"/>, <see cref="Msvm_VirtualEthernetSwitch"/>, <see cref="Msvm_VirtualEthernetSwitchPort"/></remarks>
    /// <param name="element"></param>
    /// <param name="state"></param>
    void RequestElementStateChange(CIM_EnabledLogicalElement element, ElementRequestedState state);
    /// <summary>
    /// Disks that the virtualization host can use.
    /// </summary>
    IEnumerable<Msvm_DiskDrive> GetAvailableStorage();
    /// <summary>
    /// Can leave out disks that are partitioned or clustered.
    /// </summary>
    IEnumerable<Msvm_DiskDrive> GetAvailableStorage(bool excludePartitioned, bool excludeClustered);
    /// <summary>
    /// Returns the storage-layer disk objects, not virtualization drive objects.
    /// </summary>
    IEnumerable<MSFT_Disk> GetAllAvailableStorage();
    /// <summary>
    /// Retrieves the default resource from the virtualization host object pool.
    /// </summary>
    /// <param name="subType"></param>
    /// <returns></returns>
    T GetDefaultObjectFromPool<T>(string subType) where T : CIM_ResourceAllocationSettingData, new();
    /// <summary>
    /// Retrieves the default feature from the virtualization host object pool.
    /// </summary>
    /// <param name="featureId"></param>
    /// <returns></returns>
    T GetDefaultFeatureSetting<T>(string featureId) where T : Msvm_FeatureSettingData, new();
    /// <summary>
    /// Finds the host network adapter behind a switch port.
    /// </summary>
    MSFT_NetAdapter GetHostAdapter(Msvm_EthernetSwitchPort port);
	}
}
