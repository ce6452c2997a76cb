/*
 * Looks up, through a host connection disposed when done, the product installed under
 * MsiPackageUpgradeCode and copies its install location and version into the result.
 */
using System;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Validation
{
    /// <summary>
    /// Finds the product that Windows Installer installed on the machine under an upgrade code.
    /// </summary>
    public class ProductPrerequisite : RemoteAction<ProductResult>
    {
        public Guid MsiPackageUpgradeCode { get; set; }

        protected override void Run(ProductResult result)
        {
            using (var host = ConnectHost())
            {
                // When no product is found this throws, naming the code and the computer, and the
                // result is left unfilled.
                var product = host.FindUninstallProduct(MsiPackageUpgradeCode)
                    ?? throw new InvalidOperationException($"No product with upgrade code {MsiPackageUpgradeCode} is installed on {ComputerName}.");
                result.InstallLocation = product.InstallLocation;
                result.DetectedVersion = product.Version;
            }
        }
    }

    public class ProductResult : ActionResult
    {
        public string InstallLocation { get; set; }

        public Version DetectedVersion { get; set; }
    }
}
