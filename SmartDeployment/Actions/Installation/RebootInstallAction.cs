using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Reboots the machine and waits until it answers again with a later boot time.
    /// </summary>
    public class RebootInstallAction : RemoteAction<ActionResult>
    {
        private static readonly TimeSpan RebootTimeout = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

        /// <summary>
        /// A machine that last booted after this (local) time is not rebooted again.
        /// </summary>
        public DateTime SkipIfBootUpAfter { get; set; } = DateTime.MaxValue;

        protected override void Run(ActionResult result)
        {
            DateTime bootUp;
            using (var host = ConnectHost())
            using (var os = host.GetOperatingSystem())
            {
                bootUp = LastBootUp(os);
                if (bootUp > SkipIfBootUpAfter)
                {
                    return;
                }
                // Shutting a machine down over WMI takes the privilege enabled on the connection.
                var instance = (ManagementObject)os.DataItem;
                instance.Scope.Options.EnablePrivileges = true;
                var returnValue = Convert.ToUInt32(instance.InvokeMethod("Reboot", null));
                if (returnValue != 0)
                {
                    throw new InvalidOperationException($"The reboot of {ComputerName} was refused ({returnValue}).");
                }
            }
            var deadline = DateTime.UtcNow + RebootTimeout;
            while (DateTime.UtcNow < deadline)
            {
                Thread.Sleep(PollInterval);
                try
                {
                    using (var host = ConnectHost())
                    using (var os = host.GetOperatingSystem())
                    {
                        if (LastBootUp(os) > bootUp)
                        {
                            return;
                        }
                    }
                }
                // The machine does not answer while it restarts.
                catch (Exception exception) when (exception is ManagementException || exception is COMException || exception is UnauthorizedAccessException)
                {
                }
            }
            throw new TimeoutException($"{ComputerName} did not come back within {RebootTimeout.TotalMinutes} minutes of its reboot.");
        }

        private static DateTime LastBootUp(Win32_OperatingSystem os)
        {
            return ManagementDateTimeConverter.ToDateTime((string)os.DataItem["LastBootUpTime"]);
        }
    }
}
