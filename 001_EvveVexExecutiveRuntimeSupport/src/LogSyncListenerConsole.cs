/*
 * Writes each received log message as one console line, coloured by its level, with a header from
 * Logger placed before the formatted message text; sources, visibility, priority and raw args go
 * unused.
 */
using System;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Simple logging listener which logs to a console window.
    /// </summary>
    public class LogSyncListenerConsole : ILogSyncListener
    {
        /// <summary>
        /// <see cref="ILogListener.OnNewLogMessage(int,LogLevel,DateTime,LogSource[],LogVisibility,bool,string,object[],string[])" />
        /// </summary>
        public void OnNewLogMessage(int externalStackDepth, LogLevel level, DateTime timeStamp, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageText, object[] args, string[] argsAsStrings)
        {
            // White is the fallback, so any level not named in the switch below prints in white.
            ConsoleColor textColor = ConsoleColor.White;

            // Levels map to colours: Trace gray, Normal white, Warning yellow, Error red, Status
            // green.
            switch (level)
            {
                case LogLevel.Trace:
                    textColor = ConsoleColor.Gray;
                    break;
                case LogLevel.Normal:
                    textColor = ConsoleColor.White;
                    break;
                case LogLevel.Warning:
                    textColor = ConsoleColor.Yellow;
                    break;
                case LogLevel.Error:
                    textColor = ConsoleColor.Red;
                    break;
                case LogLevel.Status:
                    textColor = ConsoleColor.Green;
                    break;
            }

            // Nothing is inserted between header and message, and the stack depth passed on is one
            // more than the depth this method received.
            string finalString = Logger.ConstructHeader(timeStamp, externalStackDepth + 1) + Logger.GetFormattedMessage(messageText, argsAsStrings);

            ColorConsole.WriteLine(textColor, finalString);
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
