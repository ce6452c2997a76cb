using System;
using System.IO;

namespace EvveVex.Executive.RuntimeSupport
{
  /// <summary>
  /// Provides a stub (dummy) data store.
  /// </summary>
  /// <seealso cref="EvveVex.Executive.RuntimeSupport.LogDataStoreBase" />
  public class LogDataStoreStub : LogDataStoreBase
  {
    #region Private fields
    /// <summary>
    /// Empty until a create or load sets it, and emptied again only by a close with resetName;
    /// GetFullNameInternal returns it as is.
    /// </summary>
    private string mFullFileName     = string.Empty;
    /// <summary>
    /// The only open/closed state the stub keeps: create and both loads set it, close clears it,
    /// and IsOpenInternal reports it.
    /// </summary>
    private bool   mIsOpen           = false;
    #endregion

    #region Public events

    /// <summary>
    /// Occurs when the create callback method is executed.
    /// </summary>
    public event EventHandler CreateCallback;

    /// <summary>
    /// Occurs when the load callback method is executed.
    /// </summary>
    public event EventHandler LoadCallback;

    /// <summary>
    /// Occurs when the save callback method is executed.
    /// </summary>
    public event EventHandler SaveCallback;

    /// <summary>
    /// Occurs when the close callback method is executed.
    /// </summary>
    public event EventHandler CloseCallback;

    #endregion

    #region Abstract method implementation
    
    /// <summary>
    /// Determines whether the named storage exists.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="storageName">Name of the file or database.</param>
    /// <returns><c>true</c> if it exists; <c>false</c> if it does not exist.</returns>
    protected override bool ExistsInternal(string folderName, string storageName)
    {
      // Every storage is reported as existing, whatever folder and name are given, since nothing
      // is kept anywhere.
      return true;
    }

    /// <summary>
    /// Deletes the named storage.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="storageName">Name of the file or database.</param>
    protected override void DeleteInternal(string folderName, string storageName)
    {
    }

    /// <summary>
    /// Renames the named storage.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="oldStorageName">Old name of the file or database.</param>
    /// <param name="newStorageName">New name of file or database.</param>
    protected override void RenameInternal(string folderName, string oldStorageName, string newStorageName)
    {
    }

    /// <summary>
    /// Performs the actual from-scratch creation of the storage called for by
    /// <see cref="M:LogDataStoreBase.Create" />.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="storageName">The name of the file or database to create
    /// (overwritten if exists, if the overwriteIfExists argument is true).</param>
    /// <param name="overwriteIfExists">If set to <c>true</c> an existing file is overwritten.</param>
    /// <param name="backupInfo">Backing-up server information, null if unused.</param>
    protected override void CreateInternal(string folderName, string storageName, bool overwriteIfExists, ServerInfo[] backupInfo)
    {
      // State is set before the event is raised, so a CreateCallback handler that queries the
      // store already sees it open and under the new name.
      mFullFileName = CalcFullFileName(folderName, storageName);
      mIsOpen       = true;

      // Backup is true only for a non-null array with at least one entry; null and an empty array
      // both give false.
      EventHandlerExtender.Raise(CreateCallback, this, new CreateEventArgs(folderName, storageName, overwriteIfExists, (backupInfo != null) && (backupInfo.Length > 0)));
    }

    /// <summary>
    /// Performs the actual loading called for by
    /// <see cref="M:LogDataStoreBase.Load" />.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="storageName">The name of the file or database to load.</param>
    /// <param name="resetName">If set to <c>true</c> then the new storage must
    /// replace the old one.</param>
    /// <param name="createIfNotExist">If set to <c>true</c> file or database is
    /// created if it does not already exist.</param>
    /// <param name="repairIfBroken">If set to <c>true</c> and file or database is
    /// broken, it is repaired.</param>
    protected override void LoadInternal(string folderName, string storageName, bool resetName, bool createIfNotExist, bool repairIfBroken)
    {
      // The name goes through CalcFullFileName as in create; resetName and repairIfBroken are
      // ignored and not passed to handlers.
      mFullFileName = CalcFullFileName(folderName, storageName);
      mIsOpen       = true;

      // Only createIfNotExist reaches handlers among the flags.
      EventHandlerExtender.Raise(LoadCallback, this, new LoadEventArgs(folderName, storageName, createIfNotExist));
    }

    /// <summary>
    /// Performs the actual loading from a file called for by
    /// <see cref="M:LogDataStoreBase.LoadFromFile" />.
    /// </summary>
    /// <param name="fullFileName">The name of the file to load.</param>
    /// <param name="resetName">If set to <c>true</c> then the new storage must
    /// replace the old one.</param>
    /// <param name="createIfNotExist">If set to <c>true</c> file or database
    /// is created if it does not already exist.</param>
    /// <param name="repairIfBroken">If set to <c>true</c> and file or database
    /// is broken, it is repaired.</param>
    protected override void LoadFromFileInternal(string fullFileName, bool resetName, bool createIfNotExist, bool repairIfBroken)
    {
      // Stored exactly as given, without CalcFullNameCallback, so it can differ from what a
      // folder-and-name load would store.
      mFullFileName = fullFileName;
      mIsOpen       = true;

      // Split so LoadCallback handlers get the same folder/storage shape as from LoadInternal, for
      // example "C:\logs\run.db" gives "C:\logs" and "run".
      string dir  = Path.GetDirectoryName(fullFileName);
      // The extension is dropped, so StorageName here has none even if the load path had one; a
      // bare "run.db" gives an empty folder.
      string file = Path.GetFileNameWithoutExtension(fullFileName);

      EventHandlerExtender.Raise(LoadCallback, this, new LoadEventArgs(dir, file, createIfNotExist));
    }

    /// <summary>
    /// Performs the actual closing called for by
    /// <see cref="M:LogDataStoreBase.Close" />.
    /// </summary>
    /// <param name="resetName">if set to <c>true</c> the store is forgotten
    /// about.</param>
    protected override void CloseInternal(bool resetName)
    {
      // Without resetName the last name is kept, so GetFullNameInternal still returns it after the
      // close.
      if (resetName) 
      {
        mFullFileName = string.Empty;
      }
      
      // Closed whether or not the name was reset.
      mIsOpen           = false;

      // Raised after the state change, so handlers see the store closed.
      EventHandlerExtender.Raise(CloseCallback, this, EventArgs.Empty);
    }

    /// <summary>
    /// Performs the actual saving called for by
    /// <see cref="M:LogDataStoreBase.Save" />.
    /// </summary>
    protected override void SaveInternal()
    {
      // Nothing is written; only the event is raised, and it is raised even when the store is not
      // open.
      EventHandlerExtender.Raise(SaveCallback, this, EventArgs.Empty);
    }

    /// <summary>
    /// Determines whether the store is currently open.
    /// </summary>
    /// <returns>Whether store is open or not.</returns>
    protected override bool IsOpenInternal()
    {
      return mIsOpen;
    }

    /// <summary>
    /// Repairs the named log data store.
    /// </summary>
    /// <param name="folderName">Name of the folder.</param>
    /// <param name="storageName">The name of the file or database.</param>
    protected override void RepairInternal(string folderName, string storageName)
    {
    }

    /// <summary>
    /// Sets the <see cref="LogDataStoreBase.ServerInfo"/> for this store.
    /// </summary>
    /// <param name="si">The value.</param>
    protected override void SetServerInfoInternal(LogDataStoreBase.ServerInfo si)
    {
    }

    /// <summary>
    /// Gets the full name of the log store as defined by CalcFullFileName i.e.
    /// usually the full file name.
    /// </summary>
    /// <returns>The name string.</returns>
    protected override string GetFullNameInternal()
    {
      return mFullFileName;
    }

    /// <summary>
    /// Gets the machine ids found in this store.
    /// </summary>
    /// <param name="includeEmptyId">If set to <c>true</c> and there are messages with empty id
    /// they are also included, by the canonical string empty.</param>
    /// <returns>Each id.</returns>
    protected override string[] GetMachineIdsInternal(bool includeEmptyId)
    {
      // An empty array rather than null, so callers can iterate without a null check.
      return new string[0];
    }

    /// <summary>
    /// Gets the information of the given machines (none are kept here).
    /// </summary>
    protected override LoggerMachineInfo[] GetMachinesInfoInternal(string[] machineIds, bool includeEmptyMachineId)
    {
      return new LoggerMachineInfo[0];
    }

    /// <summary>
    /// Gets the first message for given id (or for all).
    /// </summary>
    /// <param name="forMachineId">The machine id to apply, or null for all/any.</param>
    /// <returns>The message or null if not found.</returns>
    protected override LogMessage GetFirstMessageInternal(string forMachineId)
    {
      return null;
    }

    /// <summary>
    /// Gets the last message for given id (or for all).
    /// </summary>
    /// <param name="forMachineId">The machine id to apply, or null for all/any.</param>
    /// <returns>The message or null if not found.</returns>
    protected override LogMessage GetLastMessageInternal(string forMachineId)
    {
      return null;
    }

    /// <summary>
    /// Gets the number that identifies the last message logged (or first message if none logged).
    /// </summary>
    /// <param name="forMachineId">The machine identifier to apply, or null.</param>
    /// <returns>The number.</returns>
    protected override ulong GetLastSequenceNumberInternal(string forMachineId)
    {
      // Stays 0 in this class because GetLastMessageInternal returns null; going through that
      // method lets a subclass overriding it get its last message's sequence number.
      ulong result = 0;

      LogMessage   lm;

      if ((lm = GetLastMessageInternal(forMachineId)) != null)
      {
        result = lm.Id.SequenceNumber;
      }

      return result;
    }

    /// <summary>
    /// Gets the identifiers of the last acknowledged messages of each machine
    /// this store knows about.
    /// </summary>
    /// <returns>The resulting array.</returns>
    protected override LogMessageId[] GetLastAcknowledgedIdsInternal()
    {
      // Null, not an empty array, so callers get no acknowledged ids at all.
      return null;
    }

    /// <summary>
    /// Acknowledges the identified messages as having been seen. 
    /// </summary>
    /// <param name="messageIds">The identifiers.</param>
    /// <returns>The actual new acknowledged identifiers, whose
    /// sequence numbers are at least as high as the initially acknowledge ones.</returns>
    protected override LogMessageId[] AcknowledgeIdsInternal(LogMessageId[] messageIds)
    {
      // Null whatever ids are passed, so nothing is reported as acknowledged.
      return null;
    }

    /// <summary>
    /// Gets the start and end time of the messages that would be retrieved with the
    /// same arguments as <see cref="GetMessages(LogFilterExpression[], bool, LogSortCriteria[], int, int)" />
    /// (except limit would be 0). Note that the retrieval order and actual interval
    /// (i.e. start time smaller than end time) may differ depending on the
    /// sorting criteria.
    /// </summary>
    /// <param name="filter">The filter expressions, or
    /// <see langword="null" /> to include all messages.</param>
    /// <returns>The time range, or <see langword="null" />.</returns>
    protected override DateTime[] GetMessagesTimeRangeInternal(LogFilterExpression[] filter)
    {
      // No messages means no time range.
      return null;
    }

    /// <summary>
    /// Gets the number of messages matching the specified criteria.
    /// </summary>
    /// <param name="filter">The filter expressions, or <see langword="null" /> 
    /// to include all messages.</param>
    /// <param name="unacknowledgedOnly">if set to <c>true</c> then only selects
    /// messages unacknowledged by anyone. If <c>false</c> then all messages are
    /// considered.</param>
    /// <returns>The number of messages that match the criteria.</returns>
    protected override int GetMessageCountInternal(LogFilterExpression[] filter, bool unacknowledgedOnly)
    {
      // Zero for any filter and either acknowledgement setting.
      return 0;
    }

    /// <summary>
    /// Gets the messages matching the specified criteria.
    /// </summary>
    /// <param name="filter">The filter expressions, or null to get all.</param>
    /// <param name="unacknowledgedOnly">if set to <c>true</c> then only selects
    /// messages unacknowledged by anyone. If <c>false</c> then all messages are
    /// considered.</param>
    /// <param name="sortingBy">The criteria to apply cumulatively in sorting them, or <c>null</c>.</param>
    /// <param name="startIndex">Zero-based index to the first result message (use when there
    /// are many results and pagination is needed).</param>
    /// <param name="limit">The maximum number of messages to return, i.e. page size.</param>
    /// <returns>The messages, could be an empty set.</returns>
    protected override LogMessage[] GetMessagesInternal(LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortingBy, int startIndex, int limit)
    {
      // Empty for any filter, sort and paging values, including a negative startIndex or limit.
      return new LogMessage[0];
    }

    /// <summary>
    /// Gets a list of messages for a specific machine, whose sequence numbers are
    /// within the specified range. Useful for error recovery purposes if a range
    /// of messages must be retransmitted.
    /// </summary>
    /// <param name="forMachineId">The machine ID to apply.</param>
    /// <param name="firstSequenceNumber">Index of the first message (inclusive).</param>
    /// <param name="lastSequenceNumber">The last message index (inclusive).</param>
    /// <returns>The messages.</returns>
    protected override LogMessage[] GetMessageSequenceInternal(string forMachineId, ulong firstSequenceNumber, ulong lastSequenceNumber)
    {
      // Empty for every range, also when firstSequenceNumber is greater than lastSequenceNumber.
      return new LogMessage[0];
    }

    /// <summary>
    /// Gets the n messages that have been repeated the most.
    /// </summary>
    /// <param name="limit">The maximum number of messages to return.</param>
    /// <returns>The messages and their statistics.</returns>
    protected override LoggerMessageIdStatistics[] GetMostFrequentMessagesInternal(int limit)
    {
      // Empty whatever the limit.
      return new LoggerMessageIdStatistics[0];
    }

    /// <summary>
    /// Searches for the next message that has the search string and matches the filter
    /// and sorting criteria.
    /// </summary>
    /// <param name="filter">The filter expressions.</param>
    /// <param name="sortBy">The sorting criteria.</param>
    /// <param name="currentLogMessageId">The current log message id.</param>
    /// <param name="searchString">The search string.</param>
    /// <param name="logMessageFound">The log message found or <see langword="null" />.</param>
    /// <returns>Always 0.</returns>
    protected override int SearchNextInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
    {
      // The out parameter must be assigned on every path; callers get null with result 0.
      logMessageFound = null;

      return 0;
    }

    /// <summary>
    /// Searches for the previous message that has the search string and matches the filter
    /// and sorting criteria.
    /// </summary>
    /// <param name="filter">The filter expressions.</param>
    /// <param name="sortBy">The sorting criteria.</param>
    /// <param name="currentLogMessageId">The current log message id.</param>
    /// <param name="searchString">The search string.</param>
    /// <param name="logMessageFound">The log message found or <see langword="null" />.</param>
    /// <returns>Always 0.</returns>
    protected override int SearchPreviousInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
    {
      logMessageFound = null;

      return 0;
    }

    /// <summary>
    /// Gets the latest time zone information object.
    /// </summary>
    /// <returns>The time zone, or <see langword="null" /> if none.</returns>
    protected override TimeZoneInfo GetLastTimeZoneInfoInternal()
    {
      return null;
    }

    /// <summary>
    /// Gets the time zone at a specific time in the store.
    /// </summary>
    /// <param name="utcTime">The time to search for.</param>
    /// <returns>The time zone, or <see langword="null" /> if none.</returns>
    protected override TimeZoneInfo GetTimeZoneInfoAtInternal(DateTime utcTime)
    {
      return null;
    }

    /// <summary>
    /// Gets the time zone infos, in order of ascending date.
    /// </summary>
    /// <returns>The infos, or <see langword="null" />.</returns>
    protected override LoggerTimeZones[] GetTimeZoneHistoryInternal()
    {
      return null;
    }

    /// <summary>
    /// Adds the specified new time zone (at the specified UTC datetime).
    /// </summary>
    /// <param name="tzi">The new value.</param>
    /// <param name="utcTimeOfChange">The UTC datetime of the change.</param>
    /// <returns><c>true</c> if it was added, or <c>false</c> if the
    /// time change already existed.</returns>
    protected override bool AddTimeZoneInfoInternal(TimeZoneInfo tzi, DateTime utcTimeOfChange)
    {
      // Every addition reports false, the same answer as for an already existing change, and
      // nothing is recorded.
      return false;
    }

    /// <summary>
    /// Determines whether backing-up to all backing-up stores is needed to keep
    /// them in sync after adding the specified new messages.
    /// </summary>
    /// <param name="newMessages">The new messages.</param>
    /// <returns><c>true</c> if backup should be done, or <c>false</c>.</returns>
    protected override bool ShouldBackup(LogMessage[] newMessages)
    {
      // Never asks for a backup, so no backing-up store is synced from here.
      return false;
    }

    /// <summary>
    /// Moves the underlying storage (i.e. database to new location.
    /// </summary>
    /// <param name="oldFullName">Old fully qualified full file name.</param>
    /// <param name="newFullName">New fully qualified file name.</param>
    protected override void MoveStorage(string oldFullName, string newFullName)
    {
    }

    /// <summary>
    /// Adds the specified new log message to database.
    /// </summary>
    /// <param name="message">The message to add.</param>
    /// <returns>Pushing error, if any, or <see cref="F:RuntimeSupport.LogDataStoreBase.LogErrors.Success" />
    /// if ok.</returns>
    protected override LogErrors AddLogMessageInternal(LogMessage message)
    {
      // Without a plugged-in AddLogMessageCallback the add reports Unknown, not Success; with one,
      // its result is returned unchanged.
      LogErrors result = LogErrors.Unknown;

      if (AddLogMessageCallback != null)
      {
        result = AddLogMessageCallback(message);
      }

      return result;
    }

    /// <summary>
    /// Updates the specified log message in database.
    /// </summary>
    /// <param name="message">The message to update.</param>
    /// <returns>Pushing error, if any, or <see cref="F:RuntimeSupport.LogDataStoreBase.LogErrors.Success"
    /// /> if ok.</returns>
    protected override LogErrors UpdateLogMessageInternal(LogMessage message)
    {
      // Same rule as for adding: Unknown unless UpdateLogMessageCallback is set.
      LogErrors result = LogErrors.Unknown;

      if (UpdateLogMessageCallback != null)
      {
        result = UpdateLogMessageCallback(message);
      }

      return result;
    }

    #endregion

    private string CalcFullFileName(string folderName, string storageName)
    {
      // A plugged-in callback fully replaces the default naming for create and load.
      if (CalcFullNameCallback != null)
      {
        return CalcFullNameCallback(folderName, storageName);
      }

      // For example "C:\logs" and "run.db" give "C:\logs\run.db"; if storageName is rooted,
      // Path.Combine returns it alone, and a null argument throws.
      return Path.Combine(folderName, storageName);
    }

    /// <summary>
    /// Delegate for callback methods.
    /// </summary>
    /// <param name="message">The message that is being created.</param>
    /// <returns>Operation result.</returns>
    public delegate LogErrors LogMessageHandler(LogMessage message);

    /// <summary>
    /// Callback for generating full file names.
    /// </summary>
    public CalcFullNameHandler CalcFullNameCallback    ;

    /// <summary>
    /// Gets or sets the callback method to invoke when a new log message
    /// is being created.
    /// </summary>
    public LogMessageHandler  AddLogMessageCallback    ;

    /// <summary>
    /// Gets or sets the callback method to invoke when an existing log message
    /// is being updated.
    /// </summary>
    public LogMessageHandler  UpdateLogMessageCallback ;

    /// <summary>
    /// Provides information to <see name="CreateCallback"/> event handlers.
    /// </summary>
    public class CreateEventArgs : EventArgs
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="CreateEventArgs" /> class.
      /// </summary>
      /// <param name="folderName">Name of the folder.</param>
      /// <param name="storageName">Name of the file.</param>
      /// <param name="overwriteIfExists">
      /// If set to <c>true</c> the file is overwritten if it exists.</param>
      /// <param name="backup">if set to <c>true</c> backup files are maintained.</param>
      public CreateEventArgs(string folderName, string storageName, bool overwriteIfExists, bool backup)
      {
        // Copied once from the constructor arguments; the fields are readonly, so handlers cannot
        // change them.
        FolderName        = folderName;
        StorageName       = storageName;
        OverwriteIfExists = overwriteIfExists;
        Backup            = backup;
      }

      /// <summary>
      /// <see cref="CreateCallback"/> method argument.
      /// </summary>
      public readonly string FolderName;

      /// <summary>
      /// <see cref="CreateCallback"/> method argument.
      /// </summary>
      public readonly string StorageName;

      /// <summary>
      /// <see cref="CreateCallback"/> method argument.
      /// </summary>
      public readonly bool   OverwriteIfExists;

      /// <summary>
      /// <see cref="CreateCallback"/> method argument.
      /// </summary>
      public readonly bool   Backup;
    }

    /// <summary>
    /// Provides information to <see name="LoadCallback"/> event handlers.
    /// </summary>
    public class LoadEventArgs : EventArgs
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="LoadEventArgs" /> class.
      /// </summary>
      /// <param name="folderName">Name of the folder.</param>
      /// <param name="storageName">Name of the file.</param>
      /// <param name="createIfNotExist">if set to <c>true</c> then file will be created
      /// if it does not exist.</param>
      public LoadEventArgs(string folderName, string storageName, bool createIfNotExist)
      {
        FolderName        = folderName;
        StorageName       = storageName;
        CreateIfNotExist  = createIfNotExist;
      }

      /// <summary>
      /// <see cref="LoadCallback"/> method argument.
      /// </summary>
      public readonly string FolderName;

      /// <summary>
      /// <see cref="LoadCallback"/> method argument.
      /// </summary>
      public readonly string StorageName;

      /// <summary>
      /// <see cref="LoadCallback"/> method argument.
      /// </summary>
      public readonly bool   CreateIfNotExist;
    }
  }
}
