using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive.RuntimeSupport
{
  /// <summary>
  /// Serializable range record; DataContractSerializer fills the readonly members without running
  /// the constructor, so no constructor logic applies to received instances.
  /// </summary>
  [DataContract]
  public class LoggerSequenceRange
  {
    /// <summary>
    /// The machine id.
    /// </summary>
    [DataMember] public readonly string MachineId;

    /// <summary>
    /// The first sequence number.
    /// </summary>
    [DataMember] public readonly ulong  FirstSequenceNumber;

    /// <summary>
    /// The last sequence number.
    /// </summary>
    [DataMember] public readonly ulong  LastSequenceNumber;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggerSequenceRange" /> class.
    /// </summary>
    /// <param name="machineId">The machine identifier.</param>
    /// <param name="firstSequenceNumber">The first sequence number.</param>
    /// <param name="lastSequenceNumber">The last sequence number.</param>
    public LoggerSequenceRange(string machineId, ulong firstSequenceNumber, ulong lastSequenceNumber)
    {
      // Stored as given; nothing checks that FirstSequenceNumber is not greater than
      // LastSequenceNumber or that MachineId is non-null.
      MachineId           = machineId          ;
      FirstSequenceNumber = firstSequenceNumber;
      LastSequenceNumber  = lastSequenceNumber ;
    }
  }

  /// <summary>
  /// Per-machine statistics record; the counts and numbers are independent, and nothing ties
  /// LastAcknowledgedNumber to InitialSequenceNumber or LogMessageCount.
  /// </summary>
  [DataContract]
  public class LoggerMachineInfo 
  {
    /// <summary>
    /// The machine id.
    /// </summary>
    [DataMember] public readonly string MachineId;

    /// <summary>
    /// The machine name.
    /// </summary>
    [DataMember] public readonly string MachineName;

    /// <summary>
    /// The first sequence number.
    /// </summary>
    [DataMember] public readonly ulong  InitialSequenceNumber;

    /// <summary>
    /// The log message count.
    /// </summary>
    [DataMember] public readonly ulong  LogMessageCount;

    /// <summary>
    /// The last acknowledged sequence number.
    /// </summary>
    [DataMember] public readonly ulong  LastAcknowledgedNumber;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggerMachineInfo" /> class.
    /// </summary>
    /// <param name="machineId">The machine identifier.</param>
    /// <param name="machineName">The machine name.</param>
    /// <param name="initialSequenceNumber">The first message sequence number.</param>
    /// <param name="logMessageCount">The log message count.</param>
    /// <param name="lastAcknowledgedNumber">The last acknowledged sequence number.</param>
    public LoggerMachineInfo(string machineId, string machineName, ulong initialSequenceNumber, ulong logMessageCount, ulong lastAcknowledgedNumber) 
    {
      // All values are taken as given, with no range or null checks.
      MachineId              = machineId             ;
      MachineName            = machineName           ;
      InitialSequenceNumber  = initialSequenceNumber ;
      LogMessageCount        = logMessageCount       ;
      LastAcknowledgedNumber = lastAcknowledgedNumber;
    }
  }

  /// <summary>
  /// Serializable record pairing a machine id with its messages.
  /// </summary>
  [DataContract]
  public class LoggerMessageSequence 
  {
    /// <summary>
    /// The machine id.
    /// </summary>
    [DataMember] public readonly string       MachineId;

    /// <summary>
    /// The message sequence.
    /// </summary>
    [DataMember] public readonly LogMessage[] MessageSequence;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggerMessageSequence" /> class.
    /// </summary>
    /// <param name="machineId">The machine identifier.</param>
    /// <param name="messageSequence">The message sequence.</param>
    public LoggerMessageSequence(string machineId, LogMessage[] messageSequence)
    {
      MachineId       = machineId       ;
      // The array reference is kept, not copied, so later changes to the caller's array show
      // through this instance.
      MessageSequence = messageSequence ;
    }
  }

  /// <summary>
  /// Serializable repeat count for one message id on one machine.
  /// </summary>
  [DataContract]
  public class LoggerMessageIdStatistics 
  {
    /// <summary>
    /// The machine id.
    /// </summary>
    [DataMember] public readonly string MachineId;

    /// <summary>
    /// The message id.
    /// </summary>
    [DataMember] public readonly string MessageId;

    /// <summary>
    /// The repeat count.
    /// </summary>
    [DataMember] public readonly int    RepeatCount;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggerMessageIdStatistics" /> class.
    /// </summary>
    /// <param name="machineId">The machine identifier.</param>
    /// <param name="messageId">The message identifier.</param>
    /// <param name="repeatCount">The repeat count.</param>
    public LoggerMessageIdStatistics(string machineId, string messageId, int repeatCount)
    {
      MachineId   = machineId ;
      MessageId   = messageId ;
      // Taken as given; a negative count is not rejected.
      RepeatCount = repeatCount;
    }
  }

  /// <summary>
  /// Provides details of a time zone of a logger.
  /// </summary>
  [DataContract]
  public class LoggerTimeZones
  {
    /// <summary>
    /// Gets the time zone.
    /// </summary>
    [DataMember] public readonly TimeZoneInfo TimeZone;

    /// <summary>
    /// Gets the time at which the time zone was set (UTC).
    /// </summary>
    [DataMember] public readonly DateTime     SetAt;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggerTimeZones" /> class.
    /// </summary>
    /// <param name="timeZone">The time zone.</param>
    /// <param name="setAt">The time at which the zone was set (UTC).</param>
    public LoggerTimeZones(TimeZoneInfo timeZone, DateTime setAt) 
    {
      // Kept as passed; SetAt is not converted to UTC, so callers must already pass a UTC time.
      TimeZone = timeZone;
      SetAt    = setAt;
    }
  }
}
