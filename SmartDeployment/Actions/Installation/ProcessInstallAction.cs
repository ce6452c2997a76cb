using System;
using System.Threading;
using EvveVex.Integrations.Common.Management;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Runs a command line on the machine through the management agent and waits for its return code.
    /// </summary>
    public class ProcessInstallAction : RemoteAction<ProcessInstallResult>
    {
        /// <summary>
        /// Windows Installer's "succeeded, a reboot is required".
        /// </summary>
        private const int RebootRequired = 3010;

        /// <summary>
        /// The program, quoted when its path holds spaces, then its arguments.
        /// </summary>
        public string CommandLine { get; set; }

        /// <summary>
        /// Milliseconds to wait before the process is killed; <see cref="Timeout.Infinite"/> waits for ever.
        /// </summary>
        public int TimeOut { get; set; } = Timeout.Infinite;

        /// <summary>
        /// A failure, a return code other than 0 or 3010 included, is thrown from Execute.
        /// </summary>
        public bool ThrowIfReturnNotNull { get; set; }

        protected override bool ThrowsOnFailure => ThrowIfReturnNotNull;

        protected override void Run(ProcessInstallResult result)
        {
            var commandLine = CommandLine.Trim();
            var programEnd = commandLine.StartsWith("\"") ? commandLine.IndexOf('"', 1) + 1 : commandLine.IndexOf(' ');
            if (programEnd <= 0)
            {
                programEnd = commandLine.Length;
            }
            var startInfo = new AgentProcessStartInfo
            {
                AppPath = commandLine.Substring(0, programEnd).Trim('"'),
                Arguments = commandLine.Substring(programEnd).Trim(),
                Timeout = TimeOut < 0 ? Timeout.InfiniteTimeSpan : TimeSpan.FromMilliseconds(TimeOut),
                KillOnTimeout = true
            };
            using (var host = ConnectHost())
            {
                result.ReturnCode = host.RunAgentProcess(startInfo);
            }
            if (result.ReturnCode != 0 && result.ReturnCode != RebootRequired)
            {
                throw new InvalidOperationException($"'{CommandLine}' returned {result.ReturnCode} on {ComputerName}.");
            }
        }
    }

    public class ProcessInstallResult : ActionResult
    {
        /// <summary>
        /// The process's exit code; -1 until the process has returned.
        /// </summary>
        public int ReturnCode { get; set; } = -1;
    }
}
