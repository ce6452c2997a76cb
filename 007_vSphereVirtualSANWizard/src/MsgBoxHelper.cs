using System;
using System.Windows;
using EvveVex.SmartDeployment.Engine.Common;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// The class providing the message boxes functions.
    /// </summary>
    internal class MsgBoxHelper
    {
        /// <summary>
        /// The property indicating if the app should work in a silent mode (is run not using GUI).
        /// </summary>
        static private Lazy<bool> silentMode => new Lazy<bool>(() =>
        {
            // Silent mode means the app is not in wizard mode. Every helper below then only logs
            // and returns a fixed result.
            if (!OblaVio.App.IsWizardMode)
            {
                Log.LogInfo("Running in unattended mode");
                return true;
            }
            return false;
        });

        /// <summary>
        /// The function that shows a message box indicating a simple information.
        /// </summary>
        /// <param name="src">the source of the request</param>
        /// <param name="message">the message</param>
        /// <param name="title">the message box title</param>
        /// <returns></returns>
        static public MessageBoxResult ShowAlertInfo(object src, string message, string title = "Info")
        {
            // The caller's type name tags the log line. A null source gives empty brackets instead
            // of throwing.
            Log.LogInfo("[" + src?.GetType().Name + "] " + message);
            if (silentMode.Value)
                return MessageBoxResult.OK;

            // This info box uses the warning icon, the same one as ShowAlertWarning.
            return MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// The function that shows a message box indicating a warning message.
        /// </summary>
        /// <param name="src">the source of the request</param>
        /// <param name="message">the message</param>
        /// <param name="title">the message box title</param>
        /// <returns></returns>
        static public MessageBoxResult ShowAlertWarning(object src, string message, string title = "Warning")
        {
            Log.LogWarning("[" + src?.GetType().Name + "] " + message);
            if (silentMode.Value)
                return MessageBoxResult.OK;

            return MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// The function that shows a message box indicating an error.
        /// </summary>
        /// <param name="src">the source of the request</param>
        /// <param name="message">the message</param>
        /// <param name="title">the message box title</param>
        /// <returns></returns>
        static public MessageBoxResult ShowAlertError(object src, string message, string title = "Error")
        {
            Log.LogError("[" + src?.GetType().Name + "] " + message);
            // In silent mode the error is only logged and OK is returned, so callers cannot tell
            // that no one saw it.
            if (silentMode.Value)
                return MessageBoxResult.OK;

            return MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// The function that shows a message box indicating an error.
        /// </summary>
        /// <param name="src">the source of the request</param>
        /// <param name="message">the message</param>
        /// <param name="ex">Exception</param>
        /// <param name="title">the message box title</param>
        /// <returns></returns>
        static public MessageBoxResult ShowAlertError(object src, string message, Exception ex, string title = "Error")
        {
            Log.LogError("[" + src?.GetType().Name + "] " + message);
            // The exception and the stack traces are logged even in silent mode, so unattended
            // runs keep the diagnostics.
            Log.LogError(ex);
            // ex must not be null, because it is read without a check.
            if (!string.IsNullOrEmpty(ex.StackTrace))
                Log.LogError("Exception stack trace: " + ex.StackTrace);

            // Only the first inner exception's stack trace is logged. Deeper nested exceptions are
            // not walked.
            if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.StackTrace))
                Log.LogError("Inner exception stack trace: " + ex.InnerException.StackTrace);            

            if (silentMode.Value)
                return MessageBoxResult.OK;

            return MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// The function that shows a message box with Yes/No buttons to let a user action.
        /// </summary>
        /// <param name="src">the source of the request</param>
        /// <param name="message">the message</param>
        /// <param name="title">the message box title</param>
        /// <returns></returns>
        static public MessageBoxResult ShowAlertYesNo(object src, string message, string title = "Info")
        {
            Log.LogInfo("[" + src?.GetType().Name + "] " + message);
            // Unattended runs always answer No, so any question asked through this helper takes
            // the declining path without a user.
            if (silentMode.Value)
                return MessageBoxResult.No;

            return MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }
    }
}
