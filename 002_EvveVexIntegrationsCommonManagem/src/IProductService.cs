/*
 * Lists installed products, finds one by upgrade code or by non-MSI product code, and installs an
 * MSI package.
 */
using System;
using System.Collections.Generic;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Product management interface.
  /// </summary>
	public interface IProductService : IManagementService
	{
    IEnumerable<UninstallProduct> GetUninstallProducts();
    UninstallProduct FindUninstallProduct(Guid upgradeCode);
    UninstallProduct FindUninstallNonMsiProduct(string productCode);

    void InstallMsiPackage(string packageLocation, string options, bool allUsers);
	}
}
