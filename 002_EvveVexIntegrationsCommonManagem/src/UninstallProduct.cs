using System;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// One entry of the host's Uninstall registry list.
  /// </summary>
  public class UninstallProduct
  {
    /// <summary>
    /// Name of the Uninstall key: the MSI product code in braces, or any name for other installers.
    /// </summary>
    public string ProductCode { get; set; }
    /// <summary>
    /// DisplayName value.
    /// </summary>
    public string DisplayName { get; set; }
    /// <summary>
    /// DisplayVersion value, when it parses.
    /// </summary>
    public Version Version { get; set; }
    /// <summary>
    /// Publisher value.
    /// </summary>
    public string Publisher { get; set; }
    /// <summary>
    /// UninstallString value.
    /// </summary>
    public string UninstallString { get; set; }
    /// <summary>
    /// InstallLocation value: the folder the product was installed to.
    /// </summary>
    public string InstallLocation { get; set; }
    /// <summary>
    /// MSI upgrade code, when the product was installed by MSI and registered one.
    /// </summary>
    public Guid? UpgradeCode { get; set; }
    /// <summary>
    /// The product was installed by Windows Installer (WindowsInstaller = 1).
    /// </summary>
    public bool IsMsi { get; set; }
  }
}
