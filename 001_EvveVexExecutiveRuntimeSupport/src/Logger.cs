using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using EvveVex.Executive.BasicTypes;


namespace EvveVex.Executive.RuntimeSupport
{	
	/// <summary>
	/// Provides means for logging events, errors, warnings and diagnostic information.
	/// </summary>
	/// <remarks>
	/// This class extends the functionality of System.Diagnostics.Trace with:<br/>
	/// - Global trace level switch.<br/>
	/// - Saving messages to database.<br/>
	/// - Saving up to 4 log visibility categories for each message in the database.<br/>
	/// - A log agent application can be attached to gather log messages sent from Host/Agent applications.<br/>
	/// - Uses the event log (along with other attached log handlers) for messages
	/// that failed to be stored into the database.<br/>
	/// - Managing storage configuration and behavior, such as deletion policy
	/// and flood protection.<br/>
	/// </remarks>
	public sealed class Logger
	{
		/// <summary>
		/// Topmost log source for System.Diagnostic.Trace messages that are written using TraceAssert.
		/// </summary>
		public const string ASSERT_MESSAGES_SOURCE = "AssertTraceListener";

		/// <summary>
		/// Delimiter used to separate prefix text when GetExceptionString is called.
		/// </summary>
		public const string EXCEPTION_MESSAGE_PREFIX_DELIMITER = " - ";

		/// <summary>
		/// Indicator used to mark the partial messages that resulted from splitting a big log message.
		/// </summary>
		public const string PARTIAL_MESSAGE_BORDER = @"->";

		private const string NULL_STRING = "null";
		private const string STORAGE_RECOVER_SUFFIX = "RECOVERED";
		private const string SERVER_SUPPORT_RESOURCE = @"EvveVex.Executive.Host.Properties.Support";
		private const string BASE_REGISTRY_KEY_SETTING = "BaseRegistryKey";
		private const string SERVER_ID_REGISTRY_VALUE = "ServerID";

		private const string THREAD_NAME = "Logger Message Pump";
		private const string LOGGING_SOURCE_ID = "Logger";
		private const string NEXT_SEQUENCE_NUMBER_REGVALUE = "NextAvailableSequenceNumber";
		/// <summary>
		/// Sequence numbers are reserved in blocks of this size. The registry holds the upper bound
		/// of the current block, so it is written at most once per 500 numbers rather than once per
		/// message.
		/// </summary>
		private const ulong SEQUENCE_SLOT_SIZE = 500;

		/// <summary>
		/// Template messages. Only their level, visibility, priority, text and sources are reused;
		/// the timestamp and id placeholders are never stored as they are.
		/// </summary>
		private static readonly LogMessage DATABASE_ERROR_MESSAGE = LogMessageSupport.CreateLogMessage(DateTime.MinValue, LogMessageSupport.EmptyId, null, 0, LogLevel.Error, LogVisibility.Debug | LogVisibility.Administrator, false, string.Empty, null, null, null, string.Empty, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, "Logging database") });
		private static readonly LogMessage FLOOD_MESSAGE = LogMessageSupport.CreateLogMessage(DateTime.MinValue, LogMessageSupport.EmptyId, null, 0, LogLevel.Error, LogVisibility.Debug | LogVisibility.Administrator, false, @"The logging system is flooded", null, null, null, string.Empty, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, @"LogStatus " + LogStatus.LogAgentFlooded.ToString()) });
		private static readonly LogMessage QUEUE_FULL_MESSAGE = LogMessageSupport.CreateLogMessage(DateTime.MinValue, LogMessageSupport.EmptyId, null, 0, LogLevel.Error, LogVisibility.Debug | LogVisibility.Administrator, false, "The logging queue is full", null, null, null, string.Empty, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, "LogStatus " + LogStatus.LogAgentQueueIsFull.ToString()) });
		private static readonly LogMessage ERROR_LOGGING_MESSAGE = LogMessageSupport.CreateLogMessage(DateTime.MinValue, LogMessageSupport.EmptyId, null, 0, LogLevel.Error, LogVisibility.None, false, "Error when performing a log", null, null, null, string.Empty, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, "Error when performing a log") });
		private static readonly LogMessage PREFILTER_SET = LogMessageSupport.CreateLogMessage(DateTime.MinValue, LogMessageSupport.EmptyId, null, 0, LogLevel.Info, LogVisibility.Debug | LogVisibility.Administrator, true, "Prefilter is set to\r\n{0}", null, null, null,  string.Empty, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, "Prefilter") });

		
		private static LogDataStoreType sDefaultStorageType = LogDataStoreType.DbSqlCompact;
		public static bool AddTimestamp = true;
		public static bool AddMethodInfo = true;
		public static bool AddFileLineInfo = false;
		private bool mEnableConsoleOutput = true;
		private bool mEnableAsyncListeners = true;
		/// <summary>
		/// Message ids that already failed once, so each one reaches the emergency log only once.
		/// The set is never cleared.
		/// </summary>
		private HashSet<string> mFailedLogs = new HashSet<string>();
		private static readonly Logger sLogger;
		private static readonly bool sSymbolicInfoAvailable;
		private static TraceSwitch sGlobalSwitch;
		private static readonly SmartLock sLock = new SmartLock();
		private static readonly EventWaitHandle sNotifyEvt;
		private static readonly EventWaitHandle sLogAgentLinkedEvt;
		private static readonly EventWaitHandle sLogAgentUnlinkFinishedEvt;

		private Thread mLogMessagesThread;
		/// <summary>
		/// Volatile because the pump thread reads it outside sLock to leave its loops quickly.
		/// </summary>
		private volatile bool mIsClearingLogAgent;
		/// <summary>
		/// Volatile because the pump loop condition and several early exits read it without the
		/// lock.
		/// </summary>
		private volatile bool mIsClosing;
		private bool mIsClosed;
		private List<LogMessage> mMessagesList;
		private List<ILogSyncListener> mSyncListeners;
		private ILogAgent mLogAgent;
		private LogDataStoreConfiguration mDataStoreConfiguration;
		private ILogDataStore mDataStore;
		private ILogSyncListener mConsoleSyncListener;
		private LoggingSettings mGlobalSettings;
		private LogPrefiltersConfiguration mPrefiltersConfiguration;
		private string mMachineId;
		private string mMachineName;
		private string mUpperSequenceSlotRegistryKey;
		private ulong mUpperSequenceSlot;
		/// <summary>
		/// Start of the current flood-detection window. It is null until the first message passes
		/// the prefilters.
		/// </summary>
		private DateTime? mLastTimeStamp;
		/// <summary>
		/// Number of messages counted since mLastTimeStamp.
		/// </summary>
		private int mBurstMessageCount;
		private bool mIsFlooded;
		private bool mIsQueueFull;
		private bool mIsStorageFailed;
		private bool mIsStoragePaused;
		private List<LogStatus> mLogStatusHistory;
		/// <summary>
		/// The mTh* fields are owned by the pump thread. They track the status last reported to the
		/// agent and whether a report is due.
		/// </summary>
		private LogStatus mThOldLogStatus;
		private LogStatus mThLogStatus;
		private bool mThLogStatusChanged;
		private DateTime mThTimeMark;

		static Logger()
		{
			// A file name is only available when symbol files are present. This flag decides
			// whether ConstructFileLineInfo tries to resolve file and line at all.
			if (new StackFrame(0, true).GetFileName() != null)
			{
				sSymbolicInfoAvailable = true;
			}

			// The switch starts at Verbose, so nothing is dropped by level until SetTraceLevel
			// lowers it.
			sGlobalSwitch = new TraceSwitch("GlobalSwitch", "Entire Application", "Verbose");
			sGlobalSwitch.Level = TraceLevel.Verbose;

			// Auto-reset: each Set wakes the pump once, from WaitAny or from the post-processing
			// sleep.
			sNotifyEvt = new EventWaitHandle(false, EventResetMode.AutoReset);
			// Manual-reset: it stays signaled while an agent is linked, so WaitAny in the pump
			// returns at once on every loop. The real wait then happens inside
			// ThreadPump_WaitForMessages. Only the pump resets it, while handling an unlink.
			sLogAgentLinkedEvt = new EventWaitHandle(false, EventResetMode.ManualReset);
			// Auto-reset: releases exactly one waiting UnlinkLogAgent caller per completed unlink.
			sLogAgentUnlinkFinishedEvt = new EventWaitHandle(false, EventResetMode.AutoReset);

			// The pump thread starts inside the static constructor. It exists before any log call
			// can queue a message, including the "Logger opened." entry below.
			sLogger = new Logger();
			sLogger.mLogMessagesThread = new Thread(sLogger.ThreadPump);
			sLogger.mLogMessagesThread.Name = THREAD_NAME;
			sLogger.mLogMessagesThread.Start(sLogger);

			// --- First log

			LogDiagnostic(1, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, LOGGING_SOURCE_ID) }, LogVisibility.Debug | LogVisibility.Administrator, false, "Logger opened.");
		}

		private Logger()
		{
			mLogStatusHistory = new List<LogStatus>();
			mMessagesList = new List<LogMessage>();
			mSyncListeners = new List<ILogSyncListener>();

			// --- Console sync listener is always present

			mConsoleSyncListener = new LogSyncListenerConsole();
			mSyncListeners.Add(mConsoleSyncListener);
			
			mGlobalSettings = new LoggingSettings(string.Empty, LogDataStoreType.Default);
		}

		/// <summary>
		/// Closes the logging handler. All pending log operations are performed before quiting this logging sub-system.
		/// <br/>
		/// Important: this method should be called at the end of the application.
		/// </summary>
		/// <remarks>
		/// Once Close is called any subsequent action on this logger instance will be ignored.
		/// </remarks>
		public static void Close()
		{
			// --- Second to last log

			LogDiagnostic(1, new LogSource[] { new LogSource(LOGGING_SOURCE_ID, LogSourceType.Message, LOGGING_SOURCE_ID) }, LogVisibility.Debug | LogVisibility.Administrator, false, "Logger closed.");

			// --- Stop accepting logs after this point

			string machineName;
			ILogDataStore dataStore;
			ILogSyncListener[] syncListeners;
			bool enableAsyncListeners;
			bool isStorageFailed;
			bool isStoragePaused;

			// Everything Close needs is copied under the lock, so the rest of the shutdown runs
			// without holding it.
			using (sLock.Lock())
			{
				if (sLogger.mIsClosing || sLogger.mIsClosed)
				{
					return;
				}

				// From here on, LogUnsafe, PerformLog and the public setters ignore new requests,
				// and the pump loop ends.
				sLogger.mIsClosing = true;
				machineName = sLogger.mMachineName;
				dataStore = sLogger.mDataStore;
				syncListeners = sLogger.mSyncListeners.ToArray();
				// The list is cleared before disposing, so no log call made during shutdown
				// reaches a listener that is being disposed.
				sLogger.mSyncListeners.Clear();

				enableAsyncListeners = sLogger.mEnableAsyncListeners;
				isStorageFailed = sLogger.mIsStorageFailed;
				isStoragePaused = sLogger.mIsStoragePaused;

				// Wakes the pump if it is inside sLock.Wait in ThreadPump_WaitForMessages.
				sLock.Pulse();
			}

			// Wakes the pump if it is blocked in WaitAny or in the post-processing sleep.
			sNotifyEvt.Set();

			for (int i = 0; i < syncListeners.Length; i++)
			{
				try
				{
					// Listener failures during dispose are swallowed, so one bad listener cannot
					// stop the remaining ones or the final flush.
					syncListeners[i].Dispose();
				}
				catch
				{
				}
			}

			// --- Wait for the pending logs

			sLogger.mLogMessagesThread.Join();

			// --- Find valid storage

			bool newLogDataStore = false;
			ILogDataStore dataStoreForFlush = dataStore;

			// When async listeners are disabled, the queue was cleared by the setter and no
			// storage is needed.
			if (enableAsyncListeners)
			{
				dataStoreForFlush = ProvideSafeDataStorage(dataStoreForFlush, isStorageFailed, isStoragePaused, out newLogDataStore);
			}

			// --- At this point, even with no storage at all, there can be async listeners

			if (dataStoreForFlush != null)
			{
				// The registry slot is only advanced when flushing into the store that was in use.
				// A recovered or freshly opened store does not move it.
				FlushMessagesIgnoringErrors(dataStoreForFlush, sLogger.mMessagesList, !newLogDataStore, machineName);

				// A store opened only for this flush is owned here and closed right away.
				if (newLogDataStore)
				{
					dataStoreForFlush.Dispose();
				}
			}
			else if (enableAsyncListeners)
			{
				// No store could be opened, so the queued messages go to the emergency log
				// instead.
				EmergencyFlush(sLogger.mMessagesList, machineName);
			}

			using (sLock.Lock())
			{
				sLogger.mMessagesList.Clear();
				sLogger.mDataStore = null;
				// mIsClosed is set before mIsClosing is cleared, so the guard checks see one flag
				// or the other at every moment.
				sLogger.mIsClosed = true;
				sLogger.mIsClosing = false;
			}

			// --- All handlers are disposed of; Clear up memory and resources held by such handlers
			if (dataStore != null)
			{
				// The original store is disposed last, after nothing can touch it any more.
				dataStore.Dispose();
			}
		}

		/// <summary>
		/// Attaches a log agent. Only one (1) agent can be attached at a time.
		/// </summary>
		/// <remarks>
		/// To detach a log agent call UnlinkLogAgent.
		/// 
		/// The method returns when the attach process has started, if it blocks then the method
		/// will also block.
		/// LinkLogAgent will normally fail if a log agent is already attached (even if a previous request was in progress).
		/// </remarks>
		public static void LinkLogAgent(ILogAgent logAgent)
		{
			if (logAgent == null)
			{
				return;
			}

			LogDataStoreConfiguration? newLogDataStoreConfiguration = null;

			using (RegistryKey regKey = logAgent.GetRegistryKey())
			{
				using (sLock.Lock())
				{
					// The registry key for the sequence slot is recorded even when the logger is
					// closing. Save/LoadNextAvailbaleSequenceNumber return false until this is
					// set.
					if (regKey != null)
					{
						sLogger.mUpperSequenceSlotRegistryKey = regKey.Name;
					}

					if (sLogger.mIsClosing || sLogger.mIsClosed)
					{
						return;
					}

					// Same storage configuration: only the agent is swapped, and the open store is
					// kept.
					if (sLogger.mDataStoreConfiguration != logAgent.DataStoreConfiguration)
					{
						newLogDataStoreConfiguration = logAgent.DataStoreConfiguration;
					}
					else
					{
						sLogger.mLogAgent = logAgent;
					}
				}
			}

			if (!newLogDataStoreConfiguration.HasValue)
			{
				// Wakes the pump, which starts delivering now that an agent is set.
				sLogAgentLinkedEvt.Set();
				return;
			}

			string machineId;
			string machineName;
			ILogDataStore dataStore;
			ILogDataStore oldDataStore;

			using (sLock.Lock())
			{
				machineId = logAgent.MachineId;
				if (string.IsNullOrEmpty(sLogger.mMachineName))
				{
					sLogger.mMachineName = Environment.MachineName;
				}

				machineName = sLogger.mMachineName;
			}

			// --- Long procedure: detach from current and open new if is the case

			dataStore = logAgent.DataStore;

			if (dataStore == null)
			{
				dataStore = OpenAndSyncLogDataStore(newLogDataStoreConfiguration.Value, machineId, machineName);
			}

			// Store, configuration and agent are swapped together, so the pump's next snapshot
			// sees a consistent pair.
			using (sLock.Lock())
			{
				oldDataStore = sLogger.mDataStore;
				sLogger.mDataStore = dataStore;
				sLogger.mDataStoreConfiguration = newLogDataStoreConfiguration.Value;
				sLogger.mLogAgent = logAgent;
			}

			// --- With new database open we can set the slot values

			if (dataStore != null)
			{
				// DataStore now returns the new store, so this reads its last sequence number.
				ulong newSlotValue = GetSequenceNumber(machineId);

				// --- If for any reason fetching the sequence number got an error
				// the slot update does not occur

				sLogger.UpdateUpperSequenceSlot(newSlotValue);
			}

			// The old store is disposed only after the swap, so later pump snapshots no longer
			// return it.
			if (oldDataStore != null)
			{
				oldDataStore.Dispose();
			}

			// The event is set on every path that completes a link, including the path without a
			// store.
			sLogAgentLinkedEvt.Set();
		}

		
		/// <summary>
		/// Detaches the current log agent.
		/// </summary>
		/// <remarks>
		/// UnlinkLogAgent will block until the operation is completed.
		/// </remarks>
		public static void UnlinkLogAgent()
		{
			using (sLock.Lock())
			{
				if (sLogger.mIsClosing || sLogger.mIsClosed)
				{
					return;
				}

				// Tells the pump to skip processing, drop the agent and then signal
				// sLogAgentUnlinkFinishedEvt.
				sLogger.mIsClearingLogAgent = true;

				// --- Interrupts the current operation in order to finish in timely manner

				if (sLogger.mDataStore != null)
				{
					// Makes a long store operation end early. A resulting
					// ThreadInterruptedException is rethrown by ThreadPump_StoreMessages and
					// caught by the pump loop.
					sLogger.mDataStore.Interrupt();
				}

				// Both the lock pulse and the event are needed, because the pump may be waiting on
				// either one.
				sLock.Pulse();
			}

			sNotifyEvt.Set();

			// Returns only after the pump has cleared mLogAgent.
			sLogAgentUnlinkFinishedEvt.WaitOne();
		}

		/// <summary>
		/// Add a sync listener.
		/// </summary>
		/// <remarks>
		/// A sync listener takes the log messages as soon as possible. This method can block on occasions.
		/// </remarks>
		public static void AddSyncListener(ILogSyncListener syncListener)
		{
			using (sLock.Lock())
			{
				if (sLogger.mIsClosing || sLogger.mIsClosed)
				{
					return;
				}

				sLogger.mSyncListeners.Add(syncListener);
			}
		}

		/// <summary>
		/// Removed a sync listener.
		/// </summary>
		public static void RemoveSyncListener(ILogSyncListener syncListener)
		{
			using (sLock.Lock())
			{
				if (sLogger.mIsClosing || sLogger.mIsClosed)
				{
					return;
				}

				sLogger.mSyncListeners.Remove(syncListener);
			}
		}

		/// <summary>
		/// Sets the global tracing level. All subsequent logs not included in the scope of this level will be ignored.
		/// </summary>
		public static void SetTraceLevel(TraceLevel level)
		{
			using (sLock.Lock())
			{
				if (sLogger.mIsClosing || sLogger.mIsClosed)
				{
					return;
				}

				sGlobalSwitch.Level = level;
			}
		}

		/// <summary>
		/// Gets the log data store used to store log messages.
		/// </summary>
		public static ILogDataStore DataStore
		{
			get
			{
				return sLogger.mDataStore;
			}
		}

		/// <summary>
		/// Gets / sets global logging settings.
		/// </summary>
		public static LoggingSettings GlobalSettings
		{
			get
			{
				using (sLock.Lock())
				{
					return sLogger.mGlobalSettings;
				}
			}

			set
			{
				using (sLock.Lock())
				{
					sLogger.mGlobalSettings = value;
				}
			}
		}

		/// <summary>
		/// Gets currently defined log prefilters.
		/// </summary>
		/// <remarks>If no defined prefilters yet id returns null.</remarks>
		public static LogMachinePrefilters GetPrefilters()
		{
			using (sLock.Lock())
			{
				if (sLogger.mPrefiltersConfiguration == null)
				{
					return null;
				}

				return new LogMachinePrefilters() { AllowedPrefilters = sLogger.mPrefiltersConfiguration.GetIncludeFilters(), SuppressedPrefilters = sLogger.mPrefiltersConfiguration.GetExcludeFilters() };
			}
		}

		/// <summary>
		/// Initializes the current log prefilters to the values defined in the configuration assembly settings.
		/// </summary>
		public static void LoadPrefilters(bool log, Assembly configurationAssembly)
		{
			LogPrefiltersConfiguration prefiltersConfiguration = new LogPrefiltersConfiguration();
			prefiltersConfiguration.LoadFromConfiguration(configurationAssembly);

			string prefilters;
			DateTime realTimeStamp = DateTime.UtcNow;
			
			using (sLock.Lock())
			{
				if (sLogger.mPrefiltersConfiguration != null)
				{
					sLogger.mPrefiltersConfiguration.MergeWith(prefiltersConfiguration);
				}
				else
				{
					sLogger.mPrefiltersConfiguration = prefiltersConfiguration;
				}

				prefilters = sLogger.mPrefiltersConfiguration?.ToString() ?? "";
			}

			if (log)
			{
				sLogger.Log(1, PREFILTER_SET.Level, realTimeStamp, PREFILTER_SET.Visibility, PREFILTER_SET.HighPriority, PREFILTER_SET.MessageText, new object[] { prefilters }, PREFILTER_SET.UserId, PREFILTER_SET.UserName, PREFILTER_SET.Sources);
			}
		}

		/// <summary>
		/// Stores the current log prefilters in the specified configuration assembly.
		/// </summary>
		public static void StorePrefilters(Assembly configurationAssembly)
		{
			LogPrefiltersConfiguration prefiltersConfiguration = null;

			using (sLock.Lock())
			{
				if (sLogger.mPrefiltersConfiguration != null)
				{
					prefiltersConfiguration = new LogPrefiltersConfiguration(sLogger.mPrefiltersConfiguration);
				}
				else
				{
					prefiltersConfiguration = new LogPrefiltersConfiguration();
				}
			}

			prefiltersConfiguration.SaveToConfiguration(configurationAssembly);
		}

		/// <summary>
		/// Clears the current prefilter to default and removes exceptions if defined.
		/// </summary>
		public static void ResetPrefilter(bool log, LogPrefilterCategory[] excludeCategories)
		{
			string prefilters;
			DateTime realTimeStamp = DateTime.UtcNow;

			using (sLock.Lock())
			{
				sLogger.mPrefiltersConfiguration = new LogPrefiltersConfiguration(excludeCategories);
				prefilters = sLogger.mPrefiltersConfiguration?.ToString() ?? "";
			}

			if (log)
			{
				sLogger.Log(1, PREFILTER_SET.Level, realTimeStamp, PREFILTER_SET.Visibility, PREFILTER_SET.HighPriority, PREFILTER_SET.MessageText, new object[] { prefilters }, PREFILTER_SET.UserId, PREFILTER_SET.UserName, PREFILTER_SET.Sources);
			}
		}

		/// <summary>
		/// Add "allow" log prefilters using specified filter lists.
		/// </summary>
		public static void AddAllowPrefilters(bool log, LogPrefilters prefilters)
		{
			if (prefilters == null)
			{
				return;
			}

			string currentPrefilters;
			DateTime realTimeStamp = DateTime.UtcNow;

			using (sLock.Lock())
			{
				(sLogger.mPrefiltersConfiguration ??= new LogPrefiltersConfiguration()).AddIncludeFilters(prefilters.SourceCaptions, prefilters.SourceIds, prefilters.SourceTypes, prefilters.LogVisibilities, prefilters.LogLevels);
				currentPrefilters = sLogger.mPrefiltersConfiguration?.ToString() ?? "";
			}

			if (log)
			{
				sLogger.Log(1, PREFILTER_SET.Level, realTimeStamp, PREFILTER_SET.Visibility, PREFILTER_SET.HighPriority, PREFILTER_SET.MessageText, new object[] { currentPrefilters }, PREFILTER_SET.UserId, PREFILTER_SET.UserName, PREFILTER_SET.Sources);
			}
		}

		/// <summary>
		/// Add "suppress" (or exclude) log prefilter using specified filters lists.
		/// </summary>
		public static void AddSuppressPrefilters(bool log, LogPrefilters prefilters)
		{
			if (prefilters == null)
			{
				return;
			}

			string currentPrefilters;
			DateTime realTimeStamp = DateTime.UtcNow;

			using (sLock.Lock())
			{
				(sLogger.mPrefiltersConfiguration ??= new LogPrefiltersConfiguration()).AddExcludeFilters(prefilters.SourceCaptions, prefilters.SourceIds, prefilters.SourceTypes, prefilters.LogVisibilities, prefilters.LogLevels);
			currentPrefilters = sLogger.mPrefiltersConfiguration?.ToString() ?? "";
			}

			if (log)
			{
				 sLogger.Log(1, PREFILTER_SET.Level, realTimeStamp, PREFILTER_SET.Visibility, PREFILTER_SET.HighPriority, PREFILTER_SET.MessageText, new object[] { currentPrefilters }, PREFILTER_SET.UserId, PREFILTER_SET.UserName, PREFILTER_SET.Sources);
			}
		}

		/// <summary>
		/// Enables / Disables the console output.<br/>
		/// DEBUG only.
		/// </summary>
		public static bool ConsoleOutputEnabled
		{
			get
			{
				return sLogger.mEnableConsoleOutput;
			}

			set
			{
				using (sLock.Lock())
				{
					// mEnableConsoleOutput mirrors whether the console listener is in
					// mSyncListeners, so a repeated set with the same value does nothing.
					if (value != sLogger.mEnableConsoleOutput)
					{
						if (value)
						{
							AddSyncListener(sLogger.mConsoleSyncListener);
						}
						else
						{
							RemoveSyncListener(sLogger.mConsoleSyncListener);
						}

						sLogger.mEnableConsoleOutput = value;
					}
				}
			}
		}

		/// <summary>
		/// Enables / Disables asynchronous logging.<br/>
		/// DEBUG only.
		/// </summary>
		/// <remarks>
		/// This setting should only be used when no logging is used at all.
		/// Notice that if it is disabled while there are log messages
		/// pending, the pending log messages will be ignored.
		/// </remarks>
		public static bool AsyncListenersEnabled
		{
			get
			{
				return sLogger.mEnableAsyncListeners;
			}

			set
			{
				using (sLock.Lock())
				{
					if (value != sLogger.mEnableAsyncListeners)
					{
						if (!value)
						{
							// Turning async listeners off discards every queued message that is
							// not yet stored.
							sLogger.mMessagesList.Clear();
						}

						sLogger.mEnableAsyncListeners = value;
					}
				}
			}
		}

		/// <summary>
		/// Backups the current data store.
		/// </summary>
		/// <returns>True, if successful; false otherwise.</returns>
		/// <remarks>If the storage is not available it will mark the storage as functional again.</remarks>
		public static bool BackupStorage()
		{
			ILogDataStore dataStoreForBackup = DataStore;

			if (dataStoreForBackup != null)
			{
				try
				{
					// A failed backup of the current store ends here with false. The recovery
					// below is not attempted.
					dataStoreForBackup.Backup();
				}
				catch
				{
					return false;
				}
			}

			string machineId;
			string machineName;
			ulong lastSequenceNumber;
			LogDataStoreConfiguration config;

			using (sLock.Lock())
			{
				machineId = sLogger.mMachineId;
				if (string.IsNullOrEmpty(sLogger.mMachineName))
				{
					sLogger.mMachineName = Environment.MachineName;
				}

				machineName = sLogger.mMachineName;
				// Upper bound of the reserved block. It is 0 if no slot was ever set in this
				// process.
				lastSequenceNumber = sLogger.mUpperSequenceSlot * SEQUENCE_SLOT_SIZE;

				// Recovery only runs when storage has failed. With working storage the method
				// returns false here, after any backup above.
				if (!sLogger.mIsStorageFailed)
				{
					return false;
				}
			}

			config = GetGlobalStorageConfiguration();

			try
			{
				dataStoreForBackup = CreateLogDataStoreInstance(config);

				// No slot is known, so fall back to the value saved in the registry, or 0 if none
				// can be read.
				if (lastSequenceNumber == 0)
				{
					if (!LoadNextAvailbaleSequenceNumber(out lastSequenceNumber))
					{
						lastSequenceNumber = 0;
					}
				}

				// Gives the replacement store the identity and a starting number for this machine,
				// so numbering continues past what was already issued.
				dataStoreForBackup.ForceBackup(config.BaseFolder, config.StorageName, machineId, machineName, lastSequenceNumber);
			}
			catch
			{
				if (dataStoreForBackup != null)
				{
					dataStoreForBackup.Dispose();
				}

				return false;
			}

			using (sLock.Lock())
			{
				// The replacement becomes the live store. Clearing mIsStorageFailed is left to the
				// next successful save in ThreadPump_StoreMessages.
				sLogger.mDataStore = dataStoreForBackup;
				sLogger.mDataStoreConfiguration = config;
			}

			return true;
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource source, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Trace, realTimeStamp, LogVisibility.None, false, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource source, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Trace, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Trace, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(int externalStackDepth, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(externalStackDepth + 1, LogLevel.Trace, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to get the most info out of the exception given.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource source, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Trace, realTimeStamp, 1, new LogSource[] { source }, string.Empty, e);
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messagePrefix">String to prepend to the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource source, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Trace, realTimeStamp, 1, new LogSource[] { source }, messagePrefix, e);
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">String to prepend to the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Trace, realTimeStamp, 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs a trace event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">String to prepend to the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogTrace(int externalStackDepth, LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Trace, realTimeStamp, externalStackDepth + 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource source, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Info, realTimeStamp, LogVisibility.None, false, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource source, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Info, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Info, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(int externalStackDepth, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(externalStackDepth + 1, LogLevel.Info, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="e">Exception object to log.</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to get the most info out of the exception given.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource source, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Info, realTimeStamp, 1, new LogSource[] { source }, string.Empty, e);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource source, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Info, realTimeStamp, 1, new LogSource[] { source }, messagePrefix, e);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Info, realTimeStamp, 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs an information event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log.</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogInfo(int externalStackDepth, LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Info, realTimeStamp, externalStackDepth + 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource source, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Warning, realTimeStamp, LogVisibility.None, false, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource source, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Warning, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Warning, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(int externalStackDepth, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(externalStackDepth + 1, LogLevel.Warning, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to get the most info out of the exception given.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource source, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Warning, realTimeStamp, 1, new LogSource[] { source }, string.Empty, e);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation 
		/// and build file/method info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource source, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Warning, realTimeStamp, 1, new LogSource[] { source }, messagePrefix, e);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log.</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Warning, realTimeStamp, 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs a warning event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogWarning(int externalStackDepth, LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Warning, realTimeStamp, externalStackDepth + 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource source, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Error, realTimeStamp, LogVisibility.None, false, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource source, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Error, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Error, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(int externalStackDepth, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(externalStackDepth + 1, LogLevel.Error, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="e">Exception object to log.</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to get the most info out of the exception given.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource source, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Error, realTimeStamp, 1, new LogSource[] { source }, string.Empty, e);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation 
		/// and build file/method info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource source, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Error, realTimeStamp, 1, new LogSource[] { source }, messagePrefix, e);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log.</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Error, realTimeStamp, 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs an error event.
		/// </summary>
		/// <param name="sources">Source that triggered the event. At most first four (4) entries will be logged.</param>
		/// <param name="messagePrefix">Message to prefix the exception message.</param>
		/// <param name="e">Exception object to log</param>
		/// <remarks>
		/// This method should always be preferred to
		/// calling LogMessage/LogTempMessage explicitly, as the system
		/// is able to format the exception with correct indentation
		/// and build file/method name info based on the call stack.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogError(int externalStackDepth, LogSource[] sources, string messagePrefix, Exception e)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			LogException(LogLevel.Error, realTimeStamp, externalStackDepth + 1, sources, messagePrefix, e);
		}

		/// <summary>
		/// Logs a diagnostic event.
		/// </summary>
		/// <param name="source">Source that triggered the event.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogDiagnostic(LogSource source, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(1, LogLevel.Diagnostic, realTimeStamp, LogVisibility.None, false, messageStringId, args, null, null, new LogSource[] { source });
		}

		/// <summary>
		/// Logs a diagnostic event.
		/// </summary>
		/// <param name="sources">Source that triggered the event.</param>
		/// <param name="visibility">Visible only for users in the specified role.</param>
		/// <param name="highPriority">Set to true to ignore prefilter restrictions.</param>
		/// <param name="messageStringId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		/// <remarks>
		/// String formatting needs to be present in all overloads with arguments.
		/// This is easily accomplished by using extension methods defined in this file.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogDiagnostic(int externalStackDepth, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageStringId, params object[] args)
		{
			DateTime realTimeStamp = DateTime.UtcNow;
			sLogger.Log(externalStackDepth + 1, LogLevel.Diagnostic, realTimeStamp, visibility, highPriority, messageStringId, args, null, null, sources);
		}

		/// <summary>
		/// Gets a formatted string from the given format string and arguments.
		/// </summary>
		/// <param name="messageId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		public static string GetFormattedMessage(string messageId, object[] args)
		{
			return GetFormattedMessage(null, messageId, args);
		}

		/// <summary>
		/// Gets a formatted string from the given format string and arguments, looks up for
		/// the string in a resource manager.
		/// </summary>
		/// <param name="resMgr">As ResourceManager used to search the given message.</param>
		/// <param name="messageId">Message to log, supports format string.</param>
		/// <param name="args">Argument to format in messageString.</param>
		public static string GetFormattedMessage(ResourceManager resMgr, string messageId, object[] args)
		{
			// With a resource manager, messageId is a resource key. Without one, it is the format
			// string itself.
			string formatStr = resMgr != null ? resMgr.GetString(messageId) : messageId;

			// Without arguments the text is returned unformatted, so literal braces in plain
			// messages survive.
			if (args == null || args.Length == 0)
			{
				return formatStr;
			}

			try
			{
				return string.Format(formatStr, args);
			}
			catch (FormatException)
			{
				// A malformed format string yields the raw text rather than throwing from a
				// logging call.
				return formatStr;
			}
		}

		/// <summary>
		/// Gets current logging service status.
		/// </summary>
		public static LogStatus GetStatus()
		{
			using (sLock.Lock())
			{
				return GetStatusUnsafe();
			}
		}

		/// <summary>
		/// The caller must hold sLock. Flags combine, so a paused and flooded logger reports both.
		/// </summary>
		private static LogStatus GetStatusUnsafe()
		{
			LogStatus status = LogStatus.Ok;

			if (sLogger.mIsStoragePaused)
			{
				status |= LogStatus.LogDatabasePaused;
			}

			if (sLogger.mIsStorageFailed)
			{
				status |= LogStatus.LogDatabaseFaulted;
			}

			if (sLogger.mIsQueueFull)
			{
				status |= LogStatus.LogAgentQueueIsFull;
			}

			if (sLogger.mIsFlooded)
			{
				status |= LogStatus.LogAgentFlooded;
			}

			return status;
		}

		/// <summary>
		/// Performs a logging internal diagnostic operation.
		/// </summary>
		/// <returns>
		/// Requested data, if return type is not void.
		/// </returns>
		public static object DiagnosticMethod(DiagnosticOperation operation, params object[] args)
		{
			object ret = null;
			switch (operation)
			{
				case DiagnosticOperation.ResetLogging: //used in tests
					ret = Test_ResetLogging();
					break;
				case DiagnosticOperation.ClearSyncListeners: //used in tests
					ret = Test_ClearSyncListeners();
					break;
				case DiagnosticOperation.SetDefaultStorageType: //used in tests
					// args[0] must be a LogDataStoreType. It only affects stores created later
					// with type Default.
					sDefaultStorageType = (LogDataStoreType)args[0];
					break;
				case DiagnosticOperation.GetThreadState: //used in tests
					ret = Test_GetThreadState();
					break;
				case DiagnosticOperation.GetGlobalStorageConfiguration:
					ret = GetGlobalStorageConfiguration();
					break;
				case DiagnosticOperation.GetTimeResolution:
					ret = sLogger.mGlobalSettings.TimeResolution;
					break;
				case DiagnosticOperation.GetFloodDetectionPeriod:
					ret = sLogger.mGlobalSettings.FloodDetectionPeriod;
					break;
				case DiagnosticOperation.GetMaxDelayBeforeSend:
					ret = sLogger.mGlobalSettings.MaxDelayBeforeSend;
					break;
				case DiagnosticOperation.GetMaxMessagesPerMs:
					ret = sLogger.mGlobalSettings.MaxMessagesPerMillisecond;
					break;
				case DiagnosticOperation.GetMaxPacketSize:
					ret = sLogger.mGlobalSettings.MaxPacketSize;
					break;
				case DiagnosticOperation.GetMaxQueueSize:
					ret = sLogger.mGlobalSettings.MaxQueueSize;
					break;
				case DiagnosticOperation.GetMessagesCount: //used in tests
					ret = Test_GetMessagesCount();
					break;
				case DiagnosticOperation.GetMessages: //used in tests
					ret = Test_GetMessages(args);
					break;
				case DiagnosticOperation.ClearMessagesInTheQueue: //used in tests
					ret = Test_ClearMessagesInTheQueue();
					break;
				case DiagnosticOperation.OpenLogDataStore:
					// A single argument must be a LogDataStoreConfiguration. Any other count uses
					// the global configuration.
					ret = OpenLogDataStore(args.Length == 1 ? (LogDataStoreConfiguration)args[0] : GetGlobalStorageConfiguration());
					break;
			}

			return ret;
		}

		private static LogMessage[] Test_ResetLogging()
		{
			LogMessage[] messages = null;

			using (sLock.Lock())
			{
				// The queue is captured before Close flushes and clears it, so the test can
				// inspect what was pending.
				messages = sLogger.mMessagesList.ToArray();
			}

			// Unlink comes first, because UnlinkLogAgent returns without waiting once closing has
			// begun.
			UnlinkLogAgent();
			Close();

			sLogger.mLastTimeStamp = null;
			sLogger.mLogStatusHistory.Clear();
			sLogger.mBurstMessageCount = 0;
			sLogger.mIsFlooded = false;
			sLogger.mIsStorageFailed = false;
			sLogger.mIsStoragePaused = false;
			sLogger.mIsQueueFull = false;
			sLogger.mIsClosing = false;
			sLogger.mIsClosed = false;
			sLogger.mDataStoreConfiguration = default(LogDataStoreConfiguration);
			// The previous pump has been joined by Close, so a new thread is needed. Thread
			// objects cannot be restarted.
			sLogger.mLogMessagesThread = new Thread(sLogger.ThreadPump);
			sLogger.mLogMessagesThread.Name = THREAD_NAME;
			sLogger.mLogMessagesThread.Start(sLogger);

			// Gives the new pump time to start before the test continues.
			Thread.Sleep(10);

			return messages;
		}

		private static ILogSyncListener[] Test_ClearSyncListeners()
		{
			ILogSyncListener[] syncListeners;

			using (sLock.Lock())
			{
				syncListeners = sLogger.mSyncListeners.ToArray();
				sLogger.mSyncListeners.Clear();
			}

			return syncListeners;
		}

		private static System.Threading.ThreadState Test_GetThreadState()
		{
			using (sLock.Lock())
			{
				return sLogger.mLogMessagesThread.ThreadState;
			}
		}

		private static int Test_GetMessagesCount()
		{
			using (sLock.Lock())
			{
				return sLogger.mMessagesList.Count;
			}
		}

		private static LogMessage[] Test_GetMessages(object[] args)
		{
			using (sLock.Lock())
			{
				List<LogMessage> msgs;

				if (args.Length > 2)
				{
					int idx = (int)args[0];
					int n = (int)args[1];
					// With three or more arguments, args[1] is the start index and args[0] is the
					// count.
					msgs = sLogger.mMessagesList.GetRange(n, idx);
				}
				else if (args.Length == 1)
				{
					int idx = (int)args[0];
					// With one argument, it is the number of leading messages to return.
					msgs = sLogger.mMessagesList.GetRange(0, idx);
				}
				else
				{
					msgs = sLogger.mMessagesList;
				}

				return (msgs != null ? msgs.ToArray() : null);
			}
		}

		private static int Test_ClearMessagesInTheQueue()
		{
			int nMessages;

			using (sLock.Lock())
			{
				nMessages = sLogger.mMessagesList.Count;
				sLogger.mMessagesList.Clear();
			}

			return nMessages;
		}

		private void ThreadPump(object obj)
		{
			mThOldLogStatus = LogStatus.Ok;
			mThLogStatus = LogStatus.Ok;

			using (sLock.Lock())
			{
				if (string.IsNullOrEmpty(mMachineName))
				{
					mMachineName = Environment.MachineName;
				}
			}

			mThTimeMark = DateTime.UtcNow;
			while (!mIsClosing)
			{
				try
				{
					// Once an agent is linked, the manual-reset event keeps this from blocking.
					EventWaitHandle.WaitAny(new EventWaitHandle[] { sNotifyEvt, sLogAgentLinkedEvt });

					if (!mIsClosing && !mIsClearingLogAgent)
					{
						// A true result means storage is paused or failed, or the batch hit a
						// limit. The pump then idles up to MaxDelayBeforeSend, which a notify cuts
						// short.
						if (ThreadPump_ProcessMessages())
						{
							// If the thread is overloaded we sleep until we get to MaxDelayBeforeSend again

							LoggingSettings tmpGlobalSettings;
							using (sLock.Lock())
							{
								tmpGlobalSettings = mGlobalSettings;
							}

							sNotifyEvt.WaitOne(tmpGlobalSettings.MaxDelayBeforeSend);
						}

						// --- After a successfull operation it resumes the emergency logs

						EmergencyLogs.Resume("Exception in the thread pump: {0}");
					}
				}
				catch (Exception ex)
				{
					EmergencyLogs.Log("Exception in the thread pump: {0}", ex);
					// Suspends further reports of the same exception until the next success.
					EmergencyLogs.Suspend("Exception in the thread pump: {0}");
				}

				// Unlink is handled here after the iteration, so a batch in progress is never used
				// with a cleared agent.
				if (mIsClearingLogAgent)
				{
					// The linked event is reset first, so the next WaitAny blocks until another
					// agent is linked.
					sLogAgentLinkedEvt.Reset();
					using (sLock.Lock())
					{
						mLogAgent = null;
						mIsClearingLogAgent = false;
					}

					sLogAgentUnlinkFinishedEvt.Set();
				}
			}
		}

		private bool ThreadPump_ProcessMessages()
		{
			ILogAgent logAgent;
			ILogDataStore logDataStore;

			using (sLock.Lock())
			{
				logAgent = mLogAgent;
				logDataStore = mDataStore;
			}

			// Without an agent nothing is stored or sent, and messages stay queued.
			if (logAgent == null)
			{
				return false;
			}

			bool preventCpuLoad;

			string machineId = logAgent.MachineId;
			LogMessage[] messages = ThreadPump_WaitForMessages(machineId, out preventCpuLoad);
			// The paused state is read from the store itself on each iteration and copied into
			// mIsStoragePaused.
			bool isStoragePaused = (logDataStore == null ? false : logDataStore.IsPaused());

			using (sLock.Lock())
			{
				mMachineId = machineId;
				mIsStoragePaused = isStoragePaused;
			}

			if (mIsClosing || mIsClearingLogAgent)
			{
				return false;
			}

			if (messages == null)
			{
				// No messages, but a status change is still reported to the agent.
				if (mThLogStatusChanged)
				{
					ThreadPump_SendStatusAndMessages(logAgent, null, 0);
				}

				return preventCpuLoad;
			}

			if (isStoragePaused)
			{
				if (mThLogStatusChanged)
				{
					ThreadPump_SendStatusAndMessages(logAgent, null, 0);
				}

				// A paused store keeps the messages queued and makes the pump idle.
				return true;
			}

			int savedMessages = ThreadPump_StoreMessages(logDataStore, messages, out preventCpuLoad);
			ThreadPump_SendStatusAndMessages(logAgent, messages, savedMessages);

			return preventCpuLoad;
		}

		private LogMessage[] ThreadPump_WaitForMessages(string machineId, out bool preventCpuLoad)
		{
			preventCpuLoad = false;

			List<LogMessage> macroQueue;

			// --- Wait until we either have something to send of the max delay time has passed

			bool isStoragePaused;
			string machineName = string.Empty;
			DateTime realTimeStamp = DateTime.UtcNow;
			double deltaTimeMs = realTimeStamp.Subtract(mThTimeMark).TotalMilliseconds;

			using (sLock.Lock())
			{
				LoggingSettings tmpGlobalSettings = mGlobalSettings;
				int messagesListCount = mMessagesList.Count;

				// Keep waiting while the queue is empty, or while the oldest batch is younger than
				// MaxDelayBeforeSend and smaller than MaxPacketSize.
				while (messagesListCount == 0 || (deltaTimeMs < tmpGlobalSettings.MaxDelayBeforeSend && messagesListCount < tmpGlobalSettings.MaxPacketSize))
				{
					int timeToNextPulse = tmpGlobalSettings.MaxDelayBeforeSend;
					if (mMessagesList.Count > 0)
					{
						if (deltaTimeMs < tmpGlobalSettings.MaxDelayBeforeSend)
						{
							// Wake when the delay expires, but never sooner than TimeResolution.
							// For example, with a 1000 ms delay, 300 ms elapsed and a 50 ms
							// resolution, the wait is max(700, 50) = 700 ms.
							timeToNextPulse = Math.Max(tmpGlobalSettings.MaxDelayBeforeSend - (int)deltaTimeMs, tmpGlobalSettings.TimeResolution);
						}
						else
						{
							timeToNextPulse = tmpGlobalSettings.TimeResolution;
						}
					}

					// Releases sLock while waiting. PerformLog pulses it on each new message.
					sLock.Wait(timeToNextPulse);

					// The first message after an idle period restarts the delay clock, so the
					// whole MaxDelayBeforeSend is counted from its arrival.
					if (messagesListCount == 0 && mMessagesList.Count > 0)
					{
						mThTimeMark = DateTime.UtcNow;
						deltaTimeMs = 0;
					}
					else
					{
						realTimeStamp = DateTime.UtcNow;
						deltaTimeMs = realTimeStamp.Subtract(mThTimeMark).TotalMilliseconds;
					}

					messagesListCount = mMessagesList.Count;

					if (mIsClosing || mIsClearingLogAgent)
					{
						return null;
					}

					// --- Check for flooded status expiration

					bool logStatusChanged = false;

					if (mIsFlooded && mLastTimeStamp.HasValue)
					{
						realTimeStamp = DateTime.UtcNow;
						// A flood expires after 2 × FloodDetectionPeriod with no new window start.
						// For example, a 100 ms period clears it 200 ms after mLastTimeStamp.
						if ((int)realTimeStamp.Subtract(mLastTimeStamp.Value).TotalMilliseconds > 2 * mGlobalSettings.FloodDetectionPeriod)
						{
							mIsFlooded = false;
							logStatusChanged = true;
						}
					}

					// --- Check for queue full status change

					if (mIsQueueFull && messagesListCount < mGlobalSettings.MaxQueueSize - 1)
					{
						mIsQueueFull = false;
						logStatusChanged = true;
					}

					mThOldLogStatus = mThLogStatus;
					mThLogStatus = GetStatusUnsafe();

					if (logStatusChanged)
					{
						// Only flood and queue transitions made here are recorded in the history.
						// Other status changes are added when they are sent.
						mLogStatusHistory.Add(mThLogStatus);
					}

					// --- If the log status has changed then force delivery

					if (!mThLogStatusChanged)
					{
						mThLogStatusChanged = (mThLogStatus != mThOldLogStatus);
					}

					if (mThLogStatusChanged)
					{
						// A status change ends the wait at once, so the agent learns of it without
						// waiting for messages.
						break;
					}
				}

				// --- If flooded status activated and all the remaining operations did not change the status then set it

				if (!mThLogStatusChanged)
				{
					mThOldLogStatus = mThLogStatus;
					mThLogStatus = GetStatusUnsafe();

					mThLogStatusChanged = (mThLogStatus != mThOldLogStatus);
				}

				// --- Get up to MaxPacketSize messages and copy them

				macroQueue = mMessagesList.GetRange(0, Math.Min(mMessagesList.Count, tmpGlobalSettings.MaxPacketSize));
				tmpGlobalSettings = mGlobalSettings;
				isStoragePaused = mIsStoragePaused;
				machineName = mMachineName;
			}

			mThTimeMark = DateTime.UtcNow;

			if (isStoragePaused)
			{
				preventCpuLoad = true;
				return null;
			}

			LogMessage[] messages;

			// --- Get the messages in database with the right machine ID

			try
			{
				// Numbering continues from the last number in the store for this machine.
				ulong sequenceNumber = GetSequenceNumber(machineId);

				if (DataStore != null)
				{
					// The registry bound is moved past the whole batch before numbers are
					// assigned, so a restart cannot reuse one.
					UpdateUpperSequenceSlot(sequenceNumber + (ulong)macroQueue.Count);
				}

				// --- Prepare the buffer that will pass to the SaveNewMessages

				messages = FillArrayToStore(macroQueue, ref sequenceNumber, machineId, machineName);

				EmergencyLogs.Resume("Error when preparing logs to be stored: {0}");
			}
			catch (LoggingStoragePausedException)
			{
				// Paused storage is not a failure: the batch is dropped from this iteration only
				// and stays queued.
				using (sLock.Lock())
				{
					mIsStoragePaused = true;
				}

				preventCpuLoad = true;
				messages = null;
			}
			catch (Exception ex)
			{
				using (sLock.Lock())
				{
					// Any other failure marks storage as failed, which Close later treats by
					// opening a recovery store.
					mIsStorageFailed = true;
				}

				preventCpuLoad = true;
				messages = null;

				EmergencyLogs.Log("Error when preparing logs to be stored: {0}", ex);
				EmergencyLogs.Suspend("Error when preparing logs to be stored: {0}");
			}

			return messages;
		}

		private int ThreadPump_StoreMessages(ILogDataStore logDataStore, LogMessage[] messages, out bool preventCpuLoad)
		{
			preventCpuLoad = false;

			// --- Save if all alright with the log data store

			int savedMessages = 0;

			if(messages == null)
			{
				return savedMessages;
			}

			bool isStorageFailed = false;
			bool isStoragePaused = false;
			Exception storeException = null;

			try
			{
				if (logDataStore != null)
				{
					// Returns how many messages from the start of the array were saved.
					savedMessages = logDataStore.AddNewLogMessages(messages);
				}
				else
				{
					// A missing store counts as a failure, so the status reports it.
					isStorageFailed = true;
				}
			}
			catch (ThreadInterruptedException)
			{
				// An interruption caused by UnlinkLogAgent is passed up to the pump loop instead
				// of being counted as a storage failure.
				throw;
			}
			catch (LoggingStoragePausedException)
			{
				isStoragePaused = true;
			}
			catch (Exception ex)
			{
				storeException = ex;
				isStorageFailed = true;
			}

			// --- Remove the saved messages

			using (sLock.Lock())
			{
				if (isStorageFailed)
				{
					preventCpuLoad = true;
					savedMessages = 0;

					// The failure reaches the emergency log only on the transition, not on every
					// retry.
					if (!mIsStorageFailed)
					{
						EmergencyLogs.Log("Error storing logs (storage failure): {0}", storeException != null ? storeException.ToString() : "No storage");
						EmergencyLogs.Suspend("Error storing logs (storage failure): {0}");
					}

					mIsStorageFailed = true;
				}
				else
				{
					mIsStoragePaused = isStoragePaused;

					if (isStoragePaused)
					{
						preventCpuLoad = true;
						savedMessages = 0;
					}
					else if (savedMessages > 0)
					{
						// Only the saved prefix leaves the queue. This matches the copy taken from
						// the start of mMessagesList.
						mMessagesList.RemoveRange(0, savedMessages);

						// The first success after a failure is reported and re-enables the failure
						// message.
						if (mIsStorageFailed)
						{
							EmergencyLogs.Log("Storage restored after failure.");
							EmergencyLogs.Resume("Error storing logs (storage failure): {0}");
						}

						mIsStorageFailed = false;
					}
				}
			}

			return savedMessages;
		}

		private bool ThreadPump_SendStatusAndMessages(ILogAgent logAgent, LogMessage[] messages, int savedMessages)
		{
			// --- Log status sync

			LogStatus[] logStatusHistory = null;
			LogStatus logStatus = mThLogStatus;

			using (sLock.Lock())
			{
				if (!mIsClosing && mIsClearingLogAgent == false)
				{
					// --- In case of a serious database fault the offending message is dequeued
					// in order to avoid a eternal situation of failure-success

					if (messages != null && savedMessages == 0 && !mIsStoragePaused && !mIsStorageFailed)
					{
						if (mMessagesList.Count > 0) // the queue may have been cleared
						{
							mMessagesList.RemoveAt(0);
						}
					}

					if (mThLogStatusChanged)
					{
						logStatus = GetStatusUnsafe();

						// A status equal to the last recorded entry is not added again, so the
						// agent sees no consecutive duplicates.
						int count = mLogStatusHistory.Count;
						if (count > 0)
						{
							LogStatus lastLoggedStatus = mLogStatusHistory[count - 1];
							if (logStatus != lastLoggedStatus)
							{
								mLogStatusHistory.Add(logStatus);
							}
						}
						else
						{
							mLogStatusHistory.Add(logStatus);
						}

						logStatusHistory = mLogStatusHistory.ToArray();

						// The history is emptied once copied, so each entry is sent only once.
						mLogStatusHistory.Clear();
					}
				}
			}

			// --- Slow tasks that can be interrupted will be done at the end of the process

			bool interrupted = false;

			if (!mIsClosing && mIsClearingLogAgent == false)
			{
				if (mThLogStatusChanged)
				{
					if (logStatusHistory == null)
					{
						logStatusHistory = new LogStatus[] { logStatus };
					}

					// The agent call runs outside sLock because it may be slow.
					logAgent.SendLogStatus(logStatusHistory);
					mThLogStatus = logStatus;
					mThLogStatusChanged = false;
				}

				// Only messages the store confirmed are forwarded, so the agent never gets a
				// message the database lacks.
				if (messages != null && savedMessages > 0)
				{
					interrupted = SendMessages(logAgent, messages, savedMessages);
				}
			}

			return interrupted;
		}

		private void UpdateUpperSequenceSlot(ulong currentSequenceNumber)
		{
			// Slot index of the block that comes after the given number. For example, 1234 / 500 +
			// 1 = 3, which stores 1500 as the next available number; any number from 1000 to 1499
			// maps to the same slot and causes no write.
			ulong newUpperSlot = currentSequenceNumber / SEQUENCE_SLOT_SIZE + 1; // slots are used as time memory blocks of SEQUENCE_SLOT_SIZE

			using (sLock.Lock())
			{
				// The slot has not moved, so the registry already holds the right bound and no
				// write is needed.
				if (mUpperSequenceSlot == newUpperSlot)
				{
					return;
				}
			}

			// The registry is written before the in-memory slot changes. If the write fails, the
			// slot stays behind and the next call tries again.
			SaveNextAvailbaleSequenceNumber(newUpperSlot * SEQUENCE_SLOT_SIZE);

			using (sLock.Lock())
			{
				mUpperSequenceSlot = newUpperSlot;
			}
		}

		private static bool SendMessages(ILogAgent logAgent, LogMessage[] msgs, int numMessagesToSend)
		{
			// --- Prepares the for send removing any unsendable machineIds
			List<LogMessage> messages = new List<LogMessage>();
			for (int i = 0, j = Math.Min(msgs.Length, numMessagesToSend); i < j; i++)
			{
				LogMessage msg = msgs[i];
				// Messages without a non-empty machine GUID are stored but never forwarded.
				if (msg.Id.MachineId.IsNonEmptyGuid())
				{
					messages.Add(msg);
				}
			}

			// An empty batch counts as sent.
			return messages.Count <= 0 || logAgent.SendLogMessages(messages.ToArray());
		}

		/// <summary>
		/// On return, sequenceNumber holds the last number assigned. For example, a start of 41 and
		/// three messages gives 42, 43 and 44, and leaves 44.
		/// </summary>
		private static LogMessage[] FillArrayToStore(IList<LogMessage> queueMessages, ref ulong sequenceNumber, string machineId, string machineName)
		{
			LogMessage[] messages = new LogMessage[queueMessages.Count];

			for (int i = 0; i < queueMessages.Count; i++)
			{
				LogMessage qMsg = queueMessages[i];

				// Incremented first, so the value passed in is never assigned itself.
				sequenceNumber++;

				messages[i] = LogMessageSupport.CreateLogMessage(qMsg.TimeStamp, machineId, machineName, sequenceNumber, qMsg.Level,
																	   qMsg.Visibility, qMsg.HighPriority,
																	   qMsg.MessageText, qMsg.MessageData,
																	   qMsg.UserId, qMsg.UserName,
																	   qMsg.Caller, qMsg.Sources);
			}

			return messages;
		}

		// --- To make logging functions always have a consistent calling depth, these are 1st level calls to this method
		[MethodImpl(MethodImplOptions.NoInlining)] //Use [MethodImpl(MethodImplOptions.NoInlining)] to protect against inconsistency in compilation (many compilers generate to this anyway)
		private void Log(int externalStackDepth, LogLevel logLevel, DateTime timeStamp, LogVisibility visibility, bool highPriority, string messageStringId, object[] args, string userId, string userName, LogSource[] sources)
		{
			//try catch because Log maybe called from deep inside a logging muddle
			try
			{
				// One frame is added for this method, so the caller's frame is found at a fixed
				// depth.
				LogUnsafe(externalStackDepth + 1, logLevel, timeStamp, visibility, highPriority, messageStringId, args, userId, userName, sources);
			}
			catch (Exception ex)
			{
				//log the error to the emergency error log
				string messageKey = messageStringId != null ? messageStringId : NULL_STRING;
				// A null id is keyed as "null", so null-id failures are also reported only once.
				if (!mFailedLogs.Contains(messageKey))
				{
					EmergencyLogs.Log("Exception when performing a log with ID: {0}\r\n{1}", messageKey, ex);
					mFailedLogs.Add(messageKey);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] //Use [MethodImpl(MethodImplOptions.NoInlining)] to protect against inconsistency in compilation (many compilers generate to this anyway)
		private void LogUnsafe(int externalStackDepth, LogLevel logLevel, DateTime timeStamp, LogVisibility visibility, bool highPriority, string messageStringId, object[] args, string userId, string userName, LogSource[] sources)
		{
			// A message whose first source is null is dropped entirely, not just stripped of that
			// entry.
			if (sources == null || sources.Length == 0 || sources[0] == null)
			{
				return;
			}

			// --- Remove any null entries

			sources = Array.FindAll(sources, s => { return s != null; });

			bool isFloodedNow;
			bool floodStatusChanged;
			ILogSyncListener[] tmpSyncListeners;
			bool isQueueFullNow;
			bool queueStatusChanged;

			using (sLock.Lock())
			{
				if (mIsClosing || mIsClosed)
				{
					return;
				}

				// Checks prefilters
				if (!highPriority && !ShouldLog(sources, logLevel, visibility))
				{
					return;
				}

				// --- Discover status change due to flood and queue size

				bool isFlooded = mIsFlooded;
				// Runs on every accepted message, so each one counts toward the burst.
				isFloodedNow = IsFlooded(timeStamp, mGlobalSettings);

				floodStatusChanged = (isFloodedNow != isFlooded);

				// Listeners are copied, so they can be called after the lock is released.
				tmpSyncListeners = sLogger.mSyncListeners.ToArray();

				bool isQueueFull = mIsQueueFull;
				int tmpMessagesListCount = mMessagesList.Count;
				// At MaxQueueSize - 1 or more messages, the queue is full. This same threshold
				// clears the flag again in the pump.
				mIsQueueFull = tmpMessagesListCount >= mGlobalSettings.MaxQueueSize - 1;

				queueStatusChanged = (mIsQueueFull != isQueueFull);
				isQueueFullNow = mIsQueueFull;

				if (queueStatusChanged || floodStatusChanged)
				{
					// Transitions are recorded here, so the agent gets them even if they revert
					// before the next send.
					mLogStatusHistory.Add(GetStatusUnsafe());
				}
			}

			// --- If the logs must be removed we do a short message about the status

			if (isQueueFullNow)
			{
				if (queueStatusChanged)
				{
					PerformLog(1, tmpSyncListeners, QUEUE_FULL_MESSAGE.Level, DateTime.UtcNow, QUEUE_FULL_MESSAGE.Visibility, QUEUE_FULL_MESSAGE.HighPriority, QUEUE_FULL_MESSAGE.MessageText, new object[0], QUEUE_FULL_MESSAGE.UserId, QUEUE_FULL_MESSAGE.UserName, QUEUE_FULL_MESSAGE.Sources);
				}
			}
			else if (isFloodedNow)
			{
				if (floodStatusChanged)
				{
					// Same rule for a flood: one notice on entry, and messages are dropped while
					// it lasts.
					PerformLog(1, tmpSyncListeners, FLOOD_MESSAGE.Level, DateTime.UtcNow, FLOOD_MESSAGE.Visibility, FLOOD_MESSAGE.HighPriority, FLOOD_MESSAGE.MessageText, new object[0], FLOOD_MESSAGE.UserId, FLOOD_MESSAGE.UserName, FLOOD_MESSAGE.Sources);
				}
			}
			else
			{
				PerformLog(externalStackDepth + 1, tmpSyncListeners, logLevel, timeStamp, visibility, highPriority, messageStringId, args, userId, userName, sources);
			}
		}

		private bool ShouldLog(LogSource[] sources, LogLevel logLevel, LogVisibility logVisibility)
		{
			if (mGlobalSettings.Enabled == false)
			{
				return false;
			}
			if (mPrefiltersConfiguration != null && !mPrefiltersConfiguration.CanLogMessage(sources, logLevel, logVisibility))
			{
				return false;
			}

			// Diagnostic and any other level are not gated by the trace switch.
			switch (logLevel)
			{
				case LogLevel.Trace:
					return sGlobalSwitch.TraceVerbose;
				case LogLevel.Info:
					return sGlobalSwitch.TraceInfo;
				case LogLevel.Warning:
					return sGlobalSwitch.TraceWarning;
				case LogLevel.Error:
					return sGlobalSwitch.TraceError;
				default:
					return true;
			}
		}

		/// <summary>
		/// The caller must hold sLock. The counter covers messages since mLastTimeStamp, and the
		/// window restarts whenever reset is true.
		/// </summary>
		private bool IsFlooded(DateTime timeStamp, LoggingSettings globalSettings)
		{
			bool reset = true;

			if (mLastTimeStamp.HasValue)
			{
				mBurstMessageCount++;

				double deltaMs = timeStamp.Subtract(mLastTimeStamp.Value).TotalMilliseconds;

				if (!mIsFlooded)
				{
					//detect flood start
					if (deltaMs <= globalSettings.FloodDetectionPeriod)
					{
						// A flood starts when the burst reaches MaxMessagesPerMillisecond ×
						// FloodDetectionPeriod messages within the period. For example, 2 per ms
						// over 100 ms trips at 200 messages.
						if (mBurstMessageCount < globalSettings.MaxMessagesPerMillisecond * globalSettings.FloodDetectionPeriod)
						{
							reset = false;
						}
						else
						{
							// The window is restarted at the flood start, so the end check
							// measures from here.
							mIsFlooded = true;
						}
					}
				}
				else
				{
					//Detect flood end
					reset = false;
					// A flood ends once at least one period has passed and the average rate is
					// under the limit. For example, 150 messages over 100 ms is 1.5 per ms, which
					// ends a flood with a limit of 2.
					if (deltaMs >= globalSettings.FloodDetectionPeriod)
					{
						if (mBurstMessageCount / deltaMs < globalSettings.MaxMessagesPerMillisecond)
						{
							reset = true;
							mIsFlooded = false;
						}
					}
				}
			}

			if (reset)
			{
				mLastTimeStamp = timeStamp;
				mBurstMessageCount = 1;
			}

			return mIsFlooded;
		}

		// --- To make logging functions always have a consistent calling depth,
		//     always pass the 1st level call stack info
		// --- Use [MethodImpl(MethodImplOptions.NoInlining)] to protect against inconsistency in compilation
		//     (many compilers generate to this anyway)
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerformLog(int externalStackDepth, ILogSyncListener[] syncListeners, LogLevel logLevel, DateTime timeStamp, LogVisibility visibility, bool highPriority, string messageStringId, object[] args, string userId, string userName, LogSource[] sources)
		{
			if (args == null)
			{
				// Null arguments become one null argument, so listeners always get an array.
				args = new object[1];
			}

			string[] messageArgs = new string[args.Length];
			LogMessage msg;

			// --- Build the arguments for the sync listeners

			for (int i = 0; i < args.Length; i++)
			{
				object argObj = args[i];

				try
				{
					messageArgs[i] = argObj == null ? null : argObj.ToString();
				}
				catch (Exception ex)
				{
					// An argument whose ToString throws is logged as an error itself and replaced
					// by a placeholder naming its type.
					LogException(LogLevel.Error, timeStamp, externalStackDepth + 1, ERROR_LOGGING_MESSAGE.Sources, ERROR_LOGGING_MESSAGE.MessageText, ex);
					messageArgs[i] = @"<Error in " + argObj.GetType().Name + ">";
				}
			}

			if (syncListeners != null)
			{
				for (int i = 0; i < syncListeners.Length; i++)
				{
					try
					{
						// Listener exceptions are swallowed, so one listener cannot block the
						// others or the queue.
						syncListeners[i].OnNewLogMessage(externalStackDepth + 1, logLevel, timeStamp, sources, visibility, highPriority, messageStringId, args, messageArgs);
					}
					catch
					{
					}
				}
			}

			// --- Build a log message object

			msg = LogMessageSupport.CreateLogMessage(timeStamp, LogMessageSupport.EmptyId, null, 0, logLevel, visibility, highPriority, messageStringId, messageArgs, userId, userName, ConstructMethodInfo(externalStackDepth + 1), sources);

			using (sLock.Lock())
			{
				// The state is checked again because the lock was released after LogUnsafe checked
				// it.
				if (mIsClosing || mIsClosed)
				{
					return;
				}

				if (mEnableAsyncListeners)
				{
					mMessagesList.Add(msg);
					// Wakes the pump waiting in ThreadPump_WaitForMessages.
					sLock.Pulse();
				}
			}
		}

		private static ILogDataStore ProvideSafeDataStorage(ILogDataStore presentLogDataStore, bool isStorageFailed, bool isStoragePaused, out bool newLogDataStore)
		{
			newLogDataStore = false;
			ILogDataStore safeLogDataStore = presentLogDataStore;

			// A paused store is resumed before the final flush. If that fails, the store is
			// treated as failed.
			if (!isStorageFailed && isStoragePaused)
			{
				try
				{
					safeLogDataStore.Resume();
				}
				catch
				{
					isStorageFailed = true;
				}
			}

			LogDataStoreConfiguration config = GetGlobalStorageConfiguration();

			if (isStorageFailed)
			{
				// Failed storage is not reused. A new store is named
				// <StorageName>_yyyy_MM_dd_HH_mm_ss_RECOVERED, so each recovery gets its own file.
				StringBuilder newStorageName = new StringBuilder(config.StorageName);
				newStorageName.Append(DateTime.Now.ToString(@"_yyyy_MM_dd_HH_mm_ss"));
				newStorageName.Append('_');
				newStorageName.Append(STORAGE_RECOVER_SUFFIX);

				safeLogDataStore = OpenLogDataStore(new LogDataStoreConfiguration(newStorageName.ToString(), config.StorageType));
				// newLogDataStore tells the caller it owns this store and must dispose it.
				newLogDataStore = true;
			}
			else if (safeLogDataStore == null)
			{
				safeLogDataStore = OpenLogDataStore(config);
				newLogDataStore = true;
			}

			return safeLogDataStore;
		}

		/// <summary>
		/// Internal only!
		/// </summary>
		/// <remarks>
		/// This method can only be used when a critical failure has ocurred as it reads the registry configuration directly.
		/// </remarks>
		private static string EmergencyGetMachineId()
		{
			try
			{
				ConfigurationReader cfgRdr = new ConfigurationReader();

				string serverIDRegistryKey = cfgRdr.GetApplicationSetting(SERVER_SUPPORT_RESOURCE, BASE_REGISTRY_KEY_SETTING);
				
				using (RegistryKey serverIDRegistryHandle = Registry.LocalMachine.OpenSubKey(serverIDRegistryKey, true))
				{
					return (string)serverIDRegistryHandle.GetValue(SERVER_ID_REGISTRY_VALUE);
				}
			}
			catch
			{
				// On any failure, the empty GUID string is returned instead of throwing during
				// shutdown.
				return Guid.Empty.ToString("D");
			}
		}

		/// <summary>
		/// Internal only!
		/// </summary>
		/// <remarks>
		/// This method can only be used when a critical failure has ocurred.
		/// </remarks>
		private static string EmergencyGetMachineName()
		{
			try
			{
				// Short host name: the part before the first dot. For example,
				// "srv01.example.local" gives "srv01".
				return System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).HostName.Split('.')[0];
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Internal only.
		/// </summary>
		private static void EmergencyFlush(IList<LogMessage> messageList, string machineName)
		{
			EmergencyLogs.Flush(messageList);
		}

		/// <summary>
		/// Internal method, exposed for testing purposes only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LogMessage WrapFailedLog(LogMessage msg, string error)
		{
			return LogMessageSupport.CreateLogMessage(msg.TimeStamp, EmergencyGetMachineId(), EmergencyGetMachineName(), msg.Id.SequenceNumber, msg.Level, LogVisibility.Debug | LogVisibility.Administrator, false, @"Failed storing log ""{0}"" with error {1}", new string[] { msg.MessageText, error }, DATABASE_ERROR_MESSAGE.UserId, DATABASE_ERROR_MESSAGE.UserName, ConstructMethodInfo(1), DATABASE_ERROR_MESSAGE.Sources);
		}

		/// <summary>
		/// Internal only.
		/// </summary>
		private static void FlushMessagesIgnoringErrors(ILogDataStore logDataStore, IList<LogMessage> messageList, bool saveNextAvailableSequenceNumber, string machineName)
		{
			string machineId = sLogger.mMachineId;
			if (machineId.IsNullOrEmpty())
			{
				machineId = EmergencyGetMachineId();
			}

			if (machineName.IsNullOrEmpty())
			{
				machineName = EmergencyGetMachineName();
			}

			ulong sequenceNumber = 0;

			try
			{
				sequenceNumber = GetSequenceNumber(machineId);
				// --- sequenceNumber == 0 means that a valid sequence was not loaded from the previous storage
				if (sequenceNumber == 0)
				{
					// 0 means the store had no number for this machine. The larger of the store
					// value and the reserved bound is used, so numbers are not reused. For
					// example, slot 3 gives 1500.
					sequenceNumber = Math.Max(logDataStore.GetLastSequenceNumber(machineId), sLogger.mUpperSequenceSlot * SEQUENCE_SLOT_SIZE);
				}
			}
			catch
			{
				//got an error fetching the sequence number
				saveNextAvailableSequenceNumber = false;
			}

			LogMessage[] messages = FillArrayToStore(messageList, ref sequenceNumber, machineId, machineName);

			try
			{
				logDataStore.AddNewLogMessages(messages);
				if (saveNextAvailableSequenceNumber)
				{
					// The bound advances only after the messages are stored.
					sLogger.UpdateUpperSequenceSlot(sequenceNumber);
				}
			}
			catch (Exception ex)
			{
				EmergencyLogs.Log("Exception when flushing last logs: {0}", ex.ToString());
				// A failed final store sends the whole queue to the emergency log.
				EmergencyFlush(sLogger.mMessagesList, machineName);
			}
		}

		// --- To make logging functions always have a consistent calling depth,
		//     always pass the 1st level call stack info
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void LogException(LogLevel level, DateTime timeStamp, int externalStackDepth, LogSource[] sources, string messagePrefix, Exception e)
		{
			// Inner exceptions are logged first, so the innermost cause comes first.
			if (e.InnerException != null)
			{
				LogException(level, timeStamp, externalStackDepth + 1, sources, messagePrefix, e.InnerException);
			}

			string prefix = string.Empty;

			if (!string.IsNullOrEmpty(messagePrefix))
			{
				// Escape braces to avoid the idiosyncras of C#'s String.Format
				prefix = messagePrefix.Replace("{", "{{")
							.Replace("}", "}}") + EXCEPTION_MESSAGE_PREFIX_DELIMITER;
			}

			// --- First line of the entire exception

			string exceptionMessage = LimitUtf8String(GetExceptionMessage(e), 7500);

			sLogger.Log(externalStackDepth + 1, level, timeStamp, LogVisibility.Debug | LogVisibility.Administrator, false, prefix + @"{0}", new object[] { exceptionMessage }, null, null, sources);

			// --- Emit the rest of the exception

			string exceptionDetails = e.InnerException == null ? e.ToString() : exceptionMessage + GetExceptionDetails(e);

			if (exceptionDetails == null)
			{
				sLogger.Log(externalStackDepth + 1, level, timeStamp, LogVisibility.None, false, @"{0}", new object[] { NULL_STRING }, null, null, sources);
			}
			else
			{
				// Long details are split into parts of at most 7500 UTF-8 bytes, marked with
				// PARTIAL_MESSAGE_BORDER where they were cut.
				string[] split = SplitUtf8String(exceptionDetails, 7500);
				foreach (string str in split)
				{
					sLogger.Log(externalStackDepth + 1, level, timeStamp, LogVisibility.None, false, @"{0}", new object[] { str }, null, null, sources);
				}
			}

			// --- Log special data from the exception

			if (e is ReflectionTypeLoadException)
			{
				Exception[] loaderExceptions = ((ReflectionTypeLoadException)e).LoaderExceptions;

				if (loaderExceptions != null)
				{
					foreach (Exception loaderEx in loaderExceptions)
					{
						// Each loader exception is logged in full with a marked prefix.
						LogException(level, timeStamp, externalStackDepth + 1, sources, @"LoaderExceptions: " + messagePrefix, loaderEx);
					}
				}
			}
		}

		private static string GetExceptionMessage(Exception e)
		{
			// Format: "<full type name>: <message>", plus " - <code>: <description>" for a
			// ManagementException.
			StringBuilder strBuilder = new StringBuilder(e.GetType().FullName);
			strBuilder.Append(@": ");

			string message = e.Message;
			if (string.IsNullOrEmpty(message))
			{
				strBuilder.Append(@"No exception message");
			}
			else
			{
				strBuilder.Append(message);
			}

			System.Management.ManagementException me = e as System.Management.ManagementException;
			if (me != null)
			{
				// Failures while reading management details are ignored, and the basic text is
				// kept.
				try
				{
					strBuilder.Append(EXCEPTION_MESSAGE_PREFIX_DELIMITER);
					strBuilder.Append(me.ErrorCode.ToString());
					System.Management.PropertyData pd = null;
					if (me.ErrorInformation != null)
					{
						pd = me.ErrorInformation.Properties["Description"];
					}

					if (pd != null && pd.Value != null)
					{
						strBuilder.Append(@": ");
						strBuilder.Append(pd.Value);
					}
				}
				catch
				{
				}
			}

			return strBuilder.ToString();
		}

		private static string GetExceptionDetails(Exception e)
		{
			string exceptionDetails = string.Empty;
			if (e.InnerException != null)
			{
				exceptionDetails += @" ---> " + GetExceptionMessage(e.InnerException);
			}
			if (e.StackTrace != null)
			{
				exceptionDetails += Environment.NewLine + e.StackTrace;
			}

			return exceptionDetails;
		}

		private static string LimitUtf8String(string str, int byteLimit)
		{
			return str.Limit(Encoding.UTF8, byteLimit);
		}

		private static string[] SplitUtf8String(string input, int byteLimit)
		{
			return input.Split(Encoding.UTF8, byteLimit, PARTIAL_MESSAGE_BORDER, PARTIAL_MESSAGE_BORDER);
		}

		private static ILogDataStore CreateLogDataStoreInstance(LogDataStoreConfiguration config)
		{
			ILogDataStore ret = null;

			LogDataStoreType type = config.StorageType;
			// Default resolves to sDefaultStorageType. An unknown type yields null, which callers
			// treat as "no storage".
			if (config.StorageType == LogDataStoreType.Default)
			{
				type = sDefaultStorageType;
			}

			switch (type)
			{
				case LogDataStoreType.Stub:
					ret = new LogDataStoreStub();
					break;
				case LogDataStoreType.DbSqlCompact:
					ret = new LogDataStoreSqlCompact();
					break;
			}

			return ret;
		}

		/// <summary>
		/// Opens or creates a new log data storage from a specific configuration.
		/// </summary>
		/// <remarks>
		/// A log data storage implements the ILogDataStore interface.
		/// </remarks>
		private static ILogDataStore OpenLogDataStore(LogDataStoreConfiguration config)
		{
			ILogDataStore logDataStore = CreateLogDataStoreInstance(config);

			if (logDataStore == null)
			{
				return null;
			}

			try
			{
				logDataStore.Load(config.BaseFolder, config.StorageName, true, true);
			}
			catch (Exception ex)
			{
				// A load failure is logged through the logger itself and yields null rather than
				// throwing.
				Logger.LogException(DATABASE_ERROR_MESSAGE.Level, DateTime.UtcNow, 1, DATABASE_ERROR_MESSAGE.Sources, string.Format("Failed to load or create logging database {0} in \"{1}\"", config.StorageName, config.BaseFolder), ex);
				logDataStore.Dispose();
				logDataStore = null;
			}

			return logDataStore;
		}

		/// <summary>
		/// Opens a new log data storage and syncs the machineId and last sequence number.
		/// </summary>
		/// <remarks>
		/// A log data storage implements the ILogDataStore interface.
		/// </remarks>
		private static ILogDataStore OpenAndSyncLogDataStore(LogDataStoreConfiguration config, string machineId, string machineName)
		{
			ILogDataStore logDataStore = CreateLogDataStoreInstance(config);

			if (logDataStore == null)
			{
				return null;
			}

			// An existing store is reused. If it cannot be opened, it is backed up forcibly and a
			// fresh one is used, continuing from the registry number.
			if (logDataStore.Exists(config.BaseFolder, config.StorageName))
			{
				try
				{
					logDataStore.Load(config.BaseFolder, config.StorageName, false, true);

					return logDataStore;
				}
				catch (Exception ex)
				{
					try
					{
						Logger.LogException(DATABASE_ERROR_MESSAGE.Level, DateTime.UtcNow, 1, DATABASE_ERROR_MESSAGE.Sources, string.Format("Failed to open logging database {0} in \"{1}\"; forced backup will be performed.", config.StorageName, config.BaseFolder), ex);
						logDataStore.Close();
						ulong lastSequenceNumber;
						LoadNextAvailbaleSequenceNumber(out lastSequenceNumber);
						logDataStore.ForceBackup(config.BaseFolder, config.StorageName, machineId, machineName, lastSequenceNumber);
						return logDataStore;
					}
					catch
					{
					}
				}
			}

			try
			{
				// A new store is seeded with the machine identity and the registry number, so
				// numbering continues across stores.
				logDataStore.Create(config.BaseFolder, config.StorageName, true);

				ulong lastSequenceNumber;
				LoadNextAvailbaleSequenceNumber(out lastSequenceNumber);

				logDataStore.ForceMachineInfo(machineId, machineName, lastSequenceNumber);
			}
			catch (Exception ex)
			{
				// A create failure yields null, and the caller runs with no store.
				Logger.LogException(DATABASE_ERROR_MESSAGE.Level, DateTime.UtcNow, 1, DATABASE_ERROR_MESSAGE.Sources, string.Format("Failed to create logging database {0} in \"{1}\".", config.StorageName, config.BaseFolder), ex);
				logDataStore.Dispose();

				return null;
			}

			return logDataStore;
		}

		/// <summary>
		/// Fetch the settings stored after the global settings.
		/// </summary>
		/// <returns>LogStorageSettings is globalSettings is stored in persistent storage.</returns>
		internal static LogDataStoreConfiguration GetGlobalStorageConfiguration()
		{
			string storageName;
			LogDataStoreType storageType;

			using (sLock.Lock())
			{
				storageName = sLogger.mGlobalSettings.StorageName;
				storageType = sLogger.mGlobalSettings.StorageType;
			}

			return new LogDataStoreConfiguration(storageName, storageType);
		}

		/// <summary>
		/// Gets the last sequence number for a machine ID by inspecting the logging database.
		/// If the database is not available 0 is returned.
		/// </summary>
		/// <param name="machineId">Machine id to look for.</param>
		/// <returns>The last stored sequence number for a given machine id, 0 if machine id or storage do not exist (or other values).</returns>
		private static ulong GetSequenceNumber(string machineId)
		{
			// 0 when there is no store, so callers must treat 0 as unknown.
			ulong sequenceNumber = 0;
			ILogDataStore dataStore = DataStore;
			if (dataStore != null)
			{
				sequenceNumber = dataStore.GetLastSequenceNumber(machineId);
			}
			return sequenceNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ConstructFileLineInfo(int externalStackDepth)
		{
			if (sSymbolicInfoAvailable)
			{
				try
				{
					// One frame is added for this method itself.
					StackFrame frame = new StackFrame(externalStackDepth + 1, true);
					StringBuilder strBuilder = new StringBuilder();

					frame.GetFileName();
					strBuilder.AppendFormat(@"{0}:{1}", Path.GetFileName(frame.GetFileName()), frame.GetFileLineNumber() - 1);
					return strBuilder.ToString();
				}
				catch
				{
				}
			}

			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ConstructMethodInfo(int externalStackDepth)
		{
			try
			{
				// Only the method is needed, so file information is not requested.
				StackFrame frame = new StackFrame(externalStackDepth + 1, false);
				StringBuilder strBuilder = new StringBuilder();
				MethodBase mb = frame.GetMethod();

				if (mb?.DeclaringType?.Name != null && mb?.Name != null)
				{
					strBuilder.AppendFormat(@"{0}.{1}", mb.DeclaringType.Name, mb.Name);
				}
				return strBuilder.ToString();
			}
			catch
			{
			}

			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ConstructHeader(DateTime timeStamp, int externalStackDepth)
		{
			StringBuilder strBuilder = new StringBuilder("");

			bool firstOpen = true;

			if (AddTimestamp)
			{
				strBuilder.Append(firstOpen ? '[' : ' ');
				strBuilder.Append(TimeToString(timeStamp.ToLocalTime()));
				firstOpen = false;
			}

			if (AddFileLineInfo)
			{
				strBuilder.Append(firstOpen ? '[' : ' ');
				strBuilder.Append(ConstructFileLineInfo(externalStackDepth + 1));
				firstOpen = false;
			}

			if (AddMethodInfo)
			{
				strBuilder.Append(firstOpen ? '[' : ' ');
				strBuilder.Append(ConstructMethodInfo(externalStackDepth + 1));
				firstOpen = false;
			}

			if (!firstOpen)
			{
				strBuilder.Append(@"] ");
			}

			return strBuilder.ToString();
		}

		private static string TimeToString(DateTime t)
		{
			return t.ToString(@"HH:mm:ss.fff");
		}

		/// <summary>
		/// Saves the next avaliable sequence number in the register.
		/// </summary>
		/// <param name="nextAvailbaleSequenceNumber">
		/// Next sequence number to use after tha last message in the database.
		/// </param>
		private static bool SaveNextAvailbaleSequenceNumber(ulong nextAvailbaleSequenceNumber)
		{
			string regKey = null;

			// --- Next available sequence number

			using (sLock.Lock())
			{
				if (string.IsNullOrEmpty(sLogger.mUpperSequenceSlotRegistryKey))
				{
					// Without the agent's registry key nothing is saved, and false is returned.
					return false;
				}

				regKey = sLogger.mUpperSequenceSlotRegistryKey;
			}

			try
			{
				// Stored as a signed QWord. The value is reinterpreted, not range-checked.
				Registry.SetValue(regKey, NEXT_SEQUENCE_NUMBER_REGVALUE, (long)nextAvailbaleSequenceNumber, RegistryValueKind.QWord);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the next avaliable sequence number in the database.
		/// </summary>
		/// <returns>
		/// Next sequence number to use after tha last message in the database.
		/// </returns>
		private static bool LoadNextAvailbaleSequenceNumber(out ulong nextAvailbaleSequenceNumber)
		{
			nextAvailbaleSequenceNumber = 0;
			string regKey = null;

			// --- Next available sequenceNumber

			using (sLock.Lock())
			{
				if (string.IsNullOrEmpty(sLogger.mUpperSequenceSlotRegistryKey))
				{
					return false;
				}

				regKey = sLogger.mUpperSequenceSlotRegistryKey;
			}

			try
			{
				// A missing value yields the default 0. A missing key makes GetValue return null,
				// and the failed cast returns false.
				long nextAvailableSequenceNumberTmp = (long)Registry.GetValue(regKey, NEXT_SEQUENCE_NUMBER_REGVALUE, (long)nextAvailbaleSequenceNumber);
				nextAvailbaleSequenceNumber = (ulong)nextAvailableSequenceNumberTmp;
			}
			catch
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// DiagnosticOperations enumeration.
		/// An enumeration of all diagnostic operations.
		/// </summary>
		public enum DiagnosticOperation
		{
			/// <summary>
			/// ResetLogging operation.
			/// Resets logging subsystem. Used for tests.
			/// </summary>
			ResetLogging,
			/// <summary>
			/// ClearSyncListeners operation.
			/// Empties the sync listeners registered. Used for tests.
			/// </summary>
			ClearSyncListeners,
			/// <summary>
			/// SetDefaultStorageType operation.
			/// Sets the default type of logging database used when the configuration does not specify one.
			/// </summary>
			SetDefaultStorageType,
			/// <summary>
			/// GetThreadState operation.
			/// Gets current thread state used to process logging requests asynchronously. Used for tests.
			/// </summary>
			GetThreadState,
			/// <summary>
			/// GetGlobalStorageConfiguration operation.
			/// </summary>
			GetGlobalStorageConfiguration,
			/// <summary>
			/// GetTimeResolution operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetTimeResolution,
			/// <summary>
			/// GetFloodDetectionPeriod operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetFloodDetectionPeriod,
			/// <summary>
			/// GetMaxDelayBeforeSend operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetMaxDelayBeforeSend,
			/// <summary>
			/// GetMaxMessagesPerMs operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetMaxMessagesPerMs,
			/// <summary>
			/// GetMaxPacketSize operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetMaxPacketSize,
			/// <summary>
			/// GetMaxQueueSize operation.
			/// Used to test whether GlobalSettings are in sync with database.
			/// </summary>
			GetMaxQueueSize,
			/// <summary>
			/// GetMessagesCount operation.
			/// Used on tests to check the count of hold up messages.
			/// </summary>
			GetMessagesCount,
			/// <summary>
			/// GetMessages operation.
			/// Used on tests to assert hold up messages.
			/// </summary>
			GetMessages,
			/// <summary>
			/// ClearMessagesInTheQueue operation.
			/// </summary>
			ClearMessagesInTheQueue,
			/// <summary>
			/// OpenLogDataStore operation.
			/// Loads/creates a logging database using given or default configuration.
			/// </summary>
			OpenLogDataStore
		}
	}
}
