using System;
using System.IO;
using System.Text;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Logging listener which appends each message as a line to a text file.
    /// </summary>
    public class LogSyncListenerFile : ILogSyncListener
    {
        private readonly object mLock = new object();
        private StreamWriter mWriter;

        /// <summary>
        /// Opens (or creates) the file for appending; other processes may still read it.
        /// </summary>
        public LogSyncListenerFile(string filePath)
        {
            var stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            mWriter = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        }

        /// <summary>
        /// One log line: the header, the level and the text formatted with its data.
        /// </summary>
        public static string FormatMessage(LogLevel level, string header, string text, string[] data)
        {
            return header + level.ToString().ToUpperInvariant() + ": " + Logger.GetFormattedMessage(text, data);
        }

        /// <summary>
        /// <see cref="ILogListener.OnNewLogMessage(int,LogLevel,DateTime,LogSource[],LogVisibility,bool,string,object[],string[])" />
        /// </summary>
        public void OnNewLogMessage(int externalStackDepth, LogLevel level, DateTime timeStamp, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageText, object[] args, string[] argsAsStrings)
        {
            string line = FormatMessage(level, Logger.ConstructHeader(timeStamp, externalStackDepth + 1), messageText, argsAsStrings);
            lock (mLock)
            {
                mWriter?.WriteLine(line);
            }
        }

        /// <summary>
        /// Closes the file; later messages are ignored.
        /// </summary>
        public void Dispose()
        {
            lock (mLock)
            {
                mWriter?.Dispose();
                mWriter = null;
            }
        }
    }
}
