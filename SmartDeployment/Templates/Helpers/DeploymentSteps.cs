using System;
using System.IO;
using System.Linq;
using System.Net;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// The work the deployment templates' actions share, done through the engine's actions on the
    /// remote Windows machine and through the storage service of a server group. Each throws the
    /// failure, which the engine reports as the action's result.
    /// </summary>
    public static class DeploymentSteps
    {
        /// <summary>
        /// Windows Installer's "succeeded, a reboot is required".
        /// </summary>
        public const int RebootRequired = 3010;

        /// <summary>
        /// The result, once it succeeded; else its failure, thrown.
        /// </summary>
        public static T Succeeded<T>(T result) where T : ActionResult
        {
            if (result.State != ResultState.Success)
            {
                throw new InvalidOperationException(result.FailReason, result.Exception);
            }
            return result;
        }

        /// <summary>
        /// Checks that the machine answers over WMI and its administrative share.
        /// </summary>
        public static void CheckConnection(string host, NetworkCredential credential)
        {
            Succeeded(new ConnectionPrerequisite { ComputerName = host, Credential = credential }.Execute());
        }

        /// <summary>
        /// The product version of a local installer; it must exist.
        /// </summary>
        public static Version InstallerVersion(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                throw new FileNotFoundException($"The installer '{path}' does not exist.", path);
            }
            return Succeeded(new ProductVersionInstallAction { Installer = path }.Execute()).Version;
        }

        /// <summary>
        /// Copies a local file to the machine's installer folder (RemoteInstaller.Folder), replacing an older copy; returns its path there.
        /// </summary>
        public static string Distribute(string host, NetworkCredential credential, string path)
        {
            Succeeded(new DistributeFileInstallAction { ComputerName = host, Credential = credential, SourcePath = path, DestinationPath = RemoteInstaller.RemotePath(path), Overwrite = true }.Execute());
            return RemoteInstaller.RemotePath(path);
        }

        /// <summary>
        /// Copies the installer to the machine and runs it there; true when the machine must restart.
        /// </summary>
        public static bool Install(string host, NetworkCredential credential, string installer, params string[] properties)
        {
            return RunInstaller(host, credential, Distribute(host, credential, installer), properties);
        }

        /// <summary>
        /// Runs an installer on the machine as RemoteInstaller.CommandLine has it, with the Windows
        /// Installer properties given (RemoteInstaller.Property); true when the machine must restart.
        /// </summary>
        public static bool RunInstaller(string host, NetworkCredential credential, string remotePath, params string[] properties)
        {
            return Run(host, credential, RemoteInstaller.CommandLine(remotePath, properties)) == RebootRequired;
        }

        /// <summary>
        /// Runs a command line on the machine; its return code, which must be 0, 3010 or one of those accepted.
        /// </summary>
        public static int Run(string host, NetworkCredential credential, string commandLine, params int[] accepted)
        {
            var result = new ProcessInstallAction { ComputerName = host, Credential = credential, CommandLine = commandLine }.Execute();
            return accepted.Contains(result.ReturnCode) ? result.ReturnCode : Succeeded(result).ReturnCode;
        }

        /// <summary>
        /// Restarts the machine and waits until it is back.
        /// </summary>
        public static void Reboot(string host, NetworkCredential credential)
        {
            Succeeded(new RebootInstallAction { ComputerName = host, Credential = credential }.Execute());
        }

        /// <summary>
        /// Runs work on the storage service of the server group the host is a server of ("host"
        /// or "host:port"), connected as the credential (null: as the caller).
        /// </summary>
        public static T OnStorageService<T>(string host, NetworkCredential credential, Func<IStorageServices, T> work)
        {
            var agent = new NonEventingServiceAgent.NonEventingServiceAgent();
            try
            {
                agent.ConnectToServer(host, credential);
                return work(agent.Service);
            }
            finally
            {
                agent.Disconnect();
            }
        }

        /// <summary>
        /// Whether the server group's server is the host ("host" or "host:port"), as IPHostVerificationPrerequisite compares names.
        /// </summary>
        public static bool IsHost(string serverHostName, string host)
        {
            return IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(serverHostName, host?.Split(':')[0]);
        }
    }
}
