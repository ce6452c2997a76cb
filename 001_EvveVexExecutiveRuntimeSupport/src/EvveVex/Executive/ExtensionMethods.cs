using System;
using System.Collections.Generic;
using System.Linq;

namespace EvveVex.Executive
{
    /// <summary>
    /// Extension methods shared by the parts.
    /// </summary>
    public static class ExtensionMethods
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> values)
        {
            return values == null || !values.Any();
        }

        /// <summary>
        /// True when the text is a GUID other than the empty one.
        /// </summary>
        public static bool IsNonEmptyGuid(this string value)
        {
            return Guid.TryParse(value, out Guid id) && id != Guid.Empty;
        }

        /// <summary>
        /// The items as text, joined by the separator.
        /// </summary>
        public static string ToString<T>(this IEnumerable<T> values, string separator)
        {
            return string.Join(separator, values);
        }

        /// <summary>
        /// The exception's message for display, followed by those of the exceptions inside it
        /// (such as the socket error under a failed connection).
        /// </summary>
        public static string TranslateMessage(this Exception exception)
        {
            var messages = new List<string>();
            for (var e = exception; e != null; e = e.InnerException)
            {
                if (!messages.Contains(e.Message))
                    messages.Add(e.Message);
            }
            return string.Join(" ", messages);
        }

        /// <summary>
        /// Raises an event; does nothing when it has no handlers.
        /// </summary>
        public static void Raise<T>(this Action<T> handler, T args)
        {
            handler?.Invoke(args);
        }
    }

    /// <summary>
    /// Raises events whose handlers may be null.
    /// </summary>
    public static class EventHandlerExtender
    {
        public static void Raise(EventHandler handler, object sender, EventArgs args)
        {
            handler?.Invoke(sender, args);
        }
    }

    /// <summary>
    /// Speed class of a storage profile.
    /// </summary>
    public enum PerformanceClass
    {
        Default,
        Fastest,
        Fast,
        Slow,
        Slowest
    }
}
