using EvveVex.Executive.RuntimeSupport.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Class containing predefined IDs to log messages in the emergency log file.
    /// </summary>
    internal static class EmergencyLogs
    {
        /// <summary>
        /// The CallerLineNumber default makes Order equal to the declaration's line number, so IDs
        /// follow the order in which the constants appear in the source.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
        private sealed class OrderAttribute : Attribute
        {
            public int Order { get; }

            public OrderAttribute([CallerLineNumber] int order = 0)
            {
                Order = order;
            }
        }

        /// <summary>
        /// Id for when an exception occurred in the thread pump.
        /// </summary>
        [Order]
        public const string THREAD_PUMP_EXCEPTION = "Exception in the thread pump: {0}";

        /// <summary>
        /// Id for when the log fired for the log storage being faulty
        /// </summary>
        [Order]
        public const string LOG_STORAGE_FAILED = "Error storing logs (storage failure): {0}";

        /// <summary>
        /// Id for when the log fired for the log storage fixed.
        /// </summary>
        [Order]
        public const string LOG_STORAGE_RESTORED = "Storage restored after failure.";

        /// <summary>
        /// Id for when there was a problem saving a log for a given type ID
        /// </summary>
        [Order]
        public const string PERFORMING_LOG = "Exception when performing a log with ID: {0}\r\n{1}";

        /// <summary>
        /// Id for when flushing the last logs failed.
        /// </summary>
        [Order]
        public const string FLUSH_MESSAGES = "Exception when flushing last logs: {0}";

        /// <summary>
        /// Id for when the messages to store could not be prepared.
        /// </summary>
        [Order]
        public const string PREPARING_LOGS_TO_BE_STORED = "Error when preparing logs to be stored: {0}";

        /// <summary>
        /// No SQL connection is available to store the log.
        /// </summary>
        [Order]
        public const string NO_SQL_CONNECTION = "There is no SQL connection for\r\n{0}";

        /// <summary>
        /// The command for a message query could not be created.
        /// </summary>
        [Order]
        public const string NO_QUERY_MESSAGE_COMMAND = "Could not create command for message query:\r\n{0}";

        /// <summary>
        /// The command reader for a message query could not be created.
        /// </summary>
        [Order]
        public const string NO_QUERY_MESSAGE_READER = "Could not create command reader for message query:\r\n{0}";

        private const int BASE_LOG_ID = 1;

        /// <summary>
        /// The default log ID applied to anything that didn't match other constants in this class.
        /// </summary>
        const int DEFAULT_LOG_ID = 0;

        /// <summary>
        /// The file is placed in the global storage BaseFolder.
        /// </summary>
        private const string LOGGER_TRACE_NAME = "RalnezoLog.txt";

        static Dictionary<string, ushort> sLogs = new Dictionary<string, ushort>();

        static HashSet<ushort> sSuspendedLogs = new HashSet<ushort>();

        static object sLock = new object();

        /// <summary>
        /// Gives each [Order] constant an ID starting at 1, in source order. The message text
        /// itself is the key, so two constants with the same text would make the dictionary Add
        /// throw.
        /// </summary>
        static EmergencyLogs()
        {
            CollectLogDefinitions(BASE_LOG_ID, typeof(EmergencyLogs));
        }

        public static void Suspend(this string logName)
        {
            lock (sLock)
            {
                if (!sLogs.TryGetValue(logName, out ushort logID))
                    return;

                // Messages with ID 0 are ad-hoc messages and cannot be suspended.
                if (logID != DEFAULT_LOG_ID)
                    sSuspendedLogs.Add(logID);
            }
        }

        public static void Resume(this string logName)
        {
            lock (sLock)
            {
                if (!sLogs.TryGetValue(logName, out ushort logID))
                    return;

                if (logID != DEFAULT_LOG_ID)
                    sSuspendedLogs.Remove(logID);
            }
        }

        static bool IsStringConstant(FieldInfo fieldInfo)
        {
            return fieldInfo.FieldType == typeof(string)
                   && fieldInfo.IsLiteral && !fieldInfo.IsInitOnly;
        }

        /// <summary>
        /// Unknown message texts are registered with DEFAULT_LOG_ID, so they can never be
        /// suppressed. Formatting errors fall back to the raw text, and all other failures are
        /// swallowed.
        /// </summary>
        public static void Log(this string message, params object[] args)
        {
            try
            {
                lock (sLock)
                {
                    if (!sLogs.TryGetValue(message, out ushort logID))
                    {
                        logID = DEFAULT_LOG_ID;
                        sLogs.Add(message, logID);
                    }
                    else
                    {
                        if (sSuspendedLogs.Contains(logID))
                            return;
                    }

                    string data;
                    try
                    {
                        data = string.Format(message, args);
                    }
                    catch
                    {
                        data = message;
                    }

                    // The file is opened and appended to inside the lock, so concurrent writers
                    // cannot interleave.
                    using (var sw = new StreamWriter(GetFileName(), true))
                    {
                        WriteLog(sw, 1, DateTime.Now, data);
                    }
                }
            }
            catch (Exception)
            {
                // Eat exceptions
            }
        }

        public static void Flush(IList<LogMessage> messageList)
        {
            if (messageList.IsNullOrEmpty())
                return;

            Log("No database could be opened so the logs in memory will be flushed here...");
            try
            {
                using (var sw = new StreamWriter(GetFileName(), true))
                {
                    sw.WriteLine(Environment.NewLine + "#####################" + Environment.NewLine);
                    foreach (var log in messageList)
                        sw.WriteLine(LogSyncListenerFile.FormatMessage(log.Level, $"[{log.TimeStamp.ToString("O")} {log.Caller}] ", log.MessageText, log.MessageData));

                    sw.WriteLine(Environment.NewLine + "#####################");
                }
            }
            catch (Exception)
            {
                // Eat silently!
            }

            Log("End of flush!");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteLog(StreamWriter sw, int externalStack, DateTime timeStamp, string text)
        {
            sw.WriteLine();
            // externalStack + 1 skips WriteLog's own frame, so the caller reported is Log's
            // caller. NoInlining keeps that frame count stable.
            sw.WriteLine($"[{timeStamp.ToString("O")} {Logger.ConstructMethodInfo(externalStack + 1)}] {text}");
        }

        static string GetFileName()
        {
            string fileName = Path.Combine(Logger.GetGlobalStorageConfiguration().BaseFolder, LOGGER_TRACE_NAME);
            return fileName;
        }

        static void CollectLogDefinitions(ushort baseId, Type logContainer)
        {
            // Only public const string fields marked [Order] receive IDs.
            var fields = logContainer.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => IsStringConstant(f) && f.IsDefined(typeof(OrderAttribute))).ToArray();
            var orderedFields = fields.OrderBy(l => ((OrderAttribute)l.GetCustomAttributes(typeof(OrderAttribute), false).Single()).Order);

            foreach (var fld in orderedFields)
            {
                var val = (string)fld.GetValue(null);
                sLogs.Add(val, baseId++);
            }
        }
    }
}
