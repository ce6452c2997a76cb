using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
  /// <summary>
  /// Derive from LogDataStoreBase to inherit all the boilerplate functionality of a log data store.
  /// </summary>
  public abstract class LogDataStoreBase : MarshalByRefObject, ILogDataStore, IDisposable
  {
    /// <summary>
    /// Stores SDS-specific information.
    /// </summary>
    protected class ServerInfo
    {      
      public readonly string ServerId;
      public readonly string ServerName;      
      public readonly ulong LastSequenceNumber;
      public readonly ulong AcknowledgedSequenceNumber;

      /// <summary>
      /// Constructor used to set all the fields.
      /// </summary>
      public ServerInfo(string serverId, string serverName, ulong lastSequenceNumber, ulong acknowledgedSequenceNumber)
      {        
        ServerId                   = serverId;
        ServerName                 = serverName;        
        LastSequenceNumber         = lastSequenceNumber;
        AcknowledgedSequenceNumber = acknowledgedSequenceNumber;
      }
    }

    /// <summary>
    /// This enumeration defines return values for certain methods.
    /// </summary>
    public enum LogErrors
    {
      /// <summary>
      /// The operation completed successfully.
      /// </summary>
      Success = 0,
      /// <summary>
      /// An unknown/unexpected error occurred while processing this logging operation.
      /// An attempt to resume the operation may be made.
      /// </summary>
      Unknown = 1,           
      /// <summary>
      /// A new log message has a conflicting ID with an existing message.
      /// This failure is not usually not recoverable unless steps are taken to
      /// change one of the conflicting log message IDs.
      /// </summary>
      MessageAlreadyExists = 2,
      /// <summary>
      /// An update log message has a conflicting ID since there is no existing message
      /// with the ID whose content should be updated.
      /// This failure is not usually not recoverable unless there is a way to map the 
      /// updated already-existing message to a new message.
      /// </summary>
      MessageDoesNotExist = 3,
      /// <summary>
      /// A new message is too big to be added to storage and error handling preference is set to fail.
      /// This failure is only recoverable if storage limit or preference is changed and there is a way
      /// to trim the log message that is too big.
      /// </summary>
      MessageTooBig = 4,
    };

    #region Public Methods

    /// <summary>
    /// Returns true if a stream with the specified folder name and storage name exists.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>
    /// <returns>True or false.</returns>
    public bool Exists(string folderName, string storageName)
    {
      // Reads go through the same lock as writes, so Exists waits while a batch is running.
      using(mLock.Lock())
        return ExistsInternal(folderName, storageName);
    }

    /// <summary>
    /// Creates an empty store with the specified name.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the created locked storage.</param>    
    /// <param name="overwriteIfExists">True to overwrite the target file if exists, false to keep the file as is.</param>
    public void Create(string folderName, string storageName, bool overwriteIfExists)
    {
      using(mLock.Lock())
      {        
        // A paused storage keeps its name for Resume, so it must be closed or resumed before
        // another one is created.
        if(mIsPaused)
          throw new LoggingStoragePausedException("Close or resume the old storage before creating a new one.");

        // A stale interrupt from earlier work is cleared so that it does not stop the first batch
        // on the new storage.
        Interlocked.Exchange(ref mInterlockedInterrupted, 0);
        CreateInternal(folderName, storageName, overwriteIfExists, null);
      }
    }

    /// <summary>
    /// Loads a storage from file.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>
    /// <param name="createIfNotExist">True if the storage should be created if does not already exist.</param>
    public void Load(string folderName, string storageName, bool createIfNotExist, bool repairIfBroken = true)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Close or resume the old storage before opening a new one.");

        Interlocked.Exchange(ref mInterlockedInterrupted, 0);
        LoadInternal(folderName, storageName, true, createIfNotExist, repairIfBroken);
      }
    }

    /// <summary>
    /// Opens a storage from file.
    /// </summary>
    /// <param name="fullFileName">File name of the locked storage (disregarding any extension),
    /// including path.</param>    
    /// <param name="createIfNotExist">True to create a file if doesn't exist, false otherwise.</param>
    public void LoadFromFile(string fullFileName, bool createIfNotExist, bool repairIfBroken = true)
    {
      using (mLock.Lock())
      {
        if (mIsPaused)
          throw new LoggingStoragePausedException("Close or resume the old storage before opening a new one.");

        Interlocked.Exchange(ref mInterlockedInterrupted, 0);
        LoadFromFileInternal(fullFileName, true, createIfNotExist, repairIfBroken);
      }
    }
        
    /// <summary>
    /// If the stream is open, but changes may have not been saved.
    /// Some storages (non-database) may not need to implement this method.    
    /// </summary>
    public void Save()
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot save paused storage.");

        SaveInternal();
      }
    }

    /// <summary>
    /// Closes the open stream.
    /// </summary>
    public void Close()
    {            
      // The interrupt flag is cleared before taking the lock. An Interrupt() issued meanwhile
      // still reaches the running batch, which holds the lock until it finishes.
      Interlocked.Exchange(ref mInterlockedInterrupted, 0);          
      using (mLock.Lock())
      {
        // The paused flag is cleared before closing, so Close also ends a pause. This is the only
        // way out of a pause other than Resume.
        mIsPaused = false;
        // true resets the stored name, unlike the pause close, so the closed storage cannot be
        // resumed afterwards.
        CloseInternal(true);
      }
    }

    /// <summary>
    /// Returns true if stream is open.
    /// </summary>
    /// <returns>True or false.</returns>
    public bool IsOpen()
    {
      using (mLock.Lock())
        return IsOpenInternal();          
    }

    /// <summary>
    /// Deletes locked storage.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>
    public void Delete(string folderName, string storageName)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Close or resume the old storage before deleting it.");

        // An open storage is closed with its name reset before deletion, so the files are not held
        // open while they are removed.
        if (IsOpenInternal())
        {
          Interlocked.Exchange(ref mInterlockedInterrupted, 0);
          CloseInternal(true);
        }        
        DeleteInternal(folderName, storageName);
      }
    }

    /// <summary>
    /// Returns true if the storage is paused.
    /// </summary>
    public bool IsPaused()
    {
      using (mLock.Lock())
        return mIsPaused;          
    }

    /// <summary>
    /// Runs a sequential check against all log messages and returns true is the set
    /// of all messages has no holes.
    /// </summary>
    /// <remarks>
    /// Can only be called on an open storage.
    /// </remarks>
    public bool IsConsistent()
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot check paused storage for consistency.");

        var holes = new List<LoggerSequenceRange>();
        
        // true asks for the empty machine id to be included, so messages stored without a machine
        // id are checked as well.
        var machineIds = GetMachineIdsInternal(true);

        foreach (var machineId in machineIds)
        {
          var first = GetFirstMessageInternal(machineId);

          var last = GetLastMessageInternal(machineId);

          // A machine with no first or last message has nothing to compare and is skipped.
          if ((first != null) && (last != null))
          {
            var firstNum = first.Id.SequenceNumber;
            var lastNum = last.Id.SequenceNumber;

            var seqNum = firstNum;
            while (seqNum <= lastNum)
            {
              // If range is wide or there are bunch of records with the same timestamp, then the memory
              // becomes a problem, so limit it to 1000 messages at a time
              var last2 = Math.Min(seqNum + COMPARE_BLOCK, lastNum);

              // GetMessageSequenceInternal is documented as [first, last). CheckSequence, however,
              // treats last2 as inclusive, so it expects the returned block to contain last2.
              var messages = GetMessageSequenceInternal(machineId, seqNum, last2);

              if (!CheckSequence(machineId, holes, seqNum, last2, messages))
                return false;

              // The next block starts right after the inclusive end of this one, so no number is
              // checked twice.
              seqNum = last2 + 1;
            }    
          }          
        }

        // holes is only filled on paths that already returned false, so reaching here with holes
        // means an earlier block had gaps.
        if (holes.Count > 0)
          return false;
        else
          return true;
      }      
    }

    /// <summary>
    /// Runs heuristic routine to repair a corrupt storage.
    /// </summary>
    /// <remarks>
    /// Can only be called on an open storage.
    /// </remarks>
    /// <param name="folderName">Name of the folder where the broken storage is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the broken storage.</param>    
    public void Repair(string folderName, string storageName)
    {
      using (mLock.Lock())
        RepairInternal(folderName, storageName);      
    }

    /// <summary>
    /// Stores existing data to a different file and creates a new storage.
    /// </summary>
    public void Backup()
    {
      using (mLock.Lock())
        BackupUnsafe();
    }

    /// <summary>
    /// Backups current messages into new storage and creates new one, even if the old one is not big enough to set a new backup.
    /// </summary>
    /// <param name="folderName">Name of the folder where the broken storage is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the broken storage.</param>
    /// <param name="localMachineId">Local SDS machine id.</param>
    /// <param name="localMachineName">Local SDS machine name. This value can be null or string.Empty, if SDS machine name is the same as Id.</param>
    /// <param name="lastSequenceNumber">Last message sequence number.</param>    
    public void ForceBackup(string folderName, string storageName, string localMachineId, string localMachineName, ulong lastSequenceNumber)
    {
      using (mLock.Lock())
      {
        // The acknowledged number starts at 0, so nothing for the local machine counts as
        // acknowledged in the new storage.
        var localServInfo = new ServerInfo(localMachineId, localMachineName, lastSequenceNumber, 0);
        // No open check or pause check is made here. The target storage is renamed and recreated
        // by name, whatever state the current one is in.
        BackupUnsafe(folderName, storageName, new[] { localServInfo });
      }
    }

    /// <summary>
    /// Stores serrver info into storage.
    /// </summary>
    /// <param name="forMachineId">Local SDS machine id.</param>
    /// <param name="machineName">Local SDS machine name.</param>
    /// <param name="lastSequenceNumber">Last sequence number which gets overwritten by this method if possible.</param>    
    public void ForceMachineInfo(string forMachineId, string machineName, ulong lastSequenceNumber)
    {
      using (mLock.Lock())
      {
        // This overwrites the stored info for the machine, with the acknowledged number set to 0.
        var localServInfo = new ServerInfo(forMachineId, machineName, lastSequenceNumber, 0);
        SetServerInfoInternal(localServInfo);
      }
    }

    /// <summary>
    /// Pauses storage for writing. All reading methods that require locking might be blocked.
    /// Releases the store name until Resume is called.
    /// Pausing paused storage is ignored.
    /// Can be used only if the store is open.
    /// </summary>
    public void Pause()
    {
      using (mLock.Lock())
        PauseUnsafe();
    }

    /// <summary>
    /// Resumes previously paused storage.
    /// Can only be called if storage is open and paused or not open.
    /// </summary>
    public void Resume()
    {
      using (mLock.Lock())
        ResumeUnsafe();
    }

    /// <summary>
    /// Interrupts adding or updating log messages.
    /// An interrupted operation just stops processing steps and all the already
    /// committed messages stay in the logging storage.
    /// </summary>
    public void Interrupt()
    {
      // No lock is taken here, so a caller can interrupt while another thread holds mLock inside a
      // batch loop.
      Interlocked.Exchange(ref mInterlockedInterrupted, 1);
    }

    /// <summary>
    /// Returns the full path to the storage, including the name of the storage.
    /// </summary>
    public string GetFullName()
    {
      // The name is read without the lock.
      return GetFullNameInternal();
    }

    /// <summary>
    /// Returns a collection of machined ids of messages stored in the system.
    /// </summary>    
    public LoggerMachineInfo[] GetMachinesInfo(string[] machineIds, bool includeEmptyMachineId)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetMachinesInfoInternal(machineIds, includeEmptyMachineId);
      }
    }
    
    /// <summary>
    /// Adds a new log message to store.
    /// Sets commit check point for successful operation.
    /// Returns false if something went wrong or it has been interrupted.
    /// </summary>
    public bool AddNewLogMessage(LogMessage message)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        if(!EnsureSize(new[] { message }))
          return false;

        return AddLogMessageInternal(message) == LogErrors.Success;
      }
    }

    /// <summary>
    /// Adds new log messages to store.
    /// Returns the number of messages added to the storage before the first failure.
    /// Stops processing when interrupted.    
    /// </summary>    
    public int AddNewLogMessages(LogMessage[] messages)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        if(!EnsureSize(messages))
          return 0;

        // The flag is reset after EnsureSize, so only Interrupt calls made during this batch stop
        // it.
        Interlocked.Exchange(ref mInterlockedInterrupted, 0);

        for (int i = 0; i < messages.Length; ++i)
        {
          // CompareExchange reads and clears the flag in one step. An interrupt stops exactly one
          // batch and returns the count already added.
          if (Interlocked.CompareExchange(ref mInterlockedInterrupted, 0, 1) == 1)
          {
            return i;            
          }
          // Processing stops at the first failure. Messages before index i stay committed, and the
          // rest are not attempted.
          if (AddLogMessageInternal(messages[i]) != LogErrors.Success)
          {            
            return i;
          }
        }
        
        return messages.Length;
      }
    }

    /// <summary>
    /// Adds new log messages to store.
    /// Returns messages that were not added. If updateExisting==True then messages that already exist are updated instead
    /// and only those that could not be updated are returned.
    /// </summary>
    public LogMessage[] AddLogMessages(LogMessage[] messages, bool updateExisting)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        // A failed backup returns all messages as unsuccessful, since none were added.
        if(!EnsureSize(messages))
          return messages;

        var messagesUnsuccessfull = new List<LogMessage>(messages.Length);

        for (int i = 0; i < messages.Length; ++i)
        {
          var msg = messages[i];
          // Every message is tried. Only MessageAlreadyExists may fall back to an update, and any
          // other error lists the message as unsuccessful.
          LogErrors err = AddLogMessageInternal(msg);
          if (err != LogErrors.Success)
          {
            if (err == LogErrors.MessageAlreadyExists)
            {
              if (updateExisting)
              {
                if (UpdateLogMessageInternal(msg) != LogErrors.Success)
                  messagesUnsuccessfull.Add(msg);
              }
              else
                messagesUnsuccessfull.Add(msg);
            }
            else
              messagesUnsuccessfull.Add(msg);
          }
        }

        return messagesUnsuccessfull.ToArray();
      }
    }

    /// <summary>
    /// Updates existing log message in storage.
    /// </summary>
    public bool UpdateExistingLogMessage(LogMessage message)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        return (UpdateLogMessageInternal(message) == LogErrors.Success);
      }
    }

    /// <summary>
    /// Updates existing log messages in storage. Returns number of messages processed.
    /// Stops processing when interrupted.
    /// </summary>
    public int UpdateExistingLogMessages(LogMessage[] messages)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        // There is no EnsureSize call here, since updates are never checked for size.
        Interlocked.Exchange(ref mInterlockedInterrupted, 0);

        for (int i = 0; i < messages.Length; ++i)
        {
          if (Interlocked.CompareExchange(ref mInterlockedInterrupted, 0, 1) == 1)
          {
            return i;            
          }
          if (UpdateLogMessageInternal(messages[i]) != LogErrors.Success)
          {            
            return i;
          }
        }

        return messages.Length;
      }
    }

    /// <summary>
    /// Updates existing log messages in storage. Returns messages that were not updated. If addNonExisting==True then adds messages that could not be updated because
    /// message does not exist.
    /// </summary>
    public LogMessage[] UpdateLogMessages(LogMessage[] messages, bool addNonExisting)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        var messagesUnsuccessfull = new List<LogMessage>(messages.Length);

        for (int i = 0; i < messages.Length; ++i)
        {
          var msg = messages[i];
          // This mirrors AddLogMessages. Only MessageDoesNotExist may fall back to an add, and no
          // size check or backup runs first.
          LogErrors err = UpdateLogMessageInternal(msg);
          if (err != LogErrors.Success)
          {
            if (err == LogErrors.MessageDoesNotExist)
            {
              if (addNonExisting)
              {
                if (AddLogMessageInternal(msg) != LogErrors.Success)
                  messagesUnsuccessfull.Add(msg);
              }
              else
                messagesUnsuccessfull.Add(msg);
            }
            else
              messagesUnsuccessfull.Add(msg);
          }
        }

        return messagesUnsuccessfull.ToArray();
      }
    }

    /// <summary>
    /// Returns the sequence number of the most recently added (or updated) log message.
    /// </summary>    
    public ulong GetLastSequenceNumber(string forMachineId)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetLastSequenceNumberInternal(forMachineId);
      }
    }

    /// <summary>
    /// Returns a collection of messages identifiers that were last acknowledged.
    /// </summary>    
    public LogMessageId[] GetLastAcknowledgedIds()
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetLastAcknowledgedIdsInternal();
      }
    }

    /// <summary>
    /// Acknowledges messages with the specified IDs.
    /// </summary>    
    public LogMessageId[] AcknowledgeMessages(LogMessageId[] messageIds)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        return AcknowledgeIdsInternal(messageIds);
      }
    }

    /// <summary>
    /// Returns a range of time specified by two UTC timestamps frame of certain
    /// time and event filters such as machine id, client id, facility id and priority range.
    /// Array of length zero means that no messages were found.
    /// </summary>    
    public DateTime[] GetMessagesTimeRange(LogFilterExpression[] filter)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetMessagesTimeRangeInternal(filter);
      }            
    }

    /// <summary>
    /// Returns count of event messages filtered by time and event filters such as machine id, client id, facility id and priority range.
    /// </summary>
    public int GetMessageCount(LogFilterExpression[] filter, bool unacknowledgedOnly)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetMessageCountInternal(filter, unacknowledgedOnly);
      }
    }

    /// <summary>
    /// Returns list of event messages filtered by time and event filters such as machine id, client id, facility id and priority range.
    /// start and limit values can be used for paging. limit of -1 means unlimited.
    /// </summary>    
    public LogMessage[] GetMessages(LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortingBy, int startIndex, int limit)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetMessagesInternal(filter, unacknowledgedOnly, sortingBy, startIndex, limit);
      }
    }

    /// <summary>
    /// Returns a collection continuous sequences of messages, one collection of messages for each 
    /// combination of machine and message sequence range.
    /// Returned collection of messages includes the first sequence number but not the last sequence number,
    /// i.e. [first, last).
    /// </summary>
    public LoggerMessageSequence[] GetMessageSequences(LoggerSequenceRange[] machineSeqNums)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        var messageSequences = new List<LoggerMessageSequence>(machineSeqNums.Length);

        for (int i = 0; i < machineSeqNums.Length; ++i)
        {
          var machineSeqNum = machineSeqNums[i];
          var messages = GetMessageSequenceInternal(machineSeqNum.MachineId, machineSeqNum.FirstSequenceNumber, machineSeqNum.LastSequenceNumber);
          messageSequences.Add(new LoggerMessageSequence(machineSeqNum.MachineId, messages));
        }

        return messageSequences.ToArray();
      }
    }

    /// <summary>
    /// Returns a list of messages ordered by the number of occurrences.
    /// limited by number and number of times.
    /// </summary>    
    public LoggerMessageIdStatistics[] GetMostFrequentMessages(int limit)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetMostFrequentMessagesInternal(limit);
      }
    }

    /// <summary>
    /// Sequentially searches for the next event message in a collection of event messages filtered by time range and event filters such as machine id,
    /// client id, facility id and priority range. Message must contain searchString in one of its fields.    
    /// Returns one of three SearchResult values.
    /// If SearchResult.StringFound is the return value then logMessageFound contains the message that has been found.
    /// </summary>
    public int SearchNext(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot search in paused storage.");

        return SearchNextInternal(filter, sortBy, currentLogMessageId, searchString, out logMessageFound);
      }
    }

    /// <summary>
    /// Sequentially searches for the previous event message in a collection of event messages filtered by time range and event filters such as machine id,
    /// client id, facility id and priority range. Message must contain searchString in one of its fields.    
    /// Returns one of three SearchResult values.
    /// If SearchResult.StringFound is the return value then logMessageFound contains the message that has been found.
    /// </summary>
    public int SearchPrevious(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot search in paused storage.");

        return SearchPreviousInternal(filter, sortBy, currentLogMessageId, searchString, out logMessageFound);
      }
    }
    
    /// <summary>
    /// Returns the most up-to-date time zone record.
    /// In case of disambiguities such as several TZ ids matching the same system name,
    /// picks the closest one matching time offset at the current time.
    /// </summary>
    /// <returns>Up-to-date time zone information.</returns>
    public TimeZoneInfo GetLastTimeZoneInfo()
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetLastTimeZoneInfoInternal();
      }
    }

    /// <summary>
    /// Returns the time zone record valid for the specified UTC system timestamp.
    /// In case of disambiguities such as several TZ ids matching the same system name,
    /// picks the closest one matching time offset at the specified UTC time.
    /// </summary>
    /// <returns>Up-to-date time zone information.</returns>
    public TimeZoneInfo GetTimeZoneInfoAt(DateTime utcTime)
    {
      using (mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetTimeZoneInfoAtInternal(utcTime);
      }
    }

    /// <summary>
    /// Returns the full history until the current time of any and all SDS time zone changes.
    /// </summary>
    /// <returns>The full history until the current time of any and all SDS time zone changes.</returns>
    public LoggerTimeZones[] GetTimeZoneHistory()
    {
      using(mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot read from paused storage.");

        return GetTimeZoneHistoryInternal();
      }
    }

    /// <summary>
    /// Appends new time zone info to the log.
    /// If the system time zone information is already in logging store no action is taken and 
    /// this method returns true.
    /// </summary>    
    /// <param name="tzi">System time information to add.</param>
    /// <param name="utcTimeOfChange">UTC time when system time change occured, i.e the first timestamp when 
    /// new time zone applies.</param>
    /// <returns>True if successful.
    /// False is some sort of failure occurs or the TZ data is already in log.</returns>
    public bool AddTimeZoneInfo(TimeZoneInfo tzi, DateTime utcTimeOfChange)
    {
      using(mLock.Lock())
      {
        if(mIsPaused)
          throw new LoggingStoragePausedException("Cannot write to paused storage.");

        return AddTimeZoneInfoInternal(tzi, utcTimeOfChange);
      }
    }

    /// <summary>
    /// Closes the open stream.
    /// </summary>
    public virtual void Dispose()
    {      
      // The guard is a plain flag without a lock, so two threads disposing at once can both call
      // Close.
      if (mIsDisposed)
        return;

      mIsDisposed = true;

      try
      {
        Close();
      }
      catch(Exception x)
      {
        // Close failures are only logged, so Dispose never throws.
        Debug.EmitError(this, "Dispose()", "Nested exception", x.ToString());
      }
    }
    #endregion    

    #region Internal Methods

    /// <summary>
    /// Returns true if the storage exists (e.g. if the disk file has been created). false - otherwise.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>
    /// <returns>True or false.</returns>
    protected abstract bool ExistsInternal(string folderName, string storageName);

    /// <summary>
    /// Deletes the entire locked storage.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>
    protected abstract void DeleteInternal(string folderName, string storageName);

    /// <summary>
    /// Renames the storage.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="oldStorageName">Original storage name.</param>
    /// <param name="newStorageName">New storage name.</param>    
    protected abstract void RenameInternal(string folderName, string oldStorageName, string newStorageName);

    /// <summary>
    /// Creates a new storage.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>    
    /// <param name="overwriteIfExists">True to overwrite the target file if exists, false to keep the file as is.</param>
    /// <param name="oldServersInfo">Information about servers.</param>
    protected abstract void CreateInternal(string folderName, string storageName, bool overwriteIfExists, ServerInfo[] oldServersInfo);

    /// <summary>
    /// Loads a locked storage.
    /// </summary>
    /// <param name="folderName">Name of the folder where the data store is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the locked storage.</param>    
    /// <param name="createIfNotExist">True to create a file if doesn't exist, false otherwise.</param>
    protected abstract void LoadInternal(string folderName, string storageName, bool resetName, bool createIfNotExist, bool repairIfBroken);
        
    /// <summary>
    /// Loads a locked storage.
    /// </summary>
    /// <param name="fullFileName">File name of the locked storage (disregarding any extension),
    /// including path.</param>
    /// <param name="createIfNotExist">True to create a file if doesn't exist, false otherwise.</param>
    protected abstract void LoadFromFileInternal(string fullFileName, bool resetName, bool createIfNotExist, bool repairIfBroken);

    /// <summary>
    /// If the stream is open, but changes may have not been saved.
    /// Some storages (non-database) may not need to implement this method.    
    /// </summary>        
    protected abstract void SaveInternal();

    /// <summary>
    /// Closes the open stream.
    /// </summary>
    protected abstract void CloseInternal(bool resetName);

    /// <summary>
    /// Returns true if stream is open.
    /// </summary>
    /// <returns>True or false.</returns>
    protected abstract bool IsOpenInternal();

    /// <summary>
    /// Runs heuristic routine to repair a corrupt storage.
    /// </summary>
    /// <remarks>
    /// Can only be called on an open storage.
    /// </remarks>
    /// <param name="folderName">Name of the folder where the broken storage is located. The path does not have to be fully
    /// qualified, but must be qualified relatively to the location of the server executable.</param>
    /// <param name="storageName">Name of the broken storage.</param>    
    protected abstract void RepairInternal(string folderName, string storageName);

    /// <summary>
    /// Stores serrver info into storage.
    /// </summary>    
    protected abstract void SetServerInfoInternal(ServerInfo si);

    /// <summary>
    /// Returns the full path to the storage, including the name of the storage.
    /// </summary>    
    protected abstract string GetFullNameInternal();

    /// <summary>
    /// Returns a collection of machine ids of messages stored in the system.
    /// </summary>
    /// <param name="includeEmptyId">If true and no empty id is in the storage it will be added.</param>
    protected abstract string[] GetMachineIdsInternal(bool includeEmptyId);

    /// <summary>
    /// Returns a collection machine info data kind messages stored in the system.
    /// </summary>
    protected abstract LoggerMachineInfo[] GetMachinesInfoInternal(string[] machineIds, bool includeEmptyMachineId);

    /// <summary>
    /// Message with smallest sequence number.
    /// </summary>
    /// <returns>Message with smallest sequence number if storage is not empty, null otherwise.</returns>
    protected abstract LogMessage GetFirstMessageInternal(string forMachineId);

    /// <summary>
    /// Message with greatest sequence number.
    /// </summary>
    protected abstract LogMessage GetLastMessageInternal(string forMachineId);

    /// <summary>
    /// Returns the sequence number of the most recently added (or updated) log message.
    /// </summary>
    protected abstract ulong GetLastSequenceNumberInternal(string forMachineId);

    /// <summary>
    /// Returns a collection of messages whose IDs where last acknowledged.
    /// </summary>        
    protected abstract LogMessageId[] GetLastAcknowledgedIdsInternal();

    /// <summary>
    /// Acknowledges messages with the specified IDs.
    /// </summary>
    protected abstract LogMessageId[] AcknowledgeIdsInternal(LogMessageId[] messageIds);

    /// <summary>
    /// Returns a range of time specified by two UTC timestamps frame of certain
    /// time and event filters such as machine id, client id, facility id and priority range.
    /// Array of length zero means that no messages were found.
    /// </summary>    
    protected abstract DateTime[] GetMessagesTimeRangeInternal(LogFilterExpression[] filter);

    /// <summary>
    /// Returns count (number only) of event messages filtered by time and event filters such as machine id, client id, facility id and priority range.
    /// </summary>
    protected abstract int GetMessageCountInternal(LogFilterExpression[] filter, bool unacknowledgedOnly);

    /// <summary>
    /// Returns list of log messages filtered by time and event filters such as machine id, client id, facility id and priority range.
    /// Start index and limit can be used for paging. Lmit of -1 means unlimited.
    /// </summary>
    protected abstract LogMessage[] GetMessagesInternal(LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortingBy, int startIndex, int limit);

    /// <summary>
    /// Returns a continuous sequence of messages starting with the message having
    /// firstSequenceNumber and ending with message having a sequence number as near
    /// as possible to lastSequenceNumber (as allowed by storage capacity, or size limit).
    /// Returned collection of messages includes the first sequence number but not the last sequence number,
    /// i.e. [first, last).
    /// </summary>    
    protected abstract LogMessage[] GetMessageSequenceInternal(string forMachineId, ulong firstSequenceNumber, ulong lastSequenceNumber);      

    /// <summary>
    /// Returns a list of messages ordered by the number of occurrences.
    /// Number of messages returned limited by limit.
    /// If limit is -1, all matching records are returned.
    /// </summary>    
    protected abstract LoggerMessageIdStatistics[] GetMostFrequentMessagesInternal(int limit);

    /// <summary>
    /// Sequentially searches for the next event message from a collection of event messages filtered by time range and event filters such as machine id,
    /// client id, facility id and priority range. Message must contain searchString in one of its fields.
    /// currentLogMessageId is the id of the message that you want to start searching from.
    /// Returns one of three SearchResult values.
    /// If SearchResult.StringFound is the return value then logMessageFound contains the message that has been found.
    /// </summary>    
    protected abstract int SearchNextInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound);

    /// <summary>
    /// Sequentially searches for the previous event message from a collection of event messages filtered by time range and event filters such as machine id,
    /// client id, facility id and priority range. Message must contain searchString in one of its fields.
    /// currentLogMessageId is the id of the message that you want to start searching from.
    /// Returns one of three SearchResult values.
    /// If SearchResult.StringFound is the return value then logMessageFound contains the message that has been found.
    /// </summary>    
    protected abstract int SearchPreviousInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound);

    /// <summary>
    /// Returns the most up-to-date time zone record.
    /// In case of disambiguities such as several TZ ids matching the same system name,
    /// picks the closest one matching time offset at the current time.
    /// </summary>
    /// <returns>Up-to-date time zone information.</returns>
    protected abstract TimeZoneInfo GetLastTimeZoneInfoInternal();

    /// <summary>
    /// Returns the time zone record valid for the specified UTC system timestamp.
    /// In case of disambiguities such as several TZ ids matching the same system name,
    /// picks the closest one matching time offset at the specified UTC time.
    /// </summary>
    /// <returns>Up-to-date time zone information.</returns>    
    protected abstract TimeZoneInfo GetTimeZoneInfoAtInternal(DateTime utcTime);

    /// <summary>
    /// Returns the full history until the current time of any and all SDS time zone changes.
    /// </summary>
    /// <returns>The full history until the current time of any and all SDS time zone changes.</returns>
    protected abstract LoggerTimeZones[] GetTimeZoneHistoryInternal();

    /// <summary>
    /// Appends new time zone info to the log.
    /// If the system time zone information is already in logging store no action is taken and 
    /// this method returns true.
    /// </summary>
    /// <param name="tzi">System time information to add.</param>
    /// <param name="utcTimeOfChange">UTC time when system time change occured, i.e the first timestamp when 
    /// new time zone applies.</param>
    /// <returns>True if successful.
    /// False is some sort of failure occurs or the TZ data is already in log.</returns>    
    protected abstract bool AddTimeZoneInfoInternal(TimeZoneInfo tzi, DateTime utcTimeOfChange);

    /// <summary>
    /// Returns true if the backup procedure is to be performed.
    /// </summary>
    protected abstract bool ShouldBackup(LogMessage[] newMessages);

    /// <summary>
    /// Adds a new log message to the open file stream, positioned at the
    /// end of the stream.
    /// Sets commit check point for successful operaion.
    /// Returns false if something went wrong.
    /// </summary>
    protected abstract LogErrors AddLogMessageInternal(LogMessage message);

    /// <summary>
    /// Updates existing event message in the open file stream, positioned at the
    /// end of the stream.
    /// Returns false if something went wrong.
    /// </summary>
    protected abstract LogErrors UpdateLogMessageInternal(LogMessage message);

    /// <summary>
    /// Converts an array of log message data to array of null-separated nullable strings then converts to bytes. 
    /// </summary>
    protected static byte[] ConvertToBinaryData(string[] args)
    {
      // Null and empty input both give null, not an empty array.
      if (args == null || args.Length == 0)
        return null;

      using(var ms = new MemoryStream())
      {      
        // The separator goes before every string but the first, so n strings take n - 1 zero
        // bytes. For example, "a", "b" gives 61 00 62.
        var utf8 = StringToUTF8ByteArray(args[0]);      
        ms.Write(utf8, 0, utf8.Length);

        for (int i = 1; i < args.Length; ++i)
        {
          ms.WriteByte(0);
          utf8 = StringToUTF8ByteArray(args[i]);        
          ms.Write(utf8, 0, utf8.Length);
        }

        return ms.ToArray();
      }
    }

    /// <summary>
    /// Converts an array of bytes into array of log message data strings. 
    /// </summary>
    protected static string[] ConvertFromBinaryData(byte[] data)
    {
      if (data == null)
        return null;

      // Splitting on the null character reverses ConvertToBinaryData, but a stored null comes back
      // as the text of NULL_STRING. A string that itself contains a null character splits into
      // extra entries.
      return UTF8ByteArrayToString(data, 0, data.Length).Split('\0');
    }
    #endregion

    #region Log Size Methods

    /// <summary>
    /// Returns the size of the message text data in bytes.
    /// </summary>    
    public static int GetDataSizeInBytes(LogMessage msg)
    {
      if (msg == null || msg.MessageData.IsNullOrEmpty())
        return 0;
      
      // the first string has no null-separator in front of it
      int numBytes = StringUTF8Size(msg.MessageData[0]);      

      for(int iStr = 1; iStr < msg.MessageData.Length; iStr++)      
        numBytes += StringUTF8Size(msg.MessageData[iStr])+1; //+1 for '\0' null-separator.

      return numBytes;
    }

    /// <summary>
    /// Returns how many bytes this string will consume when converted to byte array.
    /// Takes limit into account when deciding if the string is too large.
    /// </summary>
    /// <param name="str">String to be converted.</param>
    /// <param name="charLimit">Maximum number of chars from the string to use for calculation of size.</param>
    protected static int GetLimitedStringSize(string str, int charLimit)
    {
      // Size is counted as two bytes per character plus two for a terminator, with null costing
      // only the terminator. For example, "abc" with charLimit 2 gives (2 + 1) * 2 = 6.
      if (str == null)
        return 2;
      else
        return (Math.Min(str.Length, charLimit) + 1) * 2;
    }

    #endregion

    #region Misc Helper Functions

    /// <summary>
    /// Returns a new array of strings by appending LogMessageSupport.EmptyId at the end of 
    /// ids array if it is not already in the array. 
    /// </summary>
    protected static string[] AppendEmptyIdIfNotPresent(string[] ids)
    {
      if (ids == null)
        return null;

      // The existing array is returned as is when it already holds the empty id. Otherwise a copy
      // one longer is returned, and the input is never modified.
      foreach (var id in ids)
        if (id == LogMessageSupport.EmptyId)      
          return ids;

      var newIds = new string[ids.Length + 1];

      ids.CopyTo(newIds, 0);

      newIds[ids.Length] = LogMessageSupport.EmptyId;

      return newIds;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// For OS specific file move
    /// </summary>    
    protected virtual void MoveStorage(string oldFullName, string newFullName)
    {      
      // A store is moved as a directory here, so derived stores whose storage is a single file
      // need to override this.
      Directory.Move(oldFullName, newFullName);      
    }

    /// <summary>
    /// Backs up a storage if needed, otherwise does nothing.
    /// </summary>    
    private bool EnsureSize(LogMessage[] messages)
    {    
      // ShouldBackup is asked before any message is written. A failed backup is logged and turned
      // into a false result instead of an exception, so writers report zero messages added.
      if(ShouldBackup(messages))
      {
        // This re-enters mLock, which every caller already holds. It relies on SmartLock allowing
        // the same thread to take the lock again.
        using(mLock.Lock())
        {
          try
          {
            BackupUnsafe();
          }
          catch(Exception x)
          {
            Debug.EmitError(this, "EnsureSize()", "Nested exception", x.ToString());
            return false;            
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Does backup.
    /// </summary>
    private void BackupUnsafe()
    {
      if (!IsOpenInternal())
        throw new InvalidOperationException("Backup works only on open storage.");

      var fullName           = GetFullNameInternal();
      var backupServersInfo  = CollectServersInfoForBackup();
      
      // The full name and the server info are read before closing, because both need the open
      // storage. The close resets the name, since resetName is true.
      CloseInternal(true);
      
      // The name check runs after the close. When it fails, the storage is left closed.
      if(string.IsNullOrEmpty(fullName))
        throw new InvalidOperationException("Cannot backup a storage without a name");

      // The directory and the name without extension are split from the full name so that
      // RenameInternal and CreateInternal get the folder and storage form they expect.
      var folderName  = Path.GetDirectoryName(fullName);      
      var storageName = Path.GetFileNameWithoutExtension(fullName);
      BackupUnsafe(folderName, storageName, backupServersInfo);
    }

    private void BackupUnsafe(string folderName, string storageName, ServerInfo[] serversInfoForBackup)
    {
      // The backup name is the storage name plus a local-time suffix with one-second resolution.
      // Two backups within the same second produce the same target name.
      var backupSuffix  = DateTime.Now.ToString("_yyyy_MM_dd_HH_mm_ss");
      
      // The current storage is renamed away before the new one is created under the original name.
      // The true flag overwrites any leftover file with that name.
      RenameInternal(folderName, storageName, storageName + backupSuffix);
      
      // The new storage is seeded with server info so that sequence numbering carries on from the
      // backed-up storage.
      CreateInternal(folderName, storageName, true, serversInfoForBackup);
    }

    /// <summary>
    /// Does the pausing.
    /// </summary>
    private void PauseUnsafe()
    {
      if(mIsPaused)
        return;

      if (!IsOpenInternal())
        throw new InvalidOperationException("Pause works only on open storage.");

      // The flag is set before the close, so the storage never shows as both open and unpaused
      // while it is shutting down.
      mIsPaused = true;

      // false keeps the storage name, so ResumeUnsafe can reopen the same file from
      // GetFullNameInternal.
      CloseInternal(false);
    }

    /// <summary>
    /// Does the resuming.
    /// </summary>
    private void ResumeUnsafe()
    {
      // Resuming storage that is not paused is a no-op when it is open, and an error when it is
      // closed.
      if(!mIsPaused)
      {
        if(!IsOpenInternal())
          throw new InvalidOperationException("Cannot resume closed storage.");

        return;
      }
      
      // A paused storage must be closed. Finding it open means the pause state and the storage
      // disagree.
      if (IsOpenInternal())
        throw new InvalidOperationException("Inconsistency - the storage is open and paused at the same time.");

      var fullName = GetFullNameInternal();

      if (string.IsNullOrEmpty(fullName))
        throw new InvalidOperationException("Cannot resume a storage without a name.");

      // Reopens without resetting the name. Missing files are created and broken ones repaired, so
      // resume does not fail on a file that changed while paused.
      LoadFromFileInternal(fullName, false, true, true);
      
      // The flag is cleared only after a successful reload. If loading throws, the storage stays
      // paused.
      mIsPaused = false;
    }

    /// <summary>
    /// Let's says the lastSeq=5. If msessages[0]=512 and lastMessage=inf, then hole(5-511) needs to be added to the beginning of the list. 
    /// If messages[max]=478250 and lastSeqNumber=480, then hole(478251-480) needs to be added to the end of the list.
    /// </summary>      
    private bool CheckSequence(string sdsId, List<LoggerSequenceRange> holes, ulong firstSeqNum, ulong lastSeqNum, LogMessage[] messages)
    {
      if(messages == null || messages.Length == 0)
      {
        // An empty block is one whole hole. Returning false makes IsConsistent stop scanning at
        // the first empty block.
        AddHoleToList(sdsId, holes, firstSeqNum, lastSeqNum);
        return false;
      }

      // Block size is lastSeqNum - firstSeqNum + 1 inclusive, e.g. 1 to 1000 gives 1000. The cast
      // to int holds because callers pass blocks of at most COMPARE_BLOCK + 1 numbers.
      int count = (int)(lastSeqNum - firstSeqNum + 1);

      // Fast path: a block that is exactly as long as the range and starts and ends on its bounds
      // is taken as complete without walking it.
      if(messages.Length == count && messages[0].Id.SequenceNumber == firstSeqNum && messages[count-1].Id.SequenceNumber == lastSeqNum)
      {
        return true;
      }

      bool fullSequence = true;
      ulong expectedSeqNum = firstSeqNum;

      for(int i=0; i < messages.Length; i++)
      {
        // check for duplicate seq numbers - means something terribly wrong happened
        if(messages[i].Id.SequenceNumber < expectedSeqNum)
        {
          return false;
        }

        ulong curSeqNum = messages[i].Id.SequenceNumber;

        // found a hole of one or more records
        if(curSeqNum > expectedSeqNum)
        {
          // Records the gap from the expected number up to the one before the current. For
          // example, expected 5 and current 512 gives hole 5 to 511.
          AddHoleToList(sdsId, holes, expectedSeqNum, curSeqNum-1);
          fullSequence = false;

          // Resynchronizes on the current number so that the increment below expects the one after
          // it.
          expectedSeqNum = curSeqNum;
        }

        expectedSeqNum++;
      }

      // found a hole at the tail end of it
      if(messages.Length>0 && messages[messages.Length-1].Id.SequenceNumber < lastSeqNum)
      {
        AddHoleToList(sdsId, holes, messages[messages.Length-1].Id.SequenceNumber+1, lastSeqNum);
        fullSequence = false;
      }

      return fullSequence;
    }

    private static void AddHoleToList(string sdsId, List<LoggerSequenceRange> holes, ulong firstSeqNum, ulong lastSeqNum)
    {
      // A hole that starts right after the previous hole ends is merged into it. For example, 5 to
      // 9 followed by 10 to 20 becomes 5 to 20. Holes from other machines can merge too, because
      // only the numbers are compared.
      if(holes.Count > 0 && firstSeqNum == holes[holes.Count-1].LastSequenceNumber + 1)
      {
        var newHole = new LoggerSequenceRange(sdsId, holes[holes.Count-1].FirstSequenceNumber, lastSeqNum);

        holes.RemoveAt(holes.Count-1);
        holes.Add(newHole);
      }
      else
      {
        holes.Add(new LoggerSequenceRange(sdsId, firstSeqNum, lastSeqNum));
      }
    }

    private ServerInfo[] CollectServersInfoForBackup()
    {
      var machineIds = GetMachineIdsInternal(true);
      // No machines yields null, which CreateInternal receives just as Create passes it.
      if (machineIds == null || machineIds.Length == 0)
        return null;

      var result = new List<ServerInfo>(machineIds.Length);

      for (int i = 0; i < machineIds.Length; ++i)
      {
        var machineId               = machineIds[i];
        var lastId                  = GetLastSequenceNumberInternal(machineId);
	      // Each machine's last sequence number is also passed as its acknowledged number, so the
	      // new storage starts with everything before the backup counted as acknowledged. The
	      // server name is left empty.
	      result.Add(new ServerInfo(machineId, string.Empty, lastId, lastId));
      }

      return result.ToArray();
    }
          
    private static string UTF8ByteArrayToString(byte[] characters, int startIndex, int count)
    {
      // A start past the end gives an empty string instead of an exception. The count is also
      // clamped to the bytes that remain.
      if (startIndex >= characters.Length)
        return string.Empty;

      var count2 = Math.Min(count, characters.Length-startIndex);
    
      return Encoding.UTF8.GetString(characters, startIndex, count2);      
    }

    private static byte[] StringToUTF8ByteArray(string str)
    {
      // Null is written as the text of NULL_STRING, so it reads back as that text and not as null.
      if (str == null)
        return Encoding.UTF8.GetBytes(NULL_STRING);
      else      
        return Encoding.UTF8.GetBytes(str);
    }

    private static int StringUTF8Size(string str)
    {
      if(str == null)
        return Encoding.UTF8.GetByteCount(NULL_STRING);
      else
        return Encoding.UTF8.GetByteCount(str);
    }

    #endregion

    #region Private Fields

    /// <summary>
    /// One lock guards every operation. Calls wait on it with a limit of 30 seconds.
    /// </summary>
    private readonly SmartLock mLock = new SmartLock(TimeSpan.FromSeconds(30), "mLock");

    /// <summary>
    /// This is an int so that Interlocked can set and clear it across threads without mLock. 1
    /// means interrupted.
    /// </summary>
    private int mInterlockedInterrupted;

    /// <summary>
    /// This is the block width used when scanning for holes. Each read covers COMPARE_BLOCK + 1
    /// sequence numbers.
    /// </summary>
    private const int COMPARE_BLOCK = 1000;
    private const string NULL_STRING = "null";

    /// <summary>
    /// This is only read or written under mLock.
    /// </summary>
    private bool mIsPaused;

    private bool mIsDisposed;

    #endregion
  }  
}
