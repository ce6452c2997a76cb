using System;
using System.Runtime.Serialization;
using EvveVex.Executive.RuntimeSupport;

namespace EvveVex.Executive
{
    /// <summary>
    /// Identifies a stored log message: the machine that logged it and its sequence number there.
    /// </summary>
    [DataContract]
    public class LogMessageId
    {
        public LogMessageId(string machineId, ulong sequenceNumber)
        {
            MachineId = machineId;
            SequenceNumber = sequenceNumber;
        }

        [DataMember] public string MachineId { get; private set; }
        [DataMember] public ulong SequenceNumber { get; private set; }
    }

    /// <summary>
    /// The origin of a log message. Id and caption are never null, as the stores require them.
    /// </summary>
    [DataContract]
    public class LogSource
    {
        public LogSource() : this(string.Empty, LogSourceType.Message, string.Empty) { }

        public LogSource(string sourceId, LogSourceType sourceType, string sourceCaption)
        {
            SourceId = sourceId ?? string.Empty;
            SourceType = sourceType;
            SourceCaption = sourceCaption ?? string.Empty;
        }

        [DataMember] public string SourceId { get; private set; }
        [DataMember] public LogSourceType SourceType { get; private set; }
        [DataMember] public string SourceCaption { get; private set; }
    }

    /// <summary>
    /// A log message as queued, stored and sent to the log agent. Made by <see cref="LogMessageSupport.CreateLogMessage"/>.
    /// </summary>
    [DataContract]
    public class LogMessage
    {
        [DataMember] public DateTime TimeStamp { get; internal set; }
        [DataMember] public LogMessageId Id { get; internal set; }
        [DataMember] public string MachineName { get; internal set; }
        [DataMember] public LogLevel Level { get; internal set; }
        [DataMember] public LogVisibility Visibility { get; internal set; }
        [DataMember] public bool HighPriority { get; internal set; }
        /// <summary>The message text; a format string for <see cref="MessageData"/>.</summary>
        [DataMember] public string MessageText { get; internal set; }
        /// <summary>The format arguments, as text.</summary>
        [DataMember] public string[] MessageData { get; internal set; }
        [DataMember] public string UserId { get; internal set; }
        [DataMember] public string UserName { get; internal set; }
        /// <summary>The logging method, as "Class.Method".</summary>
        [DataMember] public string Caller { get; internal set; }
        [DataMember] public LogSource[] Sources { get; internal set; }
    }

    /// <summary>
    /// Creates log messages and converts machine ids.
    /// </summary>
    public static class LogMessageSupport
    {
        /// <summary>
        /// The id of an unknown machine: the empty GUID.
        /// </summary>
        public static readonly string EmptyId = GuidToId(Guid.Empty);

        public static LogMessage CreateLogMessage(DateTime timeStamp, string machineId, string machineName, ulong sequenceNumber,
            LogLevel level, LogVisibility visibility, bool highPriority, string messageText, string[] messageData,
            string userId, string userName, string caller, LogSource[] sources)
        {
            return new LogMessage
            {
                TimeStamp = timeStamp, Id = new LogMessageId(machineId, sequenceNumber), MachineName = machineName,
                Level = level, Visibility = visibility, HighPriority = highPriority, MessageText = messageText,
                MessageData = messageData, UserId = userId, UserName = userName, Caller = caller, Sources = sources
            };
        }

        public static string GuidToId(Guid id)
        {
            return id.ToString("D");
        }

        /// <summary>
        /// A null or empty id gives the empty GUID.
        /// </summary>
        public static Guid IdToGuid(string id)
        {
            return string.IsNullOrEmpty(id) ? Guid.Empty : new Guid(id);
        }

        /// <summary>
        /// The message text formatted with its data.
        /// </summary>
        public static string GetFormattedMessage(LogMessage message)
        {
            return Logger.GetFormattedMessage(message.MessageText, message.MessageData);
        }
    }
}
