using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// One condition on stored log messages: Parameter Operation Value.
    /// </summary>
    [DataContract]
    public class LogFilterExpression
    {
        /// <summary>
        /// Separates the values of a Between or InList expression.
        /// </summary>
        public const char VALUE_SEPARATOR = ';';

        [DataMember] public LogParameterNames Parameter { get; set; }
        [DataMember] public LogExpressionOperators Operation { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public bool InvertOperation { get; set; }

        /// <summary>
        /// Splits a value into its parts, e.g. "1;5" gives {"1", "5"}.
        /// </summary>
        public static string[] SplitToValues(string value)
        {
            return value == null ? new string[0] : value.Split(VALUE_SEPARATOR);
        }
    }

    /// <summary>
    /// One sort key for stored log messages.
    /// </summary>
    [DataContract]
    public class LogSortCriteria
    {
        [DataMember] public LogParameterNames Parameter { get; set; }
        [DataMember] public bool SortDescending { get; set; }
    }

    /// <summary>
    /// Prefilter lists, one for each category; null means no filter in that category.
    /// </summary>
    [DataContract]
    public class LogPrefilters
    {
        [DataMember] public string[] SourceCaptions { get; set; }
        [DataMember] public string[] SourceIds { get; set; }
        [DataMember] public LogSourceType[] SourceTypes { get; set; }
        [DataMember] public LogVisibility[] LogVisibilities { get; set; }
        [DataMember] public LogLevel[] LogLevels { get; set; }
    }

    /// <summary>
    /// The allow and suppress prefilters of a machine.
    /// </summary>
    [DataContract]
    public class LogMachinePrefilters
    {
        [DataMember] public LogPrefilters AllowedPrefilters { get; set; }
        [DataMember] public LogPrefilters SuppressedPrefilters { get; set; }
    }
}
