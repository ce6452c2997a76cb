/*
 * Reads an installer's version without installing it, by running a ProductVersionInstallAction on
 * the given path with a fixed SANsymphony folder under Program Files as the install path, and
 * returning the Version from its result.
 */
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Actions.Installation;
using System;
using System.IO;

namespace vSphereVirtualSANWizard
{
    public static class DeploymentActions
    {
        private static readonly string InstallPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "EvveVex", "SANsymphony");

        public static Version GetInstallerVersion(string path)
        {
            var action = new ProductVersionInstallAction { Installer = path, InstallPath = InstallPath };
            return action.Execute().Version;
        }
    }
}
