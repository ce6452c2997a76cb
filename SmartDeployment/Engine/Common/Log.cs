using System;
using System.IO;

namespace EvveVex.SmartDeployment.Engine.Common
{
    /// <summary>
    /// The program's log: appends time-stamped lines to the file named by LogFileName and echoes
    /// them to the console while UseConsole is on.
    /// </summary>
    public static class Log
    {
        private static readonly object Lock = new object();

        /// <summary>
        /// Path of the log file; a relative name resolves against the current directory.
        /// </summary>
        public static string LogFileName { get; set; } = "SmartDeployment.log";

        /// <summary>
        /// Whether each line is also written to the console.
        /// </summary>
        public static bool UseConsole { get; set; } = true;

        /// <summary>
        /// Writes a line with no level mark.
        /// </summary>
        public static void Write(string message)
        {
            Append(null, message);
        }

        public static void LogInfo(string message)
        {
            Append("INFO", message);
        }

        public static void LogWarning(string message)
        {
            Append("WARNING", message);
        }

        public static void LogError(string message)
        {
            Append("ERROR", message);
        }

        /// <summary>
        /// Writes the exception with its type, message and stack trace.
        /// </summary>
        public static void LogError(Exception exception)
        {
            Append("ERROR", exception?.ToString());
        }

        private static void Append(string level, string message)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} " + (level == null ? "" : $"[{level}] ") + message;
            lock (Lock)
            {
                if (UseConsole)
                {
                    Console.WriteLine(line);
                }
                // A log that cannot be written must not break the caller's work.
                try
                {
                    File.AppendAllText(LogFileName, line + Environment.NewLine);
                }
                catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
