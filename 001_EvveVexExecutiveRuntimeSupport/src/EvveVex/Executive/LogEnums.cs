using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Kind of a log source (stored as a small integer).
    /// </summary>
    public enum LogSourceType : short
    {
        Message,
        Component,
        Utility
    }

    /// <summary>
    /// Level of a log message (stored as a tiny integer). Logger emits Trace to Diagnostic;
    /// Normal and Status are the console's names.
    /// </summary>
    public enum LogLevel : byte
    {
        Trace,
        Info,
        Warning,
        Error,
        Diagnostic,
        Normal,
        Status
    }

    /// <summary>
    /// Who may see a log message.
    /// </summary>
    [Flags]
    public enum LogVisibility : byte
    {
        None = 0,
        Debug = 1,
        Administrator = 2,
        ReleaseLog = 4,
        Internal = 8,
        IgnoreDBFltr = 16,
        Hidden = 32
    }

    /// <summary>
    /// Status of the logging service.
    /// </summary>
    [Flags]
    public enum LogStatus
    {
        Ok = 0,
        LogDatabasePaused = 1,
        LogDatabaseFaulted = 2,
        LogAgentQueueIsFull = 4,
        LogAgentFlooded = 8
    }

    /// <summary>
    /// Kind of log data store.
    /// </summary>
    public enum LogDataStoreType
    {
        Default,
        Stub,
        DbSqlCompact
    }

    /// <summary>
    /// Message fields a filter or a sort applies to.
    /// </summary>
    public enum LogParameterNames
    {
        Level,
        Visibility,
        HighPriority,
        SourceCaption,
        SourceId,
        SourceType,
        MachineId,
        MachineName,
        DBUserId,
        DBUserName,
        TimeStamp,
        SequenceNumber,
        MessageText
    }

    /// <summary>
    /// Operators of a filter expression.
    /// </summary>
    public enum LogExpressionOperators
    {
        Equal,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        Between,
        InList
    }

    /// <summary>
    /// Categories of log prefilters.
    /// </summary>
    public enum LogPrefilterCategory
    {
        SourceCaptions,
        SourceIds,
        SourceTypes,
        LogVisibilities,
        LogLevels
    }
}
