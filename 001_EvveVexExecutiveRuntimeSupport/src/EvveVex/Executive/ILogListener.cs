using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Receives each log message.
    /// </summary>
    public interface ILogListener
    {
        /// <summary>
        /// Called for each message; args are the format arguments, argsAsStrings the same as text.
        /// </summary>
        void OnNewLogMessage(int externalStackDepth, LogLevel level, DateTime timeStamp, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageText, object[] args, string[] argsAsStrings);
    }

    /// <summary>
    /// A listener that Logger calls at once, on the logging thread.
    /// </summary>
    public interface ILogSyncListener : ILogListener, IDisposable
    {
    }
}
