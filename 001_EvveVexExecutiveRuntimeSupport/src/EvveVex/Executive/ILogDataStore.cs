/*
 * A store of log messages with a lifetime (load or create, save, close, delete, dispose), pausing
 * and interruption, consistency checks and backups, per-machine sequence numbers, adding, updating
 * and acknowledging messages, filtered and sorted queries, and a history of time zones.
 */
using System;
using EvveVex.Executive.RuntimeSupport;

namespace EvveVex.Executive
{
    /// <summary>
    /// A store of log messages: open, save, back up and query them.
    /// </summary>
    public interface ILogDataStore : IDisposable
    {
        bool Exists(string folderName, string storageName);
        void Create(string folderName, string storageName, bool overwriteIfExists);
        /// <summary>
        /// Optional defaults such as repairIfBroken = true are compiled into each call site and,
        /// for calls made through this interface, taken from here; an implementation's own default
        /// has no effect on those calls, and changing this one takes effect only once the callers
        /// are rebuilt.
        /// </summary>
        void Load(string folderName, string storageName, bool createIfNotExist, bool repairIfBroken = true);
        void LoadFromFile(string fullFileName, bool createIfNotExist, bool repairIfBroken = true);
        void Save();
        void Close();
        bool IsOpen();
        void Delete(string folderName, string storageName);
        bool IsPaused();
        bool IsConsistent();
        void Repair(string folderName, string storageName);
        void Backup();
        void ForceBackup(string folderName, string storageName, string localMachineId, string localMachineName, ulong lastSequenceNumber);
        void ForceMachineInfo(string forMachineId, string machineName, ulong lastSequenceNumber);
        void Pause();
        void Resume();
        void Interrupt();
        string GetFullName();
        LoggerMachineInfo[] GetMachinesInfo(string[] machineIds, bool includeEmptyMachineId);
        bool AddNewLogMessage(LogMessage message);
        int AddNewLogMessages(LogMessage[] messages);
        /// <summary>
        /// Unlike AddNewLogMessages and UpdateExistingLogMessages, which return an int, this and
        /// UpdateLogMessages return an array of messages; the flag decides whether the other
        /// operation may also take place.
        /// </summary>
        LogMessage[] AddLogMessages(LogMessage[] messages, bool updateExisting);
        bool UpdateExistingLogMessage(LogMessage message);
        int UpdateExistingLogMessages(LogMessage[] messages);
        LogMessage[] UpdateLogMessages(LogMessage[] messages, bool addNonExisting);
        /// <summary>
        /// Sequence numbers are ulong and kept per machine id, as ForceBackup and ForceMachineInfo
        /// show by taking a machine id together with its last sequence number.
        /// </summary>
        ulong GetLastSequenceNumber(string forMachineId);
        LogMessageId[] GetLastAcknowledgedIds();
        LogMessageId[] AcknowledgeMessages(LogMessageId[] messageIds);
        DateTime[] GetMessagesTimeRange(LogFilterExpression[] filter);
        int GetMessageCount(LogFilterExpression[] filter, bool unacknowledgedOnly);
        LogMessage[] GetMessages(LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortingBy, int startIndex, int limit);
        LoggerMessageSequence[] GetMessageSequences(LoggerSequenceRange[] machineSeqNums);
        LoggerMessageIdStatistics[] GetMostFrequentMessages(int limit);
        /// <summary>
        /// The found message comes back through an out parameter, so every implementation must
        /// assign it on each path, also when no message matches.
        /// </summary>
        int SearchNext(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound);
        int SearchPrevious(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound);
        TimeZoneInfo GetLastTimeZoneInfo();
        /// <summary>
        /// Lookups take UTC times, and AddTimeZoneInfo records a zone with the UTC time of its
        /// change.
        /// </summary>
        TimeZoneInfo GetTimeZoneInfoAt(DateTime utcTime);
        LoggerTimeZones[] GetTimeZoneHistory();
        bool AddTimeZoneInfo(TimeZoneInfo tzi, DateTime utcTimeOfChange);
    }
}
