using System;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Simple logging listener which logs to the Visual Studio debug console.
    /// </summary>
    public class LogSyncListenerDebug : ILogSyncListener
    {
        /// <summary>
        /// <see cref="ILogListener.OnNewLogMessage(int,LogLevel,DateTime,LogSource[],LogVisibility,bool,string,object[],string[])" />
        /// </summary>
        public void OnNewLogMessage(int externalStackDepth, LogLevel level, DateTime timeStamp, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageText, object[] args, string[] argsAsStrings)
        {
            // The extra stack frame for this method is counted the same way as in the console
            // listener. Debug.WriteLine is a conditional call, so this output appears only in
            // builds with DEBUG defined.
            System.Diagnostics.Debug.WriteLine(Logger.ConstructHeader(timeStamp, externalStackDepth + 1) + Logger.GetFormattedMessage(messageText, argsAsStrings));
        }

        /// <summary>
        /// Slim implementation of IDisposable as no resources are held by this class.
        /// <see cref="ILogSyncListener.Dispose()" />
        /// </summary>
        public void Dispose()
        {
        }
    }
}
