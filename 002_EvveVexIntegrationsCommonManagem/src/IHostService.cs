using System;
using System.Collections.Generic;
using System.ServiceProcess;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage;
using System.Management;

namespace EvveVex.Integrations.Common.Management
{
  public interface IHostService : IManagementService, IIscsiInitiatorService, IHbaService, IProductService, IHostIOService
  {
    /// <summary>
    /// Fully Qualified Domain Name of the remote computer.
    /// </summary>
    string FullyQualifiedName { get; }
    /// <summary>
    /// Operating system's version number.
    /// </summary>
    Version Version { get; }
    /// <summary>
    /// Operating system Service Pack (SP) version number.
    /// </summary>
    Version ServicePackVersion { get; }
    /// <summary>
    /// Team Software Process (TSP) OS Stock Keeping Unit (SKU).
    /// </summary>
    long OperatingSystemSku { get; }
    /// <summary>
    /// Operating system is a Server install.
    /// </summary>
    bool IsServer { get; }
    /// <summary>
    /// Local system DateTime.
    /// </summary>
    string LocalDateTime { get; }
    /// <summary>
    /// Operating system is 64-bit.
    /// </summary>
    bool Is64Bit { get; }
    /// <summary>
    /// Computer is a virtual machine.
    /// </summary>
    bool IsVirtualMachine { get; }
    /// <summary>
    /// System root is installed on.
    /// </summary>
    string SystemDrive { get; }
    /// <summary>
    /// Absolute path to the Windows directory (e.g. C:\Windows).
    /// </summary>
    string WindowsDirectory { get; }
    /// <summary>
    /// Secure boot is enabled for the virtual machine.
    /// </summary>
    bool SecureBootEnabled { get; }
    /// <summary>
    /// Retrieve the user accounts.
    /// </summary>
    IEnumerable<Win32_UserAccount> GetUserAccounts();
    /// <summary>
    /// Retrieve list of Local administrators.
    /// </summary>
    /// <returns></returns>
    IEnumerable<Win32_UserAccount> GetLocalAdministrators();
    /// <summary>
    /// Retrieve the local ComputerSystem instance.
    /// </summary>
    /// <returns></returns>
    Win32_ComputerSystem GetComputerSystem();
    /// <summary>
    /// Retrieve the local OperatingSystem instance.
    /// </summary>
    /// <returns></returns>
    Win32_OperatingSystem GetOperatingSystem();

    /// <summary>
    /// Get installed windows services.
    /// </summary>
    /// <returns></returns>
    IEnumerable<Win32_Service> GetWinServices();
    /// <summary>
    /// Get installed windows services.
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    IEnumerable<Win32_Service> GetWinServices(string condition);
    /// <summary>
    /// Get a windows service.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    Win32_Service GetWinService(string name);
    /// <summary>
    /// Starts the windows service.
    /// </summary>
    /// <param name="name"></param>
    void StartWinService(string name);
    /// <summary>
    /// Start the windows service.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    bool StartWinService(string name, TimeSpan timeout);
    /// <summary>
    /// Stop the windows service.
    /// </summary>
    /// <param name="name"></param>
    void StopWinService(string name);
    /// <summary>
    /// Stop the windows service.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    bool StopWinService(string name, TimeSpan timeout);
    /// <summary>
    /// Waits until service changes state.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="state"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    bool WaitForWinServiceState(string name, ServiceControllerStatus state, TimeSpan timeout);
    /// <summary>
    /// Get windows services dependencies.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    IEnumerable<Win32_Service> GetWinServiceDependencies(string name);
    /// <summary>
    /// Change windows service start-mode. E.g start service automatically when operating system boots.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="startMode"></param>
    void ChangeWinServiceStartMode(string name, ServiceStartMode startMode);
    /// <summary>
    /// Modifies a specified service's properties.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="displayName"></param>
    /// <param name="pathName"></param>
    /// <param name="serviceType"></param>
    /// <param name="errorControl"></param>
    /// <param name="startMode"></param>
    /// <param name="desktopInteract"></param>
    /// <param name="startName"></param>
    /// <param name="startPassword"></param>
    /// <param name="loadOrderGroup"></param>
    /// <param name="loadOrderGroupDependencies"></param>
    /// <param name="serviceDependencies"></param>
    void ChangeWinService(string name, string displayName = null, string pathName = null, byte? serviceType = null, byte? errorControl = null,
      ServiceStartMode? startMode = null, bool? desktopInteract = null, string startName = null, string startPassword = null, string loadOrderGroup = null,
      string[] loadOrderGroupDependencies = null, string[] serviceDependencies = null);
    /// <summary>
    /// Rename a network adapter.
    /// </summary>
    /// <param name="deviceId"></param>
    /// <param name="adapterName"></param>
    void RenameNetworkAdapter(string deviceId, string adapterName);
    /// <summary>
    /// Rename a host in Active Directory Domain Services environment.
    /// </summary>
    /// <param name="hostName"></param>
    void RenameHost(string hostName);
    /// <summary>
    /// Read a network interface connection name.
    /// </summary>
    /// <param name="deviceId"></param>
    string GetNetworkAdapterName(string deviceId);
    /// <summary>
    /// Configure individual network adapter bindings.
    /// </summary>
    /// <param name="deviceId"></param>
    /// <param name="binding"></param>
    /// <param name="enable"></param>
    void SetNetworkAdapterBinding(string deviceId, string binding, bool enable);
    /// <summary>
    /// Configure individual network adapter bindings.
    /// </summary>
    /// <param name="deviceId"></param>
    /// <param name="bindings"></param>
    /// <param name="enable"></param>
    void SetNetworkAdapterBindings(string deviceId, string[] bindings, bool enable);
    /// <summary>
    /// Retrieve a file system security permissions.
    /// </summary>
    /// <param name="logicalFilePath"></param>
    /// <returns></returns>
    Win32_SecurityDescriptor GetSecurityDescriptor(string logicalFilePath);
    /// <summary>
    /// Set a file system security permissions
    /// </summary>
    /// <param name="logicalFilePath"></param>
    /// <param name="descriptor"></param>
    void SetSecurityDescriptor(string logicalFilePath, Win32_SecurityDescriptor descriptor);
    /// <summary>
    /// Retrieve Server Role/Feature components.
    /// </summary>
    /// <returns></returns>
    MSFT_ServerManagerServerComponent[] GetServerComponents();
    /// <summary>
    /// Retrieve Server Role/Feature components.
    /// </summary>
    /// <param name="restartRequired"></param>
    /// <returns></returns>
    MSFT_ServerManagerServerComponent[] GetServerComponents(out bool restartRequired);
    /// <summary>
    /// Find all Server Role/Feature components.
    /// </summary>
    /// <param name="component"></param>
    /// <param name="includeTools"></param>
    /// <returns></returns>
    MSFT_ServerManagerServerComponent[] FindServerComponents(ServerComponent component, bool includeTools = false);
    /// <summary>
    /// Add a Server Role/Feature component.
    /// </summary>
    /// <param name="component"></param>
    /// <param name="includeTools"></param>
    /// <param name="restartRequired"></param>
    /// <returns></returns>
    MSFT_ServerManagerServerComponent[] AddServerComponent(ServerComponent component, bool includeTools, out bool restartRequired);
    /// <summary>
    /// Determines if specific operating system power-plan is active.
    /// </summary>
    /// <param name="planId"></param>
    /// <returns></returns>
    bool IsPowerPlanActive(string planId);
    /// <summary>
    /// Determine Hyper-V compatibility.
    /// </summary>
    /// <returns></returns>
    IDictionary<string, object> GetVirtualMachineParameters();
    /// <summary>
    /// Retrieve NetIp configurations for active policy store.
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    IEnumerable<NetIpConfiguration> GetNetIpConfigurations(NetPolicyStore store = NetPolicyStore.Active);
    /// <summary>
    /// Find specified network adapter IP configuration.
    /// </summary>
    /// <param name="adapterName"></param>
    /// <param name="store"></param>
    /// <returns></returns>
    NetIpConfiguration GetNetIpConfiguration(string adapterName, NetPolicyStore store = NetPolicyStore.Active);
    /// <summary>
    /// Find specified network adapter IP configuration.
    /// </summary>
    /// <param name="interfaceIndex"></param>
    /// <param name="store"></param>
    /// <returns></returns>
    NetIpConfiguration GetNetIpConfiguration(uint interfaceIndex, NetPolicyStore store = NetPolicyStore.Active);
    /// <summary>
    /// Retrieve list of physical disks.
    /// </summary>
    /// <returns></returns>
    IEnumerable<MSFT_Disk> GetDisks();
    /// <summary>
    /// Retrieve a physical disk instance.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <returns></returns>
    MSFT_Disk GetDisk(uint diskIndex);
    /// <summary>
    /// Retrieve list of partitions within a physical disk.
    /// </summary>
    /// <returns></returns>
    IEnumerable<MSFT_Partition> GetPartitions();
    /// <summary>
    /// Retrieve list of partitions within a physical disk.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <returns></returns>
    IEnumerable<MSFT_Partition> GetPartitions(uint diskIndex);
    /// <summary>
    /// Retrieve list of volumes.
    /// </summary>
    /// <returns></returns>
    IEnumerable<MSFT_Volume> GetVolumes();
    /// <summary>
    /// Retrieve a volume instance.
    /// </summary>
    /// <param name="volumePath"></param>
    /// <returns></returns>
    MSFT_Volume GetVolume(string volumePath);
    /// <summary>
    /// Refreshes all the physical disks.
    /// </summary>
    void RefreshDisks();
    /// <summary>
    /// Eliminates the cached representations for all physical disks and multipath instances.
    /// </summary>
    void RescanDisks();
    /// <summary>
    /// Refreshes the physical disk.
    /// </summary>
    /// <param name="diskIndex"></param>
    void RefreshDisk(uint diskIndex);
    /// <summary>
    /// Takes a disk offline.
    /// </summary>
    /// <param name="diskIndex"></param>
    void TakeDiskOffline(uint diskIndex);
    /// <summary>
    /// Brings a disk online.
    /// </summary>
    /// <param name="diskIndex"></param>
    void BringDiskOnline(uint diskIndex);
    /// <summary>
    /// Cleans the disk.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <param name="removeData"></param>
    /// <param name="removeOem"></param>
    /// <param name="zeroOutEntireDisk"></param>
    void ClearDisk(uint diskIndex, bool? removeData = null, bool? removeOem = null, bool? zeroOutEntireDisk = null);
    /// <summary>
    /// Initializes a disk with MBR.
    /// </summary>
    /// <param name="diskIndex"></param>
    void InitializeDisk(uint diskIndex);
    /// <summary>
    /// Initialized disk with specified partition table style.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <param name="style"></param>
    void InitializeDisk(uint diskIndex, DiskPartitionStyle style);
    /// <summary>
    /// Creates a new partition into a physical disk.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <param name="size"></param>
    /// <param name="useMaximumSize"></param>
    /// <param name="offset"></param>
    /// <param name="alignment"></param>
    /// <param name="driveLetter"></param>
    /// <param name="assignDriveLetter"></param>
    /// <param name="mbrType"></param>
    /// <param name="gptType"></param>
    /// <param name="isHidden"></param>
    /// <param name="isActive"></param>
    MSFT_Partition CreatePartition(uint diskIndex, ulong? size = null, bool? useMaximumSize = null, ulong? offset = null, uint? alignment = null, char? driveLetter = null,
      bool? assignDriveLetter = null, ushort? mbrType = null, string gptType = null, bool? isHidden = null, bool? isActive = null);
    /// <summary>
    /// Formats the specified object with a filesystem.
    /// </summary>
    /// <param name="volumePath"></param>
    /// <param name="fileSystem"></param>
    /// <param name="fileSystemLabel"></param>
    /// <param name="allocationUnitSize"></param>
    /// <param name="full"></param>
    /// <param name="force"></param>
    /// <param name="compress"></param>
    /// <param name="shortFileNameSupport"></param>
    /// <param name="setIntegrityStreams"></param>
    /// <param name="useLargeFrs"></param>
    /// <param name="disableHeatGathering"></param>
    /// <returns></returns>
    MSFT_Volume FormatVolume(string volumePath, FileSystem? fileSystem = null, string fileSystemLabel = null, uint? allocationUnitSize = null, bool? full = null, bool? force = null,
      bool? compress = null, bool? shortFileNameSupport = null, bool? setIntegrityStreams = null, bool? useLargeFrs = null, bool? disableHeatGathering = null);
    /// <summary>
    /// Configures the partition style of a target disk
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <param name="partitionStyle"></param>
    void SetDiskPartitionStyle(uint diskIndex, DiskPartitionStyle partitionStyle);
    /// <summary>
    /// Configures the read-only flag of cluster disk.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <param name="isReadOnly"></param>
    void SetDiskReadOnlyAttribute(uint diskIndex, bool isReadOnly);
    /// <summary>
    /// Determines if disk is partitioned.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <returns></returns>
    bool IsDiskPartitioned(uint diskIndex);
    /// <summary>
    /// Determines if disk is part of a cluster.
    /// </summary>
    /// <param name="diskIndex"></param>
    /// <returns></returns>
    bool IsDiskClustered(uint diskIndex);
    /// <summary>
    /// Run application.
    /// </summary>
    /// <param name="appPath"></param>
    /// <param name="arguments"></param>
    /// <returns>
    /// The exit code of the application process.
    /// </returns>
    int RunAgentProcess(string appPath, string arguments);
    /// <summary>
    /// Runs a process from detailed start settings and returns its exit code.
    /// </summary>
    int RunAgentProcess(AgentProcessStartInfo startInfo);
    /// <summary>
    /// Creates a new process.
    /// </summary>
    /// <param name="commandLine"></param>
    /// <param name="currentDirectory"></param>
    uint CreateProcess(string commandLine, string currentDirectory = null);
  }
}
