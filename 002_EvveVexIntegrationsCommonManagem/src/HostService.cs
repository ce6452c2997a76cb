using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.Integrations.Common.Management.root.CIMV2.Power;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.ServerManager;
using EvveVex.Integrations.Common.Management.root.standardcimv2;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Manages a Windows host over WMI: host facts and users, Windows services, network adapters and IP configuration,
  /// file ACLs, server roles and features, power plans, disks, processes and the management agent, iSCSI, FC HBAs,
  /// installed products and file transfer.
  /// </summary>
  public partial class HostService : ManagementService, IHostService
  {
    /// <summary>
    /// This is the predefined HKEY_LOCAL_MACHINE handle value that StdRegProv expects in hDefKey.
    /// </summary>
    private const uint HKEY_LOCAL_MACHINE = 0x80000002;
    /// <summary>
    /// This is the well-known SID of the built-in Administrators group. It stays the same in every
    /// language, unlike the group name.
    /// </summary>
    private const string AdministratorsSid = "S-1-5-32-544";
    /// <summary>
    /// The same interval is shared by the service-state wait and the server manager polling.
    /// </summary>
    private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// Creates a new <see cref="HostService"/> instance.
    /// </summary>
    /// <param name="server">The host name or address, or <see langword="null"/> for the local machine.</param>
    /// <param name="connectionOptions">Connection options, or <see langword="null"/> for the defaults.</param>
    public HostService(string server, ConnectionOptions connectionOptions) : base(server, connectionOptions) { }

    /// <summary>
    /// Creates a new <see cref="HostService"/> instance that reaches the host as the given user: WMI, the
    /// admin share and the agent all use the credential.
    /// </summary>
    /// <param name="server">The host name or address.</param>
    /// <param name="credential">The user, or <see langword="null"/> for the current user.</param>
    public HostService(string server, NetworkCredential credential)
      : base(server, credential == null ? null : new ConnectionOptions
      {
        Username = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : $@"{credential.Domain}\{credential.UserName}",
        Password = credential.Password
      })
    {
      // The credential is kept for the admin share and the agent, which do not go through
      // ConnectionOptions. The other constructor leaves it null, so those run as the current user.
      Credential = credential;
    }

    /// <summary>
    /// The user the host is reached as, or <see langword="null"/> for the current user.
    /// </summary>
    public NetworkCredential Credential { get; }

    #region Host facts and users

    /// <inheritdoc />
    public string FullyQualifiedName
    {
      get
      {
        using (var cs = GetComputerSystem())
          return cs.PartOfDomain && !string.IsNullOrEmpty(cs.Domain) ? $"{cs.DNSHostName}.{cs.Domain}" : cs.DNSHostName;
      }
    }

    /// <inheritdoc />
    public Version Version => ReadOperatingSystem(os => os.Version);
    /// <inheritdoc />
    public Version ServicePackVersion => ReadOperatingSystem(os => os.ServicePackVersion);
    /// <inheritdoc />
    public long OperatingSystemSku => ReadOperatingSystem(os => os.OperatingSystemSku);
    /// <inheritdoc />
    public bool IsServer => ReadOperatingSystem(os => os.ProductType != OperatingSystemProductType.WorkStation);
    /// <inheritdoc />
    public string LocalDateTime => ReadOperatingSystem(os => os.LocalDateTime);
    /// <inheritdoc />
    public string SystemDrive => ReadOperatingSystem(os => os.SystemDrive);
    /// <inheritdoc />
    public string WindowsDirectory => ReadOperatingSystem(os => os.WindowsDirectory);

    /// <inheritdoc />
    public bool Is64Bit => GetInstances<Win32_Processor>().Any(p => { using (p) return p.AddressWidth == 64; });

    /// <inheritdoc />
    public bool IsVirtualMachine
    {
      get
      {
        using (var cs = GetComputerSystem())
          return ((string)cs.DataItem["Model"] ?? string.Empty).IndexOf("Virtual", StringComparison.OrdinalIgnoreCase) >= 0;
      }
    }

    /// <inheritdoc />
    public bool SecureBootEnabled
    {
      get
      {
        var output = InvokeRegistry("GetDWORDValue", @"SYSTEM\CurrentControlSet\Control\SecureBoot\State", "UEFISecureBootEnabled");
        // If the key or value is missing, output is null and the result is false. Only the value 1
        // counts as enabled.
        return output != null && Convert.ToUInt32(output["uValue"]) == 1;
      }
    }

    /// <inheritdoc />
    public IEnumerable<Win32_UserAccount> GetUserAccounts() => GetInstances<Win32_UserAccount>();

    /// <inheritdoc />
    public IEnumerable<Win32_UserAccount> GetLocalAdministrators()
    {
      // The group is found by SID, not name. First throws if the group does not exist.
      using (var group = GetInstances<Win32_Group>($"LocalAccount=TRUE AND SID='{AdministratorsSid}'").First())
        return GetAssociators<Win32_UserAccount>(group.Path, "Win32_GroupUser", "Win32_UserAccount", "PartComponent", "GroupComponent").ToArray();
    }

    /// <inheritdoc />
    public Win32_ComputerSystem GetComputerSystem() => GetInstances<Win32_ComputerSystem>().First();

    /// <inheritdoc />
    public Win32_OperatingSystem GetOperatingSystem() => GetInstances<Win32_OperatingSystem>().First();

    private T ReadOperatingSystem<T>(Func<Win32_OperatingSystem, T> read)
    {
      // The entity is disposed after read runs, so read must copy values out rather than return
      // the entity.
      using (var os = GetOperatingSystem())
        return read(os);
    }

    #endregion

    #region Windows services

    /// <inheritdoc />
    public IEnumerable<Win32_Service> GetWinServices() => GetInstances<Win32_Service>();

    /// <inheritdoc />
    public IEnumerable<Win32_Service> GetWinServices(string condition) => GetInstances<Win32_Service>(condition);

    /// <inheritdoc />
    public Win32_Service GetWinService(string name) => GetInstances<Win32_Service>($"Name='{EscapeValue(name)}'").FirstOrDefault();

    /// <inheritdoc />
    public void StartWinService(string name) => ControlWinService(name, "StartService", ServiceControllerStatus.Running);

    /// <inheritdoc />
    public bool StartWinService(string name, TimeSpan timeout)
    {
      // If the service is already running, no start is sent, but the wait still confirms the
      // state.
      StartWinService(name);
      return WaitForWinServiceState(name, ServiceControllerStatus.Running, timeout);
    }

    /// <inheritdoc />
    public void StopWinService(string name) => ControlWinService(name, "StopService", ServiceControllerStatus.Stopped);

    /// <inheritdoc />
    public bool StopWinService(string name, TimeSpan timeout)
    {
      StopWinService(name);
      return WaitForWinServiceState(name, ServiceControllerStatus.Stopped, timeout);
    }

    /// <inheritdoc />
    public bool WaitForWinServiceState(string name, ServiceControllerStatus state, TimeSpan timeout)
    {
      // The state is checked before the deadline, so a zero timeout still looks once. A service
      // that disappears throws instead of returning false.
      var deadline = DateTime.UtcNow + timeout;
      while (true)
      {
        using (var service = RequireWinService(name))
          if (service.State == state)
            return true;
        if (DateTime.UtcNow >= deadline)
          return false;
        Thread.Sleep(PollInterval);
      }
    }

    /// <inheritdoc />
    public IEnumerable<Win32_Service> GetWinServiceDependencies(string name)
    {
      using (var service = RequireWinService(name))
        return GetAssociators<Win32_Service>(service.Path, "Win32_DependentService", "Win32_Service", "Antecedent", "Dependent").ToArray();
    }

    /// <inheritdoc />
    public void ChangeWinServiceStartMode(string name, ServiceStartMode startMode)
    {
      using (var service = RequireWinService(name))
        InvokeMethod(service, "ChangeStartMode", new Dictionary<string, object> { { "StartMode", startMode.ToString() } });
    }

    /// <inheritdoc />
    public void ChangeWinService(string name, string displayName = null, string pathName = null, byte? serviceType = null, byte? errorControl = null,
      ServiceStartMode? startMode = null, bool? desktopInteract = null, string startName = null, string startPassword = null, string loadOrderGroup = null,
      string[] loadOrderGroupDependencies = null, string[] serviceDependencies = null)
    {
      // Null entries are dropped before the call, so only the given settings change.
      var parameters = new Dictionary<string, object>
      {
        { "DisplayName", displayName }, { "PathName", pathName }, { "ServiceType", serviceType }, { "ErrorControl", errorControl },
        { "StartMode", startMode?.ToString() }, { "DesktopInteract", desktopInteract }, { "StartName", startName }, { "StartPassword", startPassword },
        { "LoadOrderGroup", loadOrderGroup }, { "LoadOrderGroupDependencies", loadOrderGroupDependencies }, { "ServiceDependencies", serviceDependencies }
      };
      using (var service = RequireWinService(name))
        InvokeMethod(service, "Change", WithoutNulls(parameters));
    }

    private void ControlWinService(string name, string method, ServiceControllerStatus target)
    {
      using (var service = RequireWinService(name))
        if (service.State != target)
          InvokeMethod(service, method);
    }

    private Win32_Service RequireWinService(string name)
    {
      return GetWinService(name) ?? throw new IntegrationException($"Windows service '{name}' was not found on '{Server}'.");
    }

    #endregion

    #region Network

    /// <inheritdoc />
    public void RenameNetworkAdapter(string deviceId, string adapterName)
    {
      using (var adapter = RequireNetAdapter(deviceId))
        InvokeMethod(adapter, "Rename", new Dictionary<string, object> { { "NewName", adapterName } });
    }

    /// <inheritdoc />
    public void RenameHost(string hostName)
    {
      using (var cs = GetComputerSystem())
        InvokeMethod(cs, "Rename", new Dictionary<string, object> { { "Name", hostName } });
    }

    /// <inheritdoc />
    public string GetNetworkAdapterName(string deviceId)
    {
      using (var adapter = RequireNetAdapter(deviceId))
        return adapter.Name;
    }

    /// <inheritdoc />
    public void SetNetworkAdapterBinding(string deviceId, string binding, bool enable) => SetNetworkAdapterBindings(deviceId, new[] { binding }, enable);

    /// <inheritdoc />
    public void SetNetworkAdapterBindings(string deviceId, string[] bindings, bool enable)
    {
      // This is a prefix match: binding settings whose InstanceID starts with the device id belong
      // to that adapter.
      foreach (var setting in GetInstances<MSFT_NetAdapterBindingSettingData>($"InstanceID LIKE '{EscapeValue(deviceId)}%'"))
        using (setting)
          if (bindings.Contains(setting.ComponentId, StringComparer.OrdinalIgnoreCase) && setting.Enabled != enable)
            InvokeMethod(setting, enable ? "Enable" : "Disable");
    }

    /// <inheritdoc />
    public IEnumerable<NetIpConfiguration> GetNetIpConfigurations(NetPolicyStore store = NetPolicyStore.Active) => ReadNetIpConfigurations(store, null);

    /// <inheritdoc />
    public NetIpConfiguration GetNetIpConfiguration(string adapterName, NetPolicyStore store = NetPolicyStore.Active)
    {
      return ReadNetIpConfigurations(store, $"InterfaceAlias='{EscapeValue(adapterName)}'").FirstOrDefault();
    }

    /// <inheritdoc />
    public NetIpConfiguration GetNetIpConfiguration(uint interfaceIndex, NetPolicyStore store = NetPolicyStore.Active)
    {
      return ReadNetIpConfigurations(store, $"InterfaceIndex={interfaceIndex}").FirstOrDefault();
    }

    private IEnumerable<NetIpConfiguration> ReadNetIpConfigurations(NetPolicyStore store, string filter)
    {
      // The Store condition, plus the optional filter, is applied to the interface, address and
      // route queries.
      var condition = $"Store={(int)store}" + (filter == null ? string.Empty : " AND " + filter);
      // Read copies the fields and frees each WMI object before the results are combined in
      // memory.
      var interfaces = Read(GetInstances<MSFT_NetIPInterface>(condition), i => new { i.InterfaceIndex, i.InterfaceAlias, i.AddressFamily, i.Dhcp });
      var addresses = Read(GetInstances<MSFT_NetIPAddress>(condition), a => new { a.InterfaceIndex, a.IpAddress, a.PrefixLength });
      // Only default routes are read. Their next hops are the gateways.
      var routes = Read(GetInstances<MSFT_NetRoute>(condition + " AND (DestinationPrefix='0.0.0.0/0' OR DestinationPrefix='::/0')"), r => new { r.InterfaceIndex, r.NextHop });
      // The DNS client class gets no Store condition, only the caller's filter.
      var dns = Read(GetInstances<MSFT_DNSClientServerAddress>(filter ?? string.Empty), d => new { d.InterfaceIndex, d.ServerAddresses });

      // There is one result per interface index. An index has one interface row per address
      // family, so grouping merges the IPv4 and IPv6 rows.
      return interfaces.GroupBy(i => i.InterfaceIndex).Select(g =>
      {
        var own = addresses.Where(a => a.InterfaceIndex == g.Key).ToArray();
        var v4 = own.Where(a => a.IpAddress.AddressFamily == AddressFamily.InterNetwork).ToArray();
        var v6 = own.Where(a => a.IpAddress.AddressFamily == AddressFamily.InterNetworkV6).ToArray();
        return new NetIpConfiguration
        {
          InterfaceIndex = g.Key,
          InterfaceAlias = g.First().InterfaceAlias,
          Store = store,
          Dhcp = g.Any(i => i.AddressFamily == AddressFamily.InterNetwork && i.Dhcp),
          IPv4Addresses = v4.Select(a => a.IpAddress).ToArray(),
          IPv4PrefixLengths = v4.Select(a => a.PrefixLength).ToArray(),
          IPv6Addresses = v6.Select(a => a.IpAddress).ToArray(),
          IPv6PrefixLengths = v6.Select(a => a.PrefixLength).ToArray(),
          DefaultGateways = routes.Where(r => r.InterfaceIndex == g.Key).Select(r => r.NextHop).Where(h => !h.Equals(IPAddress.Any) && !h.Equals(IPAddress.IPv6Any)).ToArray(),
          DnsServers = dns.Where(d => d.InterfaceIndex == g.Key).SelectMany(d => d.ServerAddresses).ToArray()
        };
      }).ToArray();
    }

    private MSFT_NetAdapter RequireNetAdapter(string deviceId)
    {
      return GetInstances<MSFT_NetAdapter>($"DeviceID='{EscapeValue(deviceId)}'").FirstOrDefault()
        ?? throw new IntegrationException($"Network adapter '{deviceId}' was not found on '{Server}'.");
    }

    #endregion

    #region Security descriptors

    /// <inheritdoc />
    public Win32_SecurityDescriptor GetSecurityDescriptor(string logicalFilePath)
    {
      using (var setting = RequireFileSecuritySetting(logicalFilePath))
        return new Win32_SecurityDescriptor((ManagementBaseObject)InvokeMethod(setting, "GetSecurityDescriptor")["Descriptor"]);
    }

    /// <inheritdoc />
    public void SetSecurityDescriptor(string logicalFilePath, Win32_SecurityDescriptor descriptor)
    {
      using (var setting = RequireFileSecuritySetting(logicalFilePath))
        InvokeMethod(setting, "SetSecurityDescriptor", new Dictionary<string, object> { { "Descriptor", descriptor.DataItem } });
    }

    private Win32_LogicalFileSecuritySetting RequireFileSecuritySetting(string logicalFilePath)
    {
      return GetInstances<Win32_LogicalFileSecuritySetting>($"Path='{EscapeValue(logicalFilePath)}'").FirstOrDefault()
        ?? throw new IntegrationException($"Path '{logicalFilePath}' was not found on '{Server}'.");
    }

    #endregion

    #region Server components

    /// <inheritdoc />
    public MSFT_ServerManagerServerComponent[] GetServerComponents() => GetServerComponents(out _);

    /// <inheritdoc />
    public MSFT_ServerManagerServerComponent[] GetServerComponents(out bool restartRequired)
    {
      // One request GUID ties together the start, state and result calls of this request.
      using (var tasks = GetType<MSFT_ServerManagerDeploymentTasks>())
      using (var requestGuid = NewRequestGuid())
      {
        var guidParam = new Dictionary<string, object> { { "RequestGuid", requestGuid.DataItem } };
        var state = WaitForRequest(tasks, "GetServerComponentsAsync", "GetEnumerationRequestState", guidParam, "EnumerationState");
        restartRequired = state.RestartRequired;
        var output = InvokeMethod(tasks, "GetEnumerationResult", guidParam);
        // A null component list gives an empty array.
        return ((ManagementBaseObject[])output["ServerComponents"] ?? new ManagementBaseObject[0]).Select(c => new MSFT_ServerManagerServerComponent(c)).ToArray();
      }
    }

    /// <inheritdoc />
    public MSFT_ServerManagerServerComponent[] FindServerComponents(ServerComponent component, bool includeTools = false)
    {
      var all = GetServerComponents();
      // If the component is unknown on this host, an empty array is returned.
      var root = all.FirstOrDefault(c => c.UniqueName.Equals(ServerComponents.GetUniqueName(component), StringComparison.OrdinalIgnoreCase));
      if (root == null)
        return new MSFT_ServerManagerServerComponent[0];
      // Only companions marked as administration tools are added.
      var tools = includeTools ? root.OptionalCompanions.Where(c => c.IsAdministrationTool).Select(c => c.CompanionComponentName).ToArray() : new string[0];
      // The requested component always comes first, followed by its tools.
      return new[] { root }.Concat(all.Where(c => tools.Contains(c.UniqueName, StringComparer.OrdinalIgnoreCase))).ToArray();
    }

    /// <inheritdoc />
    public MSFT_ServerManagerServerComponent[] AddServerComponent(ServerComponent component, bool includeTools, out bool restartRequired)
    {
      var components = FindServerComponents(component, includeTools);
      if (components.Length == 0)
        throw new IntegrationException($"Server component '{component}' is not available on '{Server}'.");

      restartRequired = false;
      // Only components that are not yet installed are sent. If all are installed, no request is
      // made and restartRequired stays false.
      var missing = components.Where(c => c.InstallState != InstallState.Installed).ToArray();
      if (missing.Length > 0)
      {
        using (var tasks = GetType<MSFT_ServerManagerDeploymentTasks>())
        using (var requestGuid = NewRequestGuid())
        {
          var descriptors = missing.Select(c =>
          {
            var descriptor = CreateInstance<MSFT_ServerManagerServerComponentDescriptor>();
            descriptor.DataItem["UniqueName"] = c.UniqueName;
            return descriptor.DataItem;
          }).ToArray();
          var parameters = new Dictionary<string, object> { { "ServerComponentDescriptors", descriptors }, { "ScanForUpdates", false }, { "RequestGuid", requestGuid.DataItem } };
          var state = WaitForRequest(tasks, "InstallServerComponentsAsync", "GetAlterationRequestState", parameters, "AlterationState");
          restartRequired = state.RestartRequired;
        }
      }
      // The components are read again so the caller sees the updated InstallState.
      return FindServerComponents(component, includeTools);
    }

    private MSFT_ServerManagerRequestGuid NewRequestGuid()
    {
      var requestGuid = CreateInstance<MSFT_ServerManagerRequestGuid>();
      requestGuid.SetGuid(Guid.NewGuid());
      return requestGuid;
    }

    /// <summary>
    /// Starts an asynchronous server manager request and polls its state until it completes.
    /// </summary>
    private MSFT_ServerManagerRequestState WaitForRequest(MSFT_ServerManagerDeploymentTasks tasks, string startMethod, string stateMethod,
      IDictionary<string, object> parameters, string stateName)
    {
      var state = new MSFT_ServerManagerRequestState((ManagementBaseObject)InvokeMethod(tasks, startMethod, parameters)[stateName]);
      // Polling continues while the request is InProgress and has no deadline.
      while (state.RequestState == ServerManagerRequestState.InProgress)
      {
        Thread.Sleep(PollInterval);
        state = new MSFT_ServerManagerRequestState((ManagementBaseObject)InvokeMethod(tasks, stateMethod,
          new Dictionary<string, object> { { "RequestGuid", parameters["RequestGuid"] } })[stateName]);
      }
      if (state.RequestState == ServerManagerRequestState.Failed)
        throw new IntegrationException(state.Error.DataItem != null ? state.Error.ErrorMessage : $"Server manager request {startMethod} failed on '{Server}'.");
      return state;
    }

    #endregion

    #region Power plan and guest parameters

    /// <inheritdoc />
    public bool IsPowerPlanActive(string planId)
    {
      // Braces are trimmed so the plan id matches with or without them.
      var id = planId.Trim('{', '}');
      return GetInstances<Win32_PowerPlan>().Any(p => { using (p) return p.IsActive && p.InstanceId.IndexOf(id, StringComparison.OrdinalIgnoreCase) >= 0; });
    }

    /// <inheritdoc />
    public IDictionary<string, object> GetVirtualMachineParameters()
    {
      const string key = @"SOFTWARE\Microsoft\Virtual Machine\Guest\Parameters";
      var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
      var names = InvokeRegistry("EnumValues", key)?["sNames"] as string[];
      foreach (var name in names ?? new string[0])
        result[name] = InvokeRegistry("GetStringValue", key, name)?["sValue"];
      return result;
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Calls a StdRegProv method on HKEY_LOCAL_MACHINE; a missing key or value gives <see langword="null"/>.
    /// </summary>
    private IDictionary<string, object> InvokeRegistry(string method, string subKey, string valueName = null, ProviderArchitecture architecture = ProviderArchitecture.Default)
    {
      var parameters = new Dictionary<string, object> { { "hDefKey", HKEY_LOCAL_MACHINE }, { "sSubKeyName", subKey } };
      if (valueName != null)
        parameters["sValueName"] = valueName;
      var options = new InvokeMethodOptions();
      // With an explicit architecture, the context forces the 32- or 64-bit registry view. Default
      // leaves the provider's own view.
      if (architecture != ProviderArchitecture.Default)
      {
        options.Context.Add("__ProviderArchitecture", (int)architecture);
        options.Context.Add("__RequiredArchitecture", true);
      }
      using (var registry = GetType<StdRegProv>())
      {
        try
        {
          return InvokeMethod(registry, method, parameters, options);
        }
        catch (MethodReturnValueException)
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Copies what is needed out of each entity, then frees it.
    /// </summary>
    private static List<TResult> Read<T, TResult>(IEnumerable<T> entities, Func<T, TResult> read) where T : ManagementEntity
    {
      var result = new List<TResult>();
      // Each entity is disposed even if read throws.
      foreach (var entity in entities)
        using (entity)
          result.Add(read(entity));
      return result;
    }

    private static IDictionary<string, object> WithoutNulls(IDictionary<string, object> parameters)
    {
      // A new dictionary is returned, so the caller's dictionary is not changed.
      return parameters.Where(p => p.Value != null).ToDictionary(p => p.Key, p => p.Value);
    }

    /// <summary>
    /// Escapes a value for a quoted WQL string.
    /// </summary>
    private static string EscapeValue(string value) => EscapeParam(value).Replace("'", @"\'");

    #endregion
  }
}
