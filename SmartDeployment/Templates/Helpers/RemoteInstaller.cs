using System;
using System.IO;
using System.Linq;
using System.Net;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// Runs an installer on a remote Windows machine: copies it there, then runs it unattended.
    /// Each step reports to the template action that runs it, with the reason of a failure in its details.
    /// </summary>
    public static class RemoteInstaller
    {
        /// <summary>
        /// Where installers are copied to on the machine.
        /// </summary>
        public const string Folder = @"C:\Windows\Temp\EvveVex";

        private static readonly int InstallTimeout = (int)TimeSpan.FromHours(1).TotalMilliseconds;

        public static string RemotePath(string installerPath)
        {
            return Folder + "\\" + Path.GetFileName(installerPath);
        }

        public static OperationActionResult Distribute(OperationAction action, string host, NetworkCredential credential, string installerPath)
        {
            return Report(action, new DistributeFileInstallAction
            {
                ComputerName = host,
                Credential = credential,
                SourcePath = Path.GetFullPath(installerPath),
                DestinationPath = RemotePath(installerPath),
                Overwrite = true
            }.Execute());
        }

        /// <summary>
        /// Runs the installer copied by <see cref="Distribute"/> with the public properties; a reboot it
        /// asks for is left to the caller.
        /// </summary>
        public static OperationActionResult Install(OperationAction action, string host, NetworkCredential credential, string installerPath, params string[] properties)
        {
            return Report(action, new ProcessInstallAction
            {
                ComputerName = host,
                Credential = credential,
                TimeOut = InstallTimeout,
                CommandLine = CommandLine(RemotePath(installerPath), properties)
            }.Execute());
        }

        /// <summary>
        /// An MSI package runs through msiexec; any other installer is taken for a setup program that
        /// wraps one and hands the text after /v on to it.
        /// </summary>
        public static string CommandLine(string path, params string[] properties)
        {
            var options = "/qn REBOOT=ReallySuppress" + string.Concat(properties.Select(p => " " + p));
            return path.EndsWith(".msi", StringComparison.OrdinalIgnoreCase)
                ? $"msiexec.exe /i \"{path}\" {options}"
                : $"\"{path}\" /s /v\"{options.Replace("\"", "\\\"")}\"";
        }

        /// <summary>
        /// A public property of the package, its value quoted as Windows Installer reads it.
        /// </summary>
        public static string Property(string name, object value)
        {
            return $"{name}=\"{value?.ToString().Replace("\"", "\"\"")}\"";
        }

        /// <summary>
        /// Success, or Failed with the result's reason in the action's details.
        /// </summary>
        public static OperationActionResult Report(OperationAction action, ActionResult result)
        {
            if (result.State == ResultState.Success)
            {
                return OperationActionResult.Success;
            }
            action.Details = result.FailReason;
            return OperationActionResult.Failed;
        }
    }
}
