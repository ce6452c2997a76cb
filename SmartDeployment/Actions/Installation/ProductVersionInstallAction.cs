using System;
using System.Diagnostics;
using System.IO;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Reads the product version a local installer carries in its version resource.
    /// </summary>
    public class ProductVersionInstallAction : ActionBase<ProductVersionResult>
    {
        public string Installer { get; set; }

        /// <summary>
        /// Where the installer puts the product; the version is read from the installer itself.
        /// </summary>
        public string InstallPath { get; set; }

        protected override void Run(ProductVersionResult result)
        {
            var productVersion = FileVersionInfo.GetVersionInfo(Installer).ProductVersion;
            if (string.IsNullOrEmpty(productVersion))
            {
                throw new InvalidDataException($"'{Installer}' carries no product version.");
            }
            result.Version = Version.Parse(productVersion);
        }
    }

    public class ProductVersionResult : ActionResult
    {
        public Version Version { get; set; }
    }
}
