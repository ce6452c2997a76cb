#region Using Statements

using EvveVex.Integrations.Common.Diagnostics;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage;
using EvveVex.Integrations.Common.Management.root.standardcimv2;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;

#endregion

namespace EvveVex.Integrations.Common.Management;

/// <summary>
/// Represents a management service providing access to the Microsoft Hyper-V service.
/// </summary>
/// <threadsafety
///     static="true"
///     instance="true"
/// />
/// <timecomplexity>O(n)</timecomplexity>
/// <spacecomplexity>O(n)</spacecomplexity>
/// <completionstatus>Complete</completionstatus>
public class VirtualizationManagementService : HostService, IVirtualizationManagementService
{
    private const int ReconnectAttemptsCount = 3;

    /// <summary>
    /// Gets the prefix string, "Microsoft:", used on the names of configuration instances.
    /// </summary>
    public const string MsPrefix = "Microsoft:";

    /// <summary>
    /// Gets a constant representing the maximum number of network adapters that can be configured on a virtual client (8).
    /// </summary>
    public const int MaxEthernetPortsPerMachine = 8;

    /// <summary>
    /// Gets a constant representing the maximum number of SCSI controllers that can be configured on a virtual client (4).
    /// </summary>
    public const int MaxScsiControllersPerMachine = 4;

    /// <summary>
    /// Gets a constant representing the maximum number of hard disk devices that can be configured per SCSI controller (64).
    /// </summary>
    public const int MaxDiskDrivesPerScsiController = 64;

    /// <summary>
    /// Creates a new <see cref="VirtualizationManagementService"/> instance.
    /// </summary>
    public VirtualizationManagementService()
        : this(null)
    { }

    /// <summary>
    /// Creates a new <see cref="VirtualizationManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The address of the remote Hyper-V server, or <c>null</c> for <see cref="System.Net.IPAddress.Loopback"/>.
    /// </param>
    public VirtualizationManagementService(string server)
        : this(server, null, null)
    { }

    /// <summary>
    /// Creates a new <see cref="VirtualizationManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The address of the remote Hyper-V server, or <c>null</c> for <see cref="System.Net.IPAddress.Loopback"/>.
    /// </param>
    /// <param name="userName">
    ///   The user name of the account with which to authenticate against the computer system, or <c>null</c>.
    /// </param>
    /// <param name="password">
    ///   The password of the account with which to authenticate against the computer system, or <c>null</c>.
    /// </param>
    public VirtualizationManagementService(string server, string userName, SecureString password)
        : this(server, new ConnectionOptions()
        {
            Username = userName,
            SecurePassword = password
        })
    { }

    /// <summary>
    /// Creates a new <see cref="VirtualizationManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The address of the remote Hyper-V server, or <c>null</c> for <see cref="System.Net.IPAddress.Loopback"/>.
    /// </param>
    /// <param name="connectionOptions">
    ///   The options to configure the connection to the computer system.
    /// </param>
    /// <exception cref="ArgumentNullException"><paramref name="connectionOptions"/> is <c>null</c>.</exception>
    public VirtualizationManagementService(string server, ConnectionOptions connectionOptions)
        : base(server, connectionOptions)
    {
        // Forced after the base constructor so every connection encrypts packets, overriding any
        // level passed in connectionOptions.
        ConnectionOptions.Authentication = AuthenticationLevel.PacketPrivacy;
    }

    /// <summary>
    /// Gets a boolean flag indicating whether the service is installed and can be connected to.
    /// </summary>
    /// <value>
    /// True if the service is installed and accessible, otherwise false.
    /// </value>
    /// <remarks>
    /// This property will return false if the connection options for the service are not correct.
    /// </remarks>
    public virtual bool IsInstalled
    {
        get
        {
            // Only an invalid-namespace error means the provider is absent; every other
            // ManagementException, such as access denied, propagates to the caller.
            try
            {
                // This is the access that checks to see if the service is installed. We ignore any other errors.
                GetInstances<Msvm_VirtualSystemManagementService>().First();
                return true;
            }
            catch (ManagementException ex)
            {
                if (ex.ErrorCode == ManagementStatus.InvalidNamespace)
                {
                    // Do nothing - service is not installed
                }
                else
                {
                    throw;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Retrieves an allocated resource on a virtual machine, based on the machine type.
    /// </summary>
    /// <param name="instanceId">
    ///   The <see cref="CIM_ManagedElement.InstanceID"/> of the instance to retrieve.
    /// </param>
    /// <returns>
    ///   The requested resource.
    /// </returns>
    public virtual CIM_ResourceAllocationSettingData GetVirtualMachineResource(string instanceId)
    {
        return GetVirtualMachineResource<CIM_ResourceAllocationSettingData>(instanceId);
    }

    /// <summary>
    /// Retrieves an allocated resource on a virtual machine, based on the machine type.
    /// </summary>
    /// <typeparam name="T">
    ///   The datatype of the requested resource.
    /// </typeparam>
    /// <param name="instanceId">
    ///   The <see cref="CIM_ManagedElement.InstanceID"/> of the instance to retrieve.
    /// </param>
    /// <returns>
    ///   The requested resource.
    /// </returns>
    public virtual T GetVirtualMachineResource<T>(string instanceId) where T : CIM_ResourceAllocationSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(instanceId))
        {
            throw new ArgumentNullException(nameof(instanceId));
        }

        // The instance ID is escaped because it is embedded inside a quoted WQL condition; First
        // throws when nothing matches.
        return GetInstances<T>($@"InstanceId=""{EscapeParam(instanceId)}""").First();
    }

    /// <summary>
    /// Creates a new virtual hard disk on the underlying host.
    /// </summary>
    /// <param name="path">
    ///   The UNC path of the virtual hard disk in which to create.
    /// </param>
    /// <param name="maxSizeBytes">
    ///   The size of the virtual hard disk to create, in bytes.
    /// </param>
    /// <exception cref="ArgumentNullException"><paramref name="path"/> is <c>null</c>, empty or contains only whitespace.</exception>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="maxSizeBytes"/> is equal to or less than 1.</exception>
    public virtual void CreateVirtualHardDisk(string path, ulong maxSizeBytes)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentNullException(nameof(path));
        }
        // Zero and one are rejected; any size of 2 bytes or more is passed on for the host to
        // validate.
        if (maxSizeBytes <= 1)
        {
            throw new ArgumentOutOfRangeException(nameof(maxSizeBytes));
        }

        var service = GetInstances<Msvm_ImageManagementService>().First();

        var vhdSettingData = CreateInstance<Msvm_VirtualHardDiskSettingData>();
        vhdSettingData.DiskPath = path;
        // Disks are always created as dynamically expanding VHDX; the caller cannot choose type or
        // format.
        vhdSettingData.DiskType = VirtualHardDiskType.Dynamic;
        vhdSettingData.DiskFormat = VirtualHardDiskFormat.Vhdx;
        vhdSettingData.MaxInternalSize = maxSizeBytes;

        var inParams = new Dictionary<string, object>()
        {
            { "VirtualDiskSettingData", GetEntityText(vhdSettingData, TextFormat.CimDtd20) }
        };

        var outParams = InvokeMethod(service, "CreateVirtualHardDisk", inParams);
        // 0x1000 means the host started an asynchronous job; any other return value, including
        // error codes, is not inspected here, so only job failures surface as exceptions.
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            // Async method
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);
        }
    }

    /// <summary>
    /// Creates a new virtual Ethernet switch on the underlying host.
    /// </summary>
    /// <param name="displayName">
    ///   The display name of the virtual switch.
    /// </param>
    /// <param name="type">
    ///   The type of the virtual switch.
    /// </param>
    /// <param name="deviceId">
    ///   The physical adapter device identifier (GUID) to bind the switch to.
    /// </param>
    /// <param name="bandwidthReservationMode">
    ///   The bandwidth reservation mode for the switch to use.
    /// </param>
    /// <returns>
    ///   The new virtual switch.
    /// </returns>
    /// <remarks>
    ///   <note type="warning">
    ///   The creation of virtual switches is inconsistent across Windows OS versions. Some versions will create
    ///   the switch but not commit the changes to the live system, except to change ownership of the switch on
    ///   the EvveVex management console user interface.  Strange that.
    ///   This appears to be a feature of load balancing within the cluster.  The cluster wants the ownership on a
    ///   specific console and will route operations to that console, regardless of what server was invoked
    ///   on the EvveVex management console UI.
    ///   </note>
    /// </remarks>
    /// <exception cref="ArgumentNullException"><paramref name="displayName"/> is <c>null</c>, empty or contains only whitespace.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="deviceId"/> is <c>null</c>, empty or contains only whitespace.</exception>
    /// <exception cref="ArgumentNullException">
    ///   <paramref name="type"/> is <see cref="VirtualSwitchType.External"/> or <see cref="VirtualSwitchType.ExternalOnly"/>
    ///   and <paramref name="deviceId"/> is <c>null</c>.
    /// </exception>
    public virtual Msvm_VirtualEthernetSwitch CreateVirtualSwitch(string displayName, VirtualSwitchType type,
        string deviceId, BandwidthReservationMode bandwidthReservationMode)
    {
        if (string.IsNullOrWhiteSpace(displayName))
        {
            throw new ArgumentNullException(nameof(displayName));
        }

        var settings     = new List<CIM_ResourceAllocationSettingData>();
        var portMacAddr  = null as string;

        // Only External and ExternalOnly bind a physical adapter, so deviceId is required just for
        // these two types and ignored otherwise.
        if (type == VirtualSwitchType.External || type == VirtualSwitchType.ExternalOnly)
        {
            if (string.IsNullOrWhiteSpace(deviceId))
            {
                throw new ArgumentNullException(nameof(deviceId));
            }

            // ExternalOnly vSwitch does not have a host adapter
            var externalPort = GetInstances<Msvm_ExternalEthernetPort>($@"DeviceID=""{EscapeParam(deviceId)}""").First();

            var portSetting = GetDefaultObjectFromPool<Msvm_EthernetPortAllocationSettingData>($@"{MsPrefix}Hyper-V:Ethernet Connection");
            portSetting.ElementName = displayName + "_External";
            portSetting.HostResource = new[]
            {
                externalPort.Path
            };

            // Kept so the host-side port created below for an External switch uses the physical
            // adapter's permanent MAC address.
            portMacAddr = externalPort.PermanentAddress;
            settings.Add(portSetting);
        }

        var service = GetInstances<Msvm_VirtualEthernetSwitchManagementService>().First();

        // Internal and External get a host port connected to the host computer system;
        // ExternalOnly and any other type get none, so for a Private-like type settings may be
        // empty.
        if (type == VirtualSwitchType.Internal || type == VirtualSwitchType.External)
        {
            // Internal and External both have a host adapter
            // If there is no host adapter then the vSwitch will not work
            var computer = GetAssociators<Msvm_ComputerSystem>(service.Path).First();

            var hostSetting = GetDefaultObjectFromPool<Msvm_EthernetPortAllocationSettingData>($@"{MsPrefix}Hyper-V:Ethernet Connection");
            hostSetting.ElementName = displayName + "_Internal";
            hostSetting.HostResource = new[]
            {
                computer.Path
            };

            // For External, bind the created internal port to the external physical port address;
            // for Internal the address is null
            hostSetting.Address = portMacAddr;

            settings.Add(hostSetting);
        }

        // A fresh GUID per call, so concurrent or repeated creations of the same display name
        // carry distinct tokens.
        var vSwitchValidationToken = Guid.NewGuid().ToString();
        var vSwitchSettings = CreateInstance<Msvm_VirtualEthernetSwitchSettingData>();
        vSwitchSettings.ElementName = displayName;
        vSwitchSettings.BandwidthReservationMode = bandwidthReservationMode;

        // Use the Notes as a unique token to track down the vSwitch creation.
        // Newly created switch does not have a Description property, so the "Notes" property is used instead.
        vSwitchSettings.Notes = new[] { vSwitchValidationToken };

        // This method is creating duplicated virtual switches in a cluster (Windows Server 2022) - need to check that no switch of the
        // same name exists before and after using retries after Connection Failed errors to workaround the problem.
        Msvm_VirtualEthernetSwitch vSwitch = null;
        try
        {
            vSwitch = DefineSystem<Msvm_VirtualEthernetSwitch>(service, vSwitchSettings, settings.ToArray());
        }
        catch (COMException err)
        {
            // Only the two RPC connection errors trigger recovery: the switch may already have
            // been created on the host even though the call failed, so the code looks for it
            // instead of defining it again. Any other COM error is rethrown unchanged.
            if (err.ErrorCode == -2147023174 /* RPC_S_SERVER_UNAVAILABLE */ || err.ErrorCode == -2147023170 /* RPC_S_CONNECTION_REFUSED */)
            {
                Thread.Sleep(TimeSpan.FromSeconds(4));

                var recoveryCheckComplete = false;
                var recoveryCheckCount = 0;
                do
                {
                    try
                    {
                        // Check if a switch was successfully created
                        var newVswitchSetting = GetInstances<Msvm_VirtualEthernetSwitchSettingData>().FirstOrDefault(sd => sd.Notes is not null
                                                                                                                         && sd.Notes.Length > 0
                                                                                                                         && sd.Notes[0].Equals(vSwitchValidationToken, StringComparison.OrdinalIgnoreCase));
                        if (newVswitchSetting is not null)
                        {
                            vSwitch = GetAssociators<Msvm_VirtualEthernetSwitch>(newVswitchSetting.Path).First();
                        }
                        else
                        {
                            // Throwing here is not caught by the COMException handler below, so a
                            // missing switch ends recovery at once instead of retrying.
                            throw new IntegrationException($"Unable to create vSwitch '{displayName}' on DeviceID='{deviceId}'. vSwitch Validation Token is '{vSwitchValidationToken}'.");
                        }

                        recoveryCheckComplete = true;
                    }
                    catch (COMException compEx)
                    {
                        // Only RPC_S_SERVER_UNAVAILABLE is retried during recovery, at most
                        // ReconnectAttemptsCount (3) extra times at 2-second intervals, so the
                        // lookup runs at most 4 times after the initial 4-second wait.
                        if (compEx.ErrorCode == -2147023174 /* RPC_S_SERVER_UNAVAILABLE */ && recoveryCheckCount < ReconnectAttemptsCount)
                        {
                            Thread.Sleep(TimeSpan.FromSeconds(2));
                            recoveryCheckCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                } while (!recoveryCheckComplete);
            }
            else
            {
                throw;
            }
        }

        // Clear the Notes property which is no longer needed
        var vSwitchComplete = GetAssociators<Msvm_VirtualEthernetSwitchSettingData>(vSwitch.Path).First();

        // The token is replaced with a single empty string so later creations cannot match this
        // switch; the change is committed through ModifySystemSettings.
        vSwitchComplete.Notes = new[] { string.Empty };
        ModifyVirtualSwitchSettings(service, vSwitchComplete);

        return vSwitch;
    }

    protected virtual void ModifyVirtualSwitchSettings(Msvm_VirtualEthernetSwitchManagementService service, Msvm_VirtualEthernetSwitchSettingData settingData)
    {
        if (service == null)
        {
            throw new ArgumentNullException(nameof(service));
        }
        if (settingData == null)
        {
            throw new ArgumentNullException(nameof(settingData));
        }

        var inParams = new Dictionary<string, object>()
        {
            { "SystemSettings", GetEntityText(settingData, TextFormat.CimDtd20) }
        };

        var outParams = InvokeMethod(service, "ModifySystemSettings", inParams);

        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);
        }
    }

    public virtual IEnumerable<T> AddVirtualSwitchResource<T>(string vSwitchName, T[] resources)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(vSwitchName))
        {
            throw new ArgumentNullException(nameof(vSwitchName));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var service = GetInstances<Msvm_VirtualEthernetSwitchManagementService>().First();
        var vswitch = GetInstances<Msvm_VirtualEthernetSwitch>($@"Name=""{EscapeParam(vSwitchName)}""").First();
        var setting = GetAssociators<Msvm_VirtualEthernetSwitchSettingData>(vswitch.Path).First();

        return AddResource(service, setting, resources);
    }

    public virtual IEnumerable<T> AddVirtualSwitchPortFeature<T>(string connectionId, T[] features)
        where T : Msvm_EthernetSwitchPortFeatureSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(connectionId))
        {
            throw new ArgumentNullException(nameof(connectionId));
        }
        if (features == null)
        {
            throw new ArgumentNullException(nameof(features));
        }

        var port = GetInstances<Msvm_EthernetPortAllocationSettingData>($@"InstanceId=""{EscapeParam(connectionId)}""").First();

        // NOTE: Get Msvm_VirtualEthernetSwitchManagementService or Msvm_VirtualSystemManagementService depending on where the port is connected to.
        CIM_VirtualSystemManagementService service = null;
        // The first HostResource entry decides the port's owner; a port with no HostResource, or
        // one attached to any other class, falls through to NotSupportedException.
        if (port.HostResource is {Length: > 0})
        {
            var path = new ManagementPath(port.HostResource[0]);

            // A port attached to a switch belongs to a virtual machine, so the machine management
            // service is used; a port attached to the host computer system is a switch host port,
            // so the switch management service is used.
            if (path.ClassName.Equals(GetClass<Msvm_VirtualEthernetSwitch>(), StringComparison.OrdinalIgnoreCase))
            {
                service = GetInstances<Msvm_VirtualSystemManagementService>().First();
            }
            else if (path.ClassName.Equals(GetClass<Msvm_ComputerSystem>(), StringComparison.OrdinalIgnoreCase))
            {
                service = GetInstances<Msvm_VirtualEthernetSwitchManagementService>().First();
            }
        }

        if (service == null)
        {
            throw new NotSupportedException("NOT_SUPPORTED_PORT_CONNECTION_TYPE");
        }

        return AddFeature(service, port, features);
    }

    /// <summary>
    /// Creates a new virtual machine on the underlying host.
    /// </summary>
    /// <param name="displayName">
    ///   The display name of the computer system.
    /// </param>
    /// <param name="cpuCount">
    ///   The number of CPU cores to allocate to the virtual computer.
    /// </param>
    /// <param name="ramSizeMb">
    ///   The amount of RAM to allocate to the virtual computer.
    /// </param>
    /// <param name="dataRoot">
    ///   The directory in which the virtual computer resources will be placed.
    /// </param>
    /// <param name="secureBootEnabled">
    ///   Flag indicating whether to enable the secure boot setting for the computer firmware.
    /// </param>
    /// <returns>
    ///   The new virtual machine.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="displayName"/> is <c>null</c>, empty or contains only whitespace.</exception>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="cpuCount"/> is less than 1.</exception>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="ramSizeMb"/> is less than or equal to 1.</exception>
    public virtual Msvm_ComputerSystem CreateVirtualMachine(string displayName, int cpuCount, int ramSizeMb, string dataRoot,
        bool secureBootEnabled)
    {
        if (string.IsNullOrWhiteSpace(displayName))
        {
            throw new ArgumentNullException(nameof(displayName));
        }
        if (cpuCount < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(cpuCount));
        }
        if (ramSizeMb <= 1)
        {
            throw new ArgumentOutOfRangeException(nameof(ramSizeMb));
        }

        var service = GetInstances<Msvm_VirtualSystemManagementService>().First();

        var setting = CreateInstance<Msvm_VirtualSystemSettingData>();
        setting.ElementName = displayName;
        setting.ConfigurationDataRoot = dataRoot;
        setting.SnapshotDataRoot = dataRoot;
        setting.SwapFileDataRoot = dataRoot;
        // SubType:2 is the generation subtype string used by the provider; the secure boot flag
        // below applies to the firmware of this subtype.
        setting.VirtualSystemSubType = $@"{MsPrefix}Hyper-V:SubType:2";
        setting.SecureBootEnabled = secureBootEnabled;
        setting.AutomaticStartupAction = AutomaticStartupAction.AlwaysStart;
        // With AlwaysStart, the machine is started with the host after a 30-second delay.
        setting.AutomaticStartupActionDelay = TimeSpan.FromSeconds(30);
        setting.AutomaticShutdownAction = AutomaticShutdownAction.Shutdown;
        setting.UserSnapshotType = UserSnapshotType.Disable;

        var cpuSetting = GetDefaultObjectFromPool<Msvm_ProcessorSettingData>($@"{MsPrefix}Hyper-V:Processor");
        cpuSetting.VirtualQuantity = (ulong)cpuCount;
        // Reservation is expressed in thousandths of a percent, so 10000 reserves 10% of the
        // allocated processor capacity.
        cpuSetting.Reservation = 10000; // Allocate 10% guaranteed CPU power for this virtual machine

        var ramSetting = GetDefaultObjectFromPool<Msvm_MemorySettingData>($@"{MsPrefix}Hyper-V:Memory");
        // VirtualQuantity for memory is in megabytes, so ramSizeMb is passed unchanged; for
        // example 4096 gives 4 GB.
        ramSetting.VirtualQuantity = (ulong)ramSizeMb;
        ramSetting.Weight = 10000; // Allocation priority

        return DefineSystem<Msvm_ComputerSystem>(service, setting, new CIM_ResourceAllocationSettingData[]
        {
            cpuSetting,
            ramSetting,
        });
    }

    /// <summary>
    /// Adds resources, such as network or hard disk, to a virtual machine.
    /// </summary>
    /// <typeparam name="T">
    ///   The type of resource to add.
    /// </typeparam>
    /// <param name="virtualMachineName">
    ///   The display name of the virtual machine on which to add resources.
    /// </param>
    /// <param name="resources">
    ///   An array of resource definitions to add.
    /// </param>
    /// <returns>
    ///   A collection of the newly allocated instances.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="virtualMachineName"/> is <c>null</c>, empty or contains only whitespace.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="resources"/> is <c>null</c>.</exception>
    public virtual IEnumerable<T> AddVirtualMachineResource<T>(string virtualMachineName, T[] resources)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(virtualMachineName))
        {
            throw new ArgumentNullException(nameof(virtualMachineName));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var service   = GetInstances<Msvm_VirtualSystemManagementService>().First();
        var vm        = GetInstances<Msvm_ComputerSystem>($@"Name=""{EscapeParam(virtualMachineName)}""").First();
        var vmSetting = GetAssociators<Msvm_VirtualSystemSettingData>(vm.Path).First();

        return AddResource(service, vmSetting, resources);
    }

    public virtual IEnumerable<T> ModifyVirtualMachineResource<T>(string virtualMachineName, T[] resources)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(virtualMachineName))
        {
            throw new ArgumentNullException(nameof(virtualMachineName));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var service   = GetInstances<Msvm_VirtualSystemManagementService>().First();
        // The machine lookup only validates that the named machine exists; First throws when it
        // does not. The resources themselves carry their own instance paths to modify.
        var vm        = GetInstances<Msvm_ComputerSystem>($@"Name=""{EscapeParam(virtualMachineName)}""").First();

        return ModifyResource(service, resources);
    }

    /// <summary>
    /// Each entry is a WMI object path of a resource setting to remove, passed as-is without
    /// escaping.
    /// </summary>
    public virtual void RemoveVirtualMachineResource(string[] resources)
    {
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var service = GetInstances<Msvm_VirtualSystemManagementService>().First();

        var inParams = new Dictionary<string, object>()
        {
            { "ResourceSettings", resources }
        };

        var outParams = InvokeMethod(service, "RemoveResourceSettings", inParams);
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            // Async method
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);
        }
    }

    /// <summary>
    /// Changes the current state of an element managed within Hyper-V.
    /// </summary>
    /// <param name="element">
    ///   The element to change the state of.
    /// </param>
    /// <param name="state">
    ///   The requested state.
    /// </param>
    /// <exception cref="ArgumentNullException"><paramref name="element"/> is <c>null</c>.</exception>
    public virtual void RequestElementStateChange(CIM_EnabledLogicalElement element, ElementRequestedState state)
    {
        if (element == null)
        {
            throw new ArgumentNullException(nameof(element));
        }

        var inParams = new Dictionary<string, object>()
        {
            // Shut down the VM by setting the state -- which is more like a power off command. 
            // Methods on guest operating systems to shut down are not guaranteed to succeed or work.
            { "RequestedState", (ushort)state }
        };
        var outParams = InvokeMethod(element, "RequestStateChange", inParams);
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            // Async method
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);
        }
    }

    /// <summary>
    /// Retrieves the default value for a resource setting type.
    /// </summary>
    /// <typeparam name="T">
    ///   The allocation types.
    /// </typeparam>
    /// <param name="subType">
    ///   The computer system sub-type for which to retrieve the default object.
    /// </param>
    /// <returns>
    ///   The instance of the default resource.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="subType"/> is <c>null</c>, empty or contains only whitespace.</exception>
    public virtual T GetDefaultObjectFromPool<T>(string subType)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(subType))
        {
            throw new ArgumentNullException(nameof(subType));
        }

        // The primordial pool for a subtype holds the defaults; the boolean is formatted into the
        // query as True.
        var query = $@"ResourceSubType=""{EscapeParam(subType)}"" AND Primordial={true}";

        var resourcePool   = GetInstances<CIM_ResourcePool>(query).First();
        // The pool's InstanceId is inserted unescaped, relying on pool IDs not containing quotes.
        var capabilities   = GetInstances<Msvm_AllocationCapabilities>($@"InstanceID=""{resourcePool.InstanceId}""").First();
        var defaultSetType = GetClass<Msvm_SettingsDefineCapabilities>();
        var defaultSetting = GetReferences<Msvm_SettingsDefineCapabilities>(capabilities.Path, defaultSetType)
            .First(x => x.ValueRole == Msvm_SettingsDefineCapabilities.ValueRoleEnumeration.Default);

        return GetInstance<T>(defaultSetting.PartComponent);
    }

    /// <summary>
    /// Retrieves a default feature setting.
    /// </summary>
    /// <typeparam name="T">
    ///   The feature type.
    /// </typeparam>
    /// <param name="featureId">
    ///   The ID of the feature for which to retrieve the default setting for.
    /// </param>
    /// <returns>
    ///   The instance of the default feature.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="featureId"/> is <c>null</c>, empty or contains only whitespace.</exception>
    public virtual T GetDefaultFeatureSetting<T>(string featureId)
        where T : Msvm_FeatureSettingData, new()
    {
        if (string.IsNullOrWhiteSpace(featureId))
        {
            throw new ArgumentNullException(nameof(featureId));
        }

        var features           = GetInstances<Msvm_EthernetSwitchFeatureCapabilities>($@"FeatureId=""{EscapeParam(featureId)}""");
        var featureCapabilities= features.First();

        var defaultSetting     = GetReferences<Msvm_FeatureSettingsDefineCapabilities>(featureCapabilities.Path, GetClass<Msvm_FeatureSettingsDefineCapabilities>())
            .First(x => x.ValueRole == Msvm_FeatureSettingsDefineCapabilities.ValueRoleEnumeration.Default);

        return GetInstance<T>(defaultSetting.PartComponent);
    }

    public virtual MSFT_NetAdapter GetHostAdapter(Msvm_EthernetSwitchPort port)
    {
        if (port == null)
        {
            throw new ArgumentNullException(nameof(port));
        }

        // Walks from switch port to LAN endpoint, to the connected endpoint, and then to the
        // internal Ethernet port whose device ID matches the host network adapter.
        var endpoint = GetAssociators<CIM_ManagedElement>(port.Path, "Msvm_EthernetDeviceSAPImplementation", "Msvm_LANEndpoint", "Dependent").First();
        var connect  = GetAssociators<CIM_ManagedElement>(endpoint.Path, "Msvm_ActiveConnection", "Msvm_LANEndpoint", "Dependent").First();
            
        var mac      = GetAssociators<Msvm_InternalEthernetPort>(connect.Path, "Msvm_EthernetDeviceSAPImplementation", "Msvm_InternalEthernetPort", "Antecedent").First();
        // The internal port's DeviceId carries the "Microsoft:" prefix while the network adapter's
        // DeviceId does not, so the prefix is stripped before matching.
        var deviceId = mac.DeviceId.Replace(MsPrefix, string.Empty);

        return GetInstances<MSFT_NetAdapter>($@"DeviceId=""{EscapeParam(deviceId)}""").First();
    }
        
    public virtual IEnumerable<Msvm_DiskDrive> GetAvailableStorage()
    {
        return GetAvailableStorage(true, true);
    }

    /// <summary>
    /// Retrieves all unassigned storage.
    /// </summary>
    /// <returns>
    /// A collection of unassigned storage.
    /// </returns>
    public virtual IEnumerable<Msvm_DiskDrive> GetAvailableStorage(bool excludePartitioned, bool excludeClustered)
    {
        var resPool    = GetInstances<CIM_ResourcePool>($@"ResourceSubType=""{MsPrefix}Hyper-V:Physical Disk Drive"" AND Primordial={true}").First();
        var disks      = GetAssociators<Msvm_DiskDrive>(resPool.Path);
        // A disk counts as assigned when any allocation from the pool names it as its first host
        // resource; comparison of paths ignores case.
        var assigned   = GetAssociators<Msvm_ResourceAllocationSettingData>(resPool.Path).Where(s => s.HostResource != null && s.HostResource.Length > 0)
            .Select(s => s.HostResource[0]);

        // The partition and cluster checks run per disk only for unassigned disks, because &&
        // short-circuits.
        return disks.Where(d => !assigned.Contains(d.Path, StringComparer.OrdinalIgnoreCase)
                             && (!excludePartitioned || !IsDiskPartitioned(d.DriveNumber))
                             && (!excludeClustered   || !IsDiskClustered(d.DriveNumber)));
    }
    /// <summary>
    /// Retrieves all unassigned storage
    /// </summary>
    public IEnumerable<MSFT_Disk> GetAllAvailableStorage()
    {
        var mSftDisks = GetDisks().ToArray();
        var msvmDisks = GetAvailableStorage().ToArray();
        // Keeps storage-layer disks whose index matches an unassigned, unpartitioned, unclustered
        // Hyper-V disk, then adds every online, unpartitioned, unclustered disk; Distinct removes
        // disks present in both sets.
        var usableMSFT = mSftDisks.Where(msft => msvmDisks.Any(msvm => msft.DiskIndex == msvm.DriveNumber));
        var Unusable = mSftDisks.Where(d => d.IsOnline && !IsDiskPartitioned(d) && !d.IsClustered);
        var all = usableMSFT.Concat(Unusable);
        return all.Distinct();
    }
    protected virtual T DefineSystem<T>(CIM_VirtualSystemManagementService service, CIM_VirtualSystemSettingData setting,
        CIM_ResourceAllocationSettingData[] resources) where T : CIM_ComputerSystem, new()
    {
        if (service == null)
        {
            throw new ArgumentNullException(nameof(service));
        }
        if (setting == null)
        {
            throw new ArgumentNullException(nameof(setting));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var inParams = new Dictionary<string, object>()
        {
            { "SystemSettings", GetEntityText(setting, TextFormat.CimDtd20) },
            { "ResourceSettings", resources.Select(r => GetEntityText(r, TextFormat.CimDtd20)).ToArray() }
        };

        var outParams = InvokeMethod(service, "DefineSystem", inParams);
        // An asynchronous definition returns the new system through the job's affected elements; a
        // synchronous one returns its path in ResultingSystem.
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);

            return GetJobResult<T>(jobPath).First();
        }

        return GetInstance<T>((string)outParams["ResultingSystem"]);
    }

    protected virtual IEnumerable<T> AddResource<T>(CIM_VirtualSystemManagementService service,
        CIM_VirtualSystemSettingData setting, T[] resources)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (service == null)
        {
            throw new ArgumentNullException(nameof(service));
        }
        if (setting == null)
        {
            throw new ArgumentNullException(nameof(setting));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var inParams = new Dictionary<string, object>()
        {
            { "AffectedConfiguration", setting.Path },
            { "ResourceSettings", resources.Select(r => GetEntityText(r, TextFormat.CimDtd20)).ToArray() }
        };

        var outParams = InvokeMethod(service, "AddResourceSettings", inParams);
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            // Async method
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);

            return GetJobResult<T>(jobPath);
        }

        // Resources are instantiated lazily from the returned paths when the caller enumerates the
        // result.
        return ((string[])outParams["ResultingResourceSettings"]).Select(GetInstance<T>);
    }

    protected virtual IEnumerable<T> ModifyResource<T>(CIM_VirtualSystemManagementService service, T[] resources)
        where T : CIM_ResourceAllocationSettingData, new()
    {
        if (service == null)
        {
            throw new ArgumentNullException(nameof(service));
        }
        if (resources == null)
        {
            throw new ArgumentNullException(nameof(resources));
        }

        var inParams = new Dictionary<string, object>()
        {
            { "ResourceSettings", resources.Select(r => GetEntityText(r, TextFormat.CimDtd20)).ToArray() }
        };

        var outParams = InvokeMethod(service, "ModifyResourceSettings", inParams);
        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            // Async method
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);

            return GetJobResult<T>(jobPath);
        }

        return ((string[])outParams["ResultingResourceSettings"]).Select(GetInstance<T>);
    }

    protected virtual IEnumerable<T> AddFeature<T>(CIM_VirtualSystemManagementService service, CIM_SettingData setting, T[] features)
        where T : Msvm_FeatureSettingData, new()
    {
        if (service == null)
        {
            throw new ArgumentNullException(nameof(service));
        }
        if (setting == null)
        {
            throw new ArgumentNullException(nameof(setting));
        }
        if (features == null)
        {
            throw new ArgumentNullException(nameof(features));
        }

        var inParams = new Dictionary<string, object>()
        {
            { "AffectedConfiguration", setting.Path },
            { "FeatureSettings", features.Select(r => GetEntityText(r, TextFormat.CimDtd20)).ToArray() }
        };

        var outParams = InvokeMethod(service, "AddFeatureSettings", inParams);

        if ((uint)outParams["ReturnValue"] == 0x1000 /* Job started */)
        {
            var jobPath = (string)outParams["Job"];
            WaitJob(jobPath);
            return GetJobResult<T>(jobPath);
        }

        return ((string[])outParams["ResultingFeatureSettings"]).Select(GetInstance<T>);
    }

    /// <summary>
    /// Polls the job every 2 seconds with no upper bound, so a job that never completes blocks the
    /// caller indefinitely. A completed but unsuccessful job throws with the host's error text.
    /// </summary>
    protected virtual void WaitJob(string jobPath)
    {
        bool complete;

        do
        {
            // The job is re-read on every pass because its state properties are a snapshot taken
            // when the instance is fetched.
            using (var job = GetInstance<Msvm_ConcreteJob>(jobPath))
            {
                complete = job.IsCompleted;
                if (!complete)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(2));
                }
                else if (!job.IsSuccessful)
                {
                    throw new IntegrationException(GetJobErrorMessage(job));
                }
            }
        }
        while (!complete);
    }

    protected virtual IEnumerable<T> GetJobResult<T>(string jobPath)
        where T : CIM_ManagedElement, new()
    {
        return GetAssociators<T>(jobPath, "Msvm_AffectedJobElement", GetClass<T>());
    }

    private static string GetJobErrorMessage(Msvm_ConcreteJob job)
    {
        var output = new List<string>();

        if (!string.IsNullOrWhiteSpace(job.ErrorDescription))
        {
            output.Add(job.ErrorDescription);
        }

        if (!string.IsNullOrWhiteSpace(job.ErrorSummaryDescription))
        {
            output.Add(job.ErrorSummaryDescription);
        }

        // Either description may be missing; when both are blank the message is empty.
        return string.Join("\r\n", output);
    }
}
