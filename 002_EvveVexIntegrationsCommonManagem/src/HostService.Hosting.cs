using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using EvveVex.Integrations.Common.Authentication;
using EvveVex.Integrations.Common.Core;
using EvveVex.Integrations.Common.Management.Agent;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.Integrations.Common.Management.root.WMI;

namespace EvveVex.Integrations.Common.Management
{
  public partial class HostService
  {
    private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    private const string UpgradeCodesKey = @"SOFTWARE\Classes\Installer\UpgradeCodes";

    #region Processes and the agent

    /// <inheritdoc />
    public int RunAgentProcess(string appPath, string arguments) => RunAgentProcess(new AgentProcessStartInfo { AppPath = appPath, Arguments = arguments });

    /// <summary>
    /// Compiles the agent, copies it to the host, runs it there as a Windows service for this call, runs the
    /// process through it and removes it again.
    /// </summary>
    /// <inheritdoc />
    public int RunAgentProcess(AgentProcessStartInfo startInfo)
    {
      // The "N" format gives 32 hex digits with no dashes. The same id names the service and file
      // and goes to the agent as its argument, so parallel calls don't collide and
      // ManagementAgent.Create can find this agent.
      var sessionId = Guid.NewGuid().ToString("N");
      var serviceName = "EvveVexAgent_" + sessionId;
      var agentPath = Path.Combine(WindowsDirectory, "Temp", serviceName + ".exe");
      var localAgent = new AgentCompiler().GetAgentService();
      try
      {
        // The file name is unique per call, so overwriting can only replace a leftover copy.
        UploadFile(localAgent, agentPath, true);
        using (var serviceClass = GetType<Win32_Service>())
          InvokeMethod(serviceClass, "Create", new Dictionary<string, object>
          {
            { "Name", serviceName }, { "DisplayName", serviceName }, { "PathName", $"\"{agentPath}\" {sessionId}" },
            { "ServiceType", (byte)16 /* own process */ }, { "ErrorControl", (byte)1 }, { "StartMode", "Manual" }, { "DesktopInteract", false }
          });
        // This try starts only after Create has succeeded, so the cleanup below only runs for a
        // service that exists.
        try
        {
          if (!StartWinService(serviceName, TimeSpan.FromMinutes(1)))
            throw new IntegrationException($"The agent did not start on '{Server}'.");
          using (var agent = ManagementAgent.Create(Server, sessionId, Credential, startInfo.Impersonate))
            return agent.RunProcess(startInfo);
        }
        finally
        {
          // The service is stopped before it is deleted, and the file is removed last, because the
          // running agent still holds its executable. Failing to stop in time does not throw, so
          // deletion is always attempted.
          StopWinService(serviceName, TimeSpan.FromMinutes(1));
          // If the service is already gone, only the file is deleted.
          using (var service = GetWinService(serviceName))
            if (service != null)
              InvokeMethod(service, "Delete");
          DeleteFile(agentPath);
        }
      }
      finally
      {
        // The locally compiled agent is removed whether or not the upload or the run succeeded.
        File.Delete(localAgent);
      }
    }

    /// <inheritdoc />
    public uint CreateProcess(string commandLine, string currentDirectory = null)
    {
      using (var startup = CreateInstance<Win32_ProcessStartup>())
      using (var process = GetType<Win32_Process>())
      {
        // The process is started with its window hidden, so no window appears on the host's
        // desktop.
        startup.ShowWindow = ShowWindow.Hide;
        // A null current directory is left out so that the provider's default applies.
        var output = InvokeMethod(process, "Create", WithoutNulls(new Dictionary<string, object>
        {
          { "CommandLine", commandLine }, { "CurrentDirectory", currentDirectory }, { "ProcessStartupInformation", startup.DataItem }
        }));
        return (uint)output["ProcessId"];
      }
    }

    #endregion

    #region File transfer

    /// <inheritdoc />
    public void UploadFile(string source, string destination, bool overwrite = false) => AsCredentialUser(() => File.Copy(source, ToAdminShare(destination), overwrite));

    /// <inheritdoc />
    public void DownloadFile(string source, string destination, bool overwrite = false) => AsCredentialUser(() => File.Copy(ToAdminShare(source), destination, overwrite));

    /// <inheritdoc />
    public void DeleteFile(string path)
    {
      // If no file matches, nothing happens. Quotes in the path are escaped for the WQL string.
      foreach (var file in GetInstances<CIM_Datafile>($"Name='{EscapeValue(path)}'"))
        using (file)
          InvokeMethod(file, "Delete");
    }

    /// <inheritdoc />
    public void CreateDirectory(string path) => AsCredentialUser(() => Directory.CreateDirectory(ToAdminShare(path)));

    /// <inheritdoc />
    public void DeleteDirectory(string path, bool recursive = false) => AsCredentialUser(() => Directory.Delete(ToAdminShare(path), recursive));

    /// <summary>
    /// Runs a file operation on the admin share as the service's user (a new-credentials logon, which
    /// uses the credential for the network only), or as the current user when the service has none.
    /// </summary>
    private void AsCredentialUser(Action operation)
    {
      // Without a credential, the operation runs under the caller's own identity.
      if (Credential == null)
      {
        operation();
        return;
      }
      var user = Credential.ToDomainCredential();
      // The impersonation is undone when the context is disposed, even if the operation throws.
      using (new ImpersonationContext(user.UserName, user.Domain, user.Password))
        operation();
    }

    /// <summary>
    /// Turns a local path on the host into its administrative share path, e.g. C:\x into \\host\C$\x.
    /// </summary>
    private string ToAdminShare(string path) => new Uri(path).ToAdminShare(Server).LocalPath;

    #endregion

    #region iSCSI initiator

    /// <inheritdoc />
    public string iSCSINodeName
    {
      get
      {
        // First throws when the host exposes no initiator instance.
        using (var initiator = GetInstances<MSiSCSIInitiator_MethodClass>().First())
          return initiator.iSCSINodeName;
      }
    }

    /// <inheritdoc />
    public void SetiSCSINodeName(string iqn)
    {
      using (var initiator = GetInstances<MSiSCSIInitiator_MethodClass>().First())
        InvokeMethod(initiator, "SetIScsiInitiatorNodeName", new Dictionary<string, object> { { "InitiatorNodeName", iqn } });
    }

    /// <inheritdoc />
    public void QuikIscsiConnect(string dnsNameOrAddress)
    {
      // Adding the send-target portal makes the initiator discover the portal's targets.
      using (var portal = CreateInstance<MSiSCSIInitiator_SendTargetPortalClass>())
      {
        portal.DataItem["PortalAddress"] = dnsNameOrAddress;
        // 3260 is the standard iSCSI port.
        portal.DataItem["PortalPort"] = (ushort)3260;
        ((ManagementObject)portal.DataItem).Put();
      }

      // Portals may report either the name as given or its resolved address, so both are matched,
      // ignoring case. If resolution fails, only the given string is used.
      var addresses = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { dnsNameOrAddress };
      try { addresses.UnionWith(Dns.GetHostAddresses(dnsNameOrAddress).Select(a => a.ToString())); } catch (Exception) { }

      // Targets that already have a session are skipped, so repeated calls don't open a second
      // login.
      var connected = new HashSet<string>(Read(GetInstances<MSiSCSIInitiator_SessionClass>(), s => s.TargetName), StringComparer.OrdinalIgnoreCase);
      foreach (var target in GetInstances<MSiSCSIInitiator_TargetClass>())
        using (target)
          if (!connected.Contains(target.TargetName) && target.PortalGroups.Any(g => g.Portals.Any(p => addresses.Contains(p.Address))))
            InvokeMethod(target, "Login", new Dictionary<string, object> { { "IsInformationalSession", false } });
    }

    #endregion

    #region FC HBA

    /// <inheritdoc />
    public MSFC_FCAdapterHBAAttributes[] FcAdapters => GetInstances<MSFC_FCAdapterHBAAttributes>().ToArray();

    /// <inheritdoc />
    public MSFC_FibrePortHBAAttributes[] FcPorts => GetInstances<MSFC_FibrePortHBAAttributes>().ToArray();

    #endregion

    #region Products

    /// <inheritdoc />
    public IEnumerable<UninstallProduct> GetUninstallProducts()
    {
      // The 64-bit registry view is read first, then the 32-bit view.
      return new[] { ProviderArchitecture.x64, ProviderArchitecture.x32 }.SelectMany(ReadUninstallProducts).ToArray();
    }

    /// <inheritdoc />
    public UninstallProduct FindUninstallProduct(Guid upgradeCode)
    {
      // The 64-bit view is searched first, and the first product found in any view is returned.
      foreach (var architecture in new[] { ProviderArchitecture.x64, ProviderArchitecture.x32 })
      {
        // UpgradeCodes\<packed upgrade code> holds one value per product, named by the packed product code.
        var names = InvokeRegistry("EnumValues", $@"{UpgradeCodesKey}\{PackGuid(upgradeCode.ToString("N"))}", null, architecture)?["sNames"] as string[];
        foreach (var packed in names ?? new string[0])
        {
          // The packed value name is unpacked into the braced, upper-case GUID that names the
          // product's Uninstall key.
          var product = ReadUninstallProduct($"{{{new Guid(PackGuid(packed)).ToString().ToUpperInvariant()}}}", architecture);
          if (product != null)
          {
            // The Uninstall key does not carry the upgrade code, so it is filled in from the
            // argument.
            product.UpgradeCode = upgradeCode;
            return product;
          }
        }
      }
      return null;
    }

    /// <inheritdoc />
    public UninstallProduct FindUninstallNonMsiProduct(string productCode)
    {
      return GetUninstallProducts().FirstOrDefault(p => !p.IsMsi && string.Equals(p.ProductCode, productCode, StringComparison.OrdinalIgnoreCase));
    }

    /// <inheritdoc />
    public void InstallMsiPackage(string packageLocation, string options, bool allUsers)
    {
      // Install is called on the class, not on an instance.
      using (var product = GetType<Win32_Product>())
        try
        {
          InvokeMethod(product, "Install", new Dictionary<string, object> { { "PackageLocation", packageLocation }, { "Options", options }, { "AllUsers", allUsers } });
        }
        catch (MethodReturnValueException e) when (e.ReturnValue == 3010 || e.ReturnValue == 1641)
        {
          // Installed; a restart is required (3010) or was started (1641).
        }
    }

    private IEnumerable<UninstallProduct> ReadUninstallProducts(ProviderArchitecture architecture)
    {
      var keys = InvokeRegistry("EnumKey", UninstallKey, null, architecture)?["sNames"] as string[];
      // Keys without a DisplayName give null and are dropped.
      return (keys ?? new string[0]).Select(k => ReadUninstallProduct(k, architecture)).Where(p => p != null).ToArray();
    }

    private UninstallProduct ReadUninstallProduct(string productCode, ProviderArchitecture architecture)
    {
      var key = $@"{UninstallKey}\{productCode}";
      string ReadString(string name) => InvokeRegistry("GetStringValue", key, name, architecture)?["sValue"] as string;
      var displayName = ReadString("DisplayName");
      // An entry without a DisplayName is not treated as a product.
      if (displayName == null)
        return null;
      var windowsInstaller = InvokeRegistry("GetDWORDValue", key, "WindowsInstaller", architecture)?["uValue"];
      // When DisplayVersion is missing or does not parse, version stays null.
      Version.TryParse(ReadString("DisplayVersion") ?? string.Empty, out var version);
      return new UninstallProduct
      {
        ProductCode = productCode,
        DisplayName = displayName,
        Version = version,
        Publisher = ReadString("Publisher"),
        UninstallString = ReadString("UninstallString"),
        InstallLocation = ReadString("InstallLocation"),
        IsMsi = windowsInstaller != null && Convert.ToUInt32(windowsInstaller) == 1
      };
    }

    /// <summary>
    /// Converts between a GUID's 32 hex digits and the packed form Windows Installer uses in the registry
    /// (the first three groups reversed, each later byte with its two digits swapped); the conversion is its own inverse.
    /// </summary>
    private static string PackGuid(string hex)
    {
      // The input must be at least 32 hex digits; shorter input throws. For example,
      // 0123456789ABCDEF0123456789ABCDEF packs to 76543210BA98FEDC1032547698BADCFE.
      var r = new string(hex.Substring(0, 8).Reverse().ToArray()) + new string(hex.Substring(8, 4).Reverse().ToArray()) + new string(hex.Substring(12, 4).Reverse().ToArray());
      for (var i = 16; i < 32; i += 2)
        r += $"{hex[i + 1]}{hex[i]}";
      // Upper case matches the case of the registry names and of the GUIDs they are compared with.
      return r.ToUpperInvariant();
    }

    #endregion
  }
}
