using System.Diagnostics;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Error traces of the runtime support code itself, for failures that cannot go to the log.
    /// </summary>
    internal static class Debug
    {
        /// <summary>
        /// Writes "Type.method: title" and the details to the trace listeners.
        /// </summary>
        public static void EmitError(object sender, string method, string title, string details)
        {
            Trace.TraceError("{0}.{1}: {2}\r\n{3}", sender?.GetType().Name, method, title, details);
        }
    }
}
