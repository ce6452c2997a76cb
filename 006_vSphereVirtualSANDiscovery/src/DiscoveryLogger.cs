using System;
using System.IO;
using EvveVex.Executive;
using EvveVex.Executive.RuntimeSupport;

namespace vSphereVirtualSANDiscovery
{
    /// <summary>
    /// Class for logging messages and errors to the log file.
    /// </summary>
    public class DiscoveryLogger
    {
        /// <summary>
        /// The log file name.
        /// </summary>
        public const string FileName = "HVSANDiscovery.log";

        /// <summary>
        /// The log source used by this class.
        /// </summary>
        private static readonly LogSource LogSource;

        /// <summary>
        /// Runs once per AppDomain, before the first call to any static member, so the file
        /// listener is registered before any message is logged.
        /// </summary>
        static DiscoveryLogger()
        {
            LogSource = new LogSource();

            // The log goes next to the executable in the AppDomain base folder, not the working
            // directory, so it lands in the same place however the tool is launched.
            var sFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

            // If the listener constructor throws, the static constructor fails and every later
            // call to this class throws TypeInitializationException.
            var listnerFile = new LogSyncListenerFile(sFilePath);

            Logger.AddSyncListener(listnerFile);
        }

        /// <summary>
        /// Logs an information message.
        /// </summary>
        /// <param name="messageStringId">The message identifier.</param>
        /// <param name="args">The message's arguments.</param>
        public static void LogInfo(string messageStringId, params object[] args)
        {
            Logger.LogInfo(LogSource, messageStringId, args);
        }

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        /// <param name="messageStringId">The message identifier.</param>
        /// <param name="args">The message's arguments.</param>
        public static void LogWarning(string messageStringId, params object[] args)
        {
            Logger.LogWarning(LogSource, messageStringId, args);
        }

        /// <summary>
        /// Logs a generic <see cref="Exception"/> instance.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        public static void LogError(Exception ex)
        {
            Logger.LogError(LogSource, ex);
        }

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="messageStringId">The message identifier.</param>
        /// <param name="args">The message's arguments.</param>
        public static void LogError(string messageStringId, params object[] args)
        {
            Logger.LogError(LogSource, messageStringId, args);
        }

        /// <summary>
        /// Logger close.
        /// </summary>
        public static void Close()
        {
            // Close acts on the shared Logger, not just this class's source; messages logged
            // afterwards may not reach the file.
            Logger.Close();
        }
    }
}
