using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.IO;
using System.Text;


namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// SQL Compact based logging storage.
    /// </summary>
    public class LogDataStoreSqlCompact : LogDataStoreSqlBase
    {
        #region [Private Constants]

        private const string DEFAULT_DATABASE_EXTENSION = ".dcsl";
        /// <summary>
        /// The earliest value of the SQL Server datetime type. It is used as the time of the first
        /// time zone entry, so lookups for any later UTC time find a row.
        /// </summary>
        private static DateTime MIN_SQL_DATETIME = new DateTime( 1753, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Written as "Major.Minor" into the properties table when a file is created.
        /// </summary>
        private static Version DATABASE_VERSION = new Version( 1, 0);

        /// <summary>
        /// The file size limit in bytes for ShouldBackup. It fits in int and is compared against
        /// FileInfo.Length, which is a long.
        /// </summary>
        private const int MAX_FILE_SIZE     = 2000000000; // 2GB
        /// <summary>
        /// The row limit for ShouldBackup, compared with the cached total count plus the incoming
        /// batch.
        /// </summary>
        private const int MAX_NUM_MESSAGES  = 1000000; // 1 million

        /// <summary>
        /// The SQL Compact native error numbers that SqlErrorToLogError maps to specific LogErrors
        /// values.
        /// </summary>
        private const int SSCE_M_KEYDUPLICATE = 25016;
        private const int SSCE_M_RECORDTOOBIG = 25027;

        /// <summary>
        /// SQL errors that are fatal and require a reconnect.
        /// </summary>
        private enum FatalSqlErrors
        {
            /// <summary>
            /// You tried to update a batch that has not yet been prepared.
            /// </summary>
            SSCE_M_UPDATENOTPREPARED = 25012,

            /// <summary>
            /// Cannot allocate a new page on the database because the maximum file size has been reached.
            /// </summary>
            SSCE_M_CANTALLOCATEPAGE = 25015,

            /// <summary>
            /// The database is corrupted. Sync to obtain new copy
            /// </summary>
            SSCE_M_DATABASECORRUPTED = 25017,

            /// <summary>
            /// One or more records on the table were modified by other processes after the current process read them. 
            /// </summary>
            SSCE_M_WRITECONFLICT = 25018,

            /// <summary>
            /// One or more records on the table were modified by other processes after the current process read them. 
            /// </summary>
            SSCE_M_READCONFLICT = 25019,

            /// <summary>
            /// One or more records on the table were modified by other processes after the current process read them. 
            /// </summary>
            SSCE_M_COMMITCONFLICT = 25020,

            /// <summary>
            /// One or more records on the table were modified by other processes after the current process read them. 
            /// </summary>
            SSCE_M_SESSIONWRITECONFLICT = 25021,

            /// <summary>
            /// The database being modified partially overlaps a range already locked by another process. 
            /// </summary>
            SSCE_M_FILELOCKVIOLATION = 25034, 

            /// <summary>
            /// The database is in use by another process. Multiple processes may open a database in shared mode if either the "read only" or "shared read" mode is specified at the time the database is opened. 
            /// </summary>
            SSCE_M_FILESHAREVIOLATION = 25035,

            /// <summary>
            /// Either a non-share-aware file system is in use or the operating system and file system required to implement record locking aren't present on the system. 
            /// </summary>
            SSCE_M_FILELOCKINGUNAVAILABLE = 25036,

            /// <summary>
            /// There is no room left on the disk containing the database. 
            /// </summary>
            SSCE_M_DISKFULL = 25037,

            /// <summary>
            /// There is no more space available on the temporary disk. 
            /// </summary>
            SSCE_M_TEMPDISKFULL = 25038,

            /// <summary>
            /// The database cannot be opened because of insufficient file system privileges. The process does not have permission to use the requested file name or directory. 
            /// </summary>
            SSCE_M_FILEACCESSDENIED = 25039,

            /// <summary>
            /// There are too many files opened in the operating system. 
            /// </summary>
            SSCE_M_TOOMANYOPENFILES = 25044,

            /// <summary>
            /// The file doesn't appear to be a database or it uses an old, incompatible database format. Therefore this engine cannot use it unless the database is upgraded. 
            /// </summary>
            SSCE_M_OBSOLETEDATABASEFORMAT = 25045,

            /// <summary>
            /// The cache verification on flush failed due to an inconsistent write. 
            /// </summary>
            SSCE_M_READVERIFYERROR = 25047,

            /// <summary>
            /// Number of file locks or number of opened files exceeded available system resources. 
            /// </summary>
            SSCE_M_NOMOREFILEHANDLES = 25048,

            /// <summary>
            /// The drive containing the database is not ready. This might be caused by the drive door being open, or no disk being in the drive. 
            /// </summary>
            SSCE_M_DISKNOTREADY = 25049,

            /// <summary>
            /// Database is currently being shared through the sharing buffer. No other connection attempt is allowed if the sharing buffer overflows. 
            /// </summary>
            SSCE_M_SHARINGBUFFEREXCEEDED = 25050,

            /// <summary>
            /// An error occurred reading or writing to the database file. The most common cause of such an error is an error in disk hardware.
            /// </summary>
            SSCE_M_DISKIO = 25051,

            /// <summary>
            /// Encrypted database is not supported by this edition.
            /// </summary>
            SSCE_M_NOOSENCRYPTIONSUPPORT = 25080,

            /// <summary>
            /// Auto increment value went out of range.
            /// </summary>
            SSCE_M_VIOLATEDAUTOINCRANGE = 25081,

            /// <summary>
            /// Insertion failed because a primary key or a foreign key was too long; the insertion would not have fit on a single page.
            /// </summary>
            SSCE_M_KEYTOOLARGE = 25088,

            /// <summary>
            /// A lock conflict between concurrent sessions has been detected. This can occur when two or more sessions are waiting for a transaction, and a circular dependency exists.
            /// </summary>
            SSCE_M_LOCKCONFLICT = 25089,

            /// <summary>
            /// A lock time-out has occurred for a session.
            /// </summary>
            SSCE_M_LOCKTIMEOUT = 25090,

            /// <summary>
            /// An internal lock table on the server has exceeded its limit; transaction is aborted. This may occur when a large number of transactions are issued by the same session without commit or rollback. If so, try to break down your transaction in smaller chunks. If this does not allow you to proceed, detach and re-attach the database.
            /// </summary>
            SSCE_M_OUTOFLOCKS = 25091,

            /// <summary>
            /// Row lock connection failed on this database file, probably due to file system limitations.
            /// </summary>
            SSCE_WRN_ROWLOCKCONNECTFAILED = 25208,

            /// <summary>
            /// Page lock connection failed on this database file, probably due to file system limitations.
            /// </summary>
            SSCE_WRN_PAGELOCKCONNECTFAILED = 25209,

            /// <summary>
            /// Not enough memory to execute query.
            /// </summary>
            SSCE_M_QP_NOMEMORY = 25506,

            /// <summary>
            /// The provider has returned a bad schema for OLE DB rowsets. This query is not supported.
            /// </summary>
            SSCE_M_QP_BADSCHEMAROWSET = 26101,

            /// <summary>
            /// Only an empty rowset is supported for OLE DB table valued functions.
            /// </summary>
            SSCE_M_QP_TBLSCHEMAROWSET = 26102,

            /// <summary>
            /// Server returned failure. Consider processing OLE-DB events for more details.
            /// </summary>
            SSCE_M_QP_OLEDBERR = 26300,

            /// <summary>
            /// This is an internal error. Please call Customer Support.
            /// </summary>
            SSCE_M_QP_INTERNAL = 26303,

            /// <summary>
            /// Too many sessions currently exist to this instance of the Server Agent.
            /// </summary>
            SSCE_M_TOOMANYSESSIONSOUTSTANDING = 27000,

            /// <summary>
            /// SQLCEMW.DLL module failed. You should reinstall SSCE.
            /// </summary>
            SSCE_M_SSCEMWFAILURE = 27750
        }
        #endregion

        #region [Data Members]
        private string mFullFileName;

        /// <summary>
        /// Loaded database
        /// </summary>
        private SqlCeEngine mSqlEngine;
        private SqlCeConnection mSqlConnection;
        private int mTotalMessagesCount;

        /// <summary>
        /// Per-machine summary keyed by machine id string. Built on open from messages and server
        /// info, updated on every insert and server info write, and cleared on close.
        /// </summary>
        private Dictionary<string, LoggerMachineInfo> mMachinesInfo; 
                
        // Cached commands/parameters
        private SqlCeCommand mInsertLogMessageCmd;
        private SqlCeCommand mUpdateLogMessageCmd;

        private SqlCeCommand mInsertServerInfoCmd;
        private SqlCeCommand mUpdateServerInfoCmd;
        #endregion

        #region [Construction]

        /// <summary>
        /// Constructs a log database.
        /// </summary>
        public LogDataStoreSqlCompact( ) : base( )
        {
            // -1 means the row count is unknown. GetTotalMessageCount queries the table again
            // whenever the value is negative.
            mTotalMessagesCount = -1;
            mMachinesInfo = new Dictionary<string, LoggerMachineInfo>();
        }
        #endregion

        #region [Public Interface]

        /// <summary>
        /// Calculates file name for the log storage.
        /// </summary>
        /// <param name="folderName">The folder where the storage is.</param>
        /// <param name="storageName">Well, the storage name.</param>
        /// <returns>Calculated full file name.</returns>
        public static string CalcFullFileName( string folderName, string storageName)
        {
            return Path.Combine( folderName, storageName + DEFAULT_DATABASE_EXTENSION);
        }

        /// <summary>
        /// Retrieves all log messages in the current storage.
        /// </summary>
        /// <returns>
        /// If a database is open, the function returns a reader over all log messages in the storage. 
        /// Otherwise the function returns null.
        /// </returns>
        public DbDataReader GetAllMessagesAsDataReader()
        {
            if (!IsOpen())
            {
                return null;
            }

            // Create a command for retrieval
            SqlCeResultSet rs = null;
            try
            {
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // The command is disposed when the block ends, while the scrollable result set
                    // is returned to the caller, who must dispose it.
                    cmd.CommandText = "SELECT * FROM " + DBLoggingInfo.DatabaseName;

                    // open up a scrollable resultset
                    rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
                }
            }
            catch (SqlCeException)
            {
                rs = null;
            }

            return rs;
        }

        /// <summary>
        /// Finds all duplicate messages.
        /// </summary>
        /// <returns>
        /// If a database is open, the function returns list of descriptors for duplicate messages. 
        /// Otherwise the function returns null.
        /// </returns>
        public Tuple<string, ulong, ulong>[] GetDuplicates()
        {
            if (!IsOpen())
            {
                return null;
            }

            List<Tuple<string, ulong, ulong>> duplicates = new List<Tuple<string, ulong, ulong>>();

            // Make the actual query
            using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
            {
                cmd.CommandText = GetFindDuplicatesQuery();
                using (SqlCeDataReader rdr = cmd.ExecuteReader())
                {
                    // Read the result
                    while (rdr.Read())
                    {
                        object[] values = new object[3];
                        rdr.GetValues( values);

                        Guid id = (Guid) values[ 0];
                        long sequenceNumber = (long) values[ 1];
                        double dupCount = (double) values[ 2];

                        // DupCount is a whole number of copies stored as double, so the ulong cast
                        // does not lose a fraction.
                        duplicates.Add( new Tuple<string, ulong, ulong>( LogMessageSupport.GuidToId( id), (ulong) sequenceNumber, (ulong) dupCount));
                    }
                }
            }

            return duplicates.ToArray();
        }

        /// <summary>
        /// Finds all holes in the log.
        /// </summary>
        /// <returns>
        /// If a database is open, the function returns the sequence ranges that surround the holes found in the storage. 
        /// Otherwise the function returns null.
        /// </returns>
        public LoggerSequenceRange[] GetHoles()
        {
            if (!IsOpen())
            {
                return null;
            }

            List<LoggerSequenceRange> ranges = new List<LoggerSequenceRange>();

            // Make the actual query
            using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
            {
                cmd.CommandText = GetFindHolesQuery();
                using (SqlCeDataReader rdr = cmd.ExecuteReader())
                {
                    // Read the result
                    while (rdr.Read())
                    {
                        object[] values = new object[3];
                        rdr.GetValues( values);

                        Guid id = (Guid) values[ 0];
                        long nextRangeStart = (long) values[ 1];
                        long nextRangeStop = (long) values[ 2];

                        ranges.Add( new LoggerSequenceRange(
                                LogMessageSupport.GuidToId( id),
                                (ulong) nextRangeStart,
                                (ulong) nextRangeStop));
                    }
                }
            }

            return ranges.ToArray();
        }

        /// <summary>
        /// Compacts currently loaded log storage.
        /// </summary>
        public void Compact()
        {
            // Check if a database is loaded
            if (!IsOpen())
            {
                return;
            }

            // Store the connection string
            string connectionString = mSqlConnection.ConnectionString;

            // Close connections to be able to compact
            Pause();

            // Compact the database
            using (SqlCeEngine engine = new SqlCeEngine(connectionString))
            {
                // Compacting with the same connection string as the destination replaces the file
                // in place.
                engine.Compact(connectionString);
            }

            // Open connections back again
            Resume();
        }
        #endregion

        #region Base Functionality

        /// <summary>
        /// Checks whether the logging storage with the given full name exists.
        /// </summary>
        /// <param name="fullFileName">The full file name of the database</param>
        /// <returns>True if it exists and false otherwise.</returns>
        protected bool DatabaseExists(string fullFileName)
        {
            return File.Exists(fullFileName);
        }

        /// <summary>
        /// Deletes logging storage.
        /// </summary>
        /// <param name="fullFileName">The full file name of the database.</param>
        protected void DeleteDatabase(string fullFileName)
        {
            File.Delete(fullFileName);
        }

        /// <summary>
        /// Checks whether the logging storage with the given name exists.
        /// </summary>
        /// <param name="folderName">The folder of the storage.</param>
        /// <param name="storageName">The name of the storage.</param>
        /// <returns>True if it exists and false otherwise.</returns>
        protected override bool ExistsInternal( string folderName, string storageName)
        {
            string fullFileName = CalcFullFileName( folderName, storageName);

            return DatabaseExists( fullFileName);
        }

        /// <summary>
        /// Deletes logging storage.
        /// </summary>
        /// <param name="folderName">The folder of the storage.</param>
        /// <param name="storageName">The name of the storage.</param>
        protected override void DeleteInternal(string folderName, string storageName)
        {
            string fullFileName = CalcFullFileName(folderName, storageName);

            DeleteDatabase(fullFileName);
        }
        
        /// <summary>
        /// Renames logging storage.
        /// </summary>
        /// <param name="folderName">The folder of the storage.</param>
        /// <param name="oldStorageName">The old name of the storage.</param>
        /// <param name="newStorageName">The new name of the storage.</param>
        protected override void RenameInternal(string folderName, string oldStorageName, string newStorageName)
        {
            string oldFullFileName = CalcFullFileName(folderName, oldStorageName);
            string newFullFileName = CalcFullFileName(folderName, newStorageName);

            MoveStorage( oldFullFileName, newFullFileName);
        }

        /// <summary>
        /// Creates logging storage with the given combination of the folder and the storage names. 
        /// </summary>
        /// <param name="folderName">The folder of the storage.</param>
        /// <param name="storageName">The name of the storage.</param>
        /// <param name="overwriteIfExists">A flag that indicates what to do if such a logging storage exists.</param>
        /// <param name="oldServersInfo">Array of the servers in the logging storage.</param>
        protected override void CreateInternal(string folderName, string storageName, bool overwriteIfExists, ServerInfo[] oldServersInfo)
        {
            // Closing first, with a name reset, releases the file so it can be deleted and
            // recreated.
            CloseInternal(true);

            // Delete the old database with the same file name. 
            if (ExistsInternal(folderName, storageName) == true)
            {
                if (overwriteIfExists == false)
                {
                    // Creating never silently replaces an existing store unless overwrite was
                    // asked for.
                    throw new IOException(string.Format("Logging storage '{0}' in '{1}' already exists.", storageName, folderName));
                }
                DeleteInternal(folderName, storageName);
            }

            // Create a new database with the given initial parameters
            LoadCommon( CalcFullFileName(folderName, storageName),
                        true, true, false);
            
            // Server info from the previous store is copied into the new one. A failure leaves the
            // new file open but raises IOException.
            if (AddServersInfo( oldServersInfo) == false)
            {
                throw new IOException(string.Format("Could not write server information to storage '{0}' in '{1}'", storageName, folderName));
            }
        }

        /// <summary>
        /// Loads storage.
        /// </summary>
        /// <param name="folderName">The folder of the storage.</param>
        /// <param name="storageName">The name of the storage.</param>
        /// <param name="resetName">If true, the name with the storage is reset (by the file name).</param>
        /// <param name="createIfNotExist">A flag that indicates what to do if the storage doesn't exist.</param>
        /// <param name="repairIfBroken">True, to repair the file if it's broken.</param>
        protected override void LoadInternal(string folderName, string storageName, bool resetName, bool createIfNotExist, bool repairIfBroken)
        {
            string fullFileName = CalcFullFileName( folderName, storageName);

            LoadFromFileInternal( fullFileName, resetName, createIfNotExist, repairIfBroken);
        }

        /// <summary>
        /// Loads database. 
        /// </summary>
        /// <param name="fullFileName">The full file name of the database.</param>
        /// <param name="resetName">If true, the name with the storage is reset (by the file name).</param>
        /// <param name="createIfNotExist">A flag that indicates what to do if the storage doesn't exist.</param>
        /// <param name="repairIfBroken">True, to repair the file if it's broken.</param>
        protected override void LoadFromFileInternal(string fullFileName, bool resetName, bool createIfNotExist, bool repairIfBroken)
        {
            CloseInternal(resetName);

            // Check if the old database exists. 
            if (DatabaseExists( fullFileName))
            {
                LoadCommon( fullFileName, resetName, false, repairIfBroken);
            }
            else
            {
                if (createIfNotExist == true)
                {
                    LoadCommon( fullFileName, resetName, true, repairIfBroken);
                }
                else
                {
                    throw new FileNotFoundException(string.Format("Could not find file '{0}'.", fullFileName), Path.GetFileName(fullFileName));
                }
            }
        }

        /// <summary>
        /// Saves log storage. Not used in the current implementation as it's no buffering.
        /// </summary>
        protected override void SaveInternal()
        {
            // Nothing to save (no buffering)
        }

        /// <summary>
        /// Closes the log storage.
        /// </summary>
        /// <param name="resetName">A flag that indicates whether to reset the name.</param>
        protected override void CloseInternal(bool resetName)
        {
            // Invalidate it before dispose or otherwise it may be used while disposing
            mTotalMessagesCount = -1;
            // The count and cache are reset before disposing, so nothing reads stale values from a
            // closing store.
            CleanMachinesInfoCache();

            if (resetName == true)
            {
                mFullFileName = string.Empty;
            }
            
            // Command disposal errors are ignored, so the connection and engine are still released
            // below.
            try
            {
                // clean-up the cached commands
                if (mInsertLogMessageCmd != null)
                {
                    mInsertLogMessageCmd.Dispose();
                    mInsertLogMessageCmd = null;
                }

                if (mUpdateLogMessageCmd != null)
                {
                    mUpdateLogMessageCmd.Dispose();
                    mUpdateLogMessageCmd = null;
                }

                if (mInsertServerInfoCmd != null)
                {
                    mInsertServerInfoCmd.Dispose();
                    mInsertServerInfoCmd = null;
                }

                if (mUpdateServerInfoCmd != null)
                {
                    mUpdateServerInfoCmd.Dispose();
                    mUpdateServerInfoCmd = null;
                }
            }
            catch (SqlCeException)
            { }

            // The fields are cleared in finally, so a throwing Dispose still leaves the store
            // closed.
            if ((mSqlConnection != null) || (mSqlEngine != null))
            {
                try
                {
                    if (mSqlConnection != null)
                    {
                        mSqlConnection.Dispose();
                    }

                    if (mSqlEngine != null)
                    {
                        mSqlEngine.Dispose();
                    }
                }
                finally
                {
                    mSqlConnection = null;
                    mSqlEngine = null;
                }
            }
        }

        /// <summary>
        /// Checks if the log storage has already been loaded.
        /// </summary>
        /// <returns>True if storage has been loaded already and false otherwise.</returns>
        protected override bool IsOpenInternal()
        {
            return mSqlConnection != null;
        }

        /// <summary>
        /// Repairs the storage with the given name/folder combination.
        /// </summary>
        /// <param name="folderName">The folder name of the storage.</param>
        /// <param name="storageName">The storage name.</param>
        protected override void RepairInternal( string folderName, string storageName)
        {
             RepairDatabase( CalcFullFileName( folderName, storageName), true);
        }

        /// <summary>
        /// With verify set, a file that passes verification is left unchanged. Otherwise rows are
        /// recovered first, and corrupted rows are deleted only if recovery throws.
        /// </summary>
        private void RepairDatabase( string fullFileName, bool verify)
        {
            // Repair needs a writable connection string.
            string connectionString = GetConnectionString( fullFileName, false, null);
            using (SqlCeEngine engine = new SqlCeEngine( connectionString))
            {
                if (verify == true)
                {
                    if (engine.Verify() == true)
                    {
                        return;
                    }
                }

                try
                {
                    engine.Repair( null, RepairOption.RecoverCorruptedRows);
                }
                catch (SqlCeException)
                {
                    // Try a harsher approach now
                    engine.Repair( null, RepairOption.DeleteCorruptedRows);
                }
            }
        }

        /// <summary>
        /// Sets the value for the server information.
        /// 
        /// </summary>
        /// <param name="si">Server information object.</param>
        protected override void SetServerInfoInternal(ServerInfo si)
        {
            // Upsert by machine id: update if a row can be read, insert otherwise. A failed read
            // counts as "not found" and leads to an insert.
            if (GetServerInfo(si.ServerId) != null)
            {
                UpdateServerInfo( si);
            }
            else
            {
                AddServerInfo( si);
            }
        }

        /// <summary>
        /// Gets full name of this logging storage. This is similar to the file name.
        /// </summary>
        protected override string GetFullNameInternal()
        {
            return mFullFileName;
        }

        /// <summary>
        /// Retrieves the identifiers of the machines that logged in the current logging storage. 
        /// </summary>
        /// <param name="includeEmptyId">When true, the empty machine identifiers is included, when false it is not.</param>
        /// <returns>Array of the machine identifiers.</returns>
        protected override string[] GetMachineIdsInternal(bool includeEmptyId)
        {
            // The set removes ids found both in messages and in server info. Order in the result
            // is not defined.
            HashSet<Guid> machineIdBase = new HashSet<Guid>();

            // Check the log messages for id
            Guid[] idFromLogMessages = GetMachineIdsFromLogMessages( includeEmptyId);
            if (idFromLogMessages != null)
            {
                machineIdBase.UnionWith( idFromLogMessages);
            }

            // Check the server info for the ids
            Guid[] idsFromServerInfo = GetMachineIdsFromServerInfo( includeEmptyId);
            if (idsFromServerInfo != null)
            {
                machineIdBase.UnionWith( idsFromServerInfo);
            }

            // Convert ids into strings
            string[] machineIds = new string[ machineIdBase.Count];
            int index = 0;
            foreach (Guid id in machineIdBase)
            {
                machineIds[ index++] = LogMessageSupport.GuidToId( id);
            }

            return machineIds;
        }

        /// <summary>
        /// Builds machine summaries from message ranges, then overlays names and acknowledged
        /// numbers from server info. Machines known only from server info get a count of 0,
        /// starting at last sequence + 1.
        /// </summary>
        private LoggerMachineInfo[] CollectMachinesInfo( string[] machineIds, bool includeEmptyMachineId)
        {
            List<LoggerMachineInfo> machinesInfo = new List<LoggerMachineInfo>();

            // Collect information based on the logging information
            Dictionary<string, LoggerMachineInfo> collectedMachinesInfo = new Dictionary<string, LoggerMachineInfo>();
            FillMachinesInfoFromLogMessages( collectedMachinesInfo, machineIds);

            // Obtain server information
            ServerInfo[] serversInfo = GetServerInfos( machineIds, includeEmptyMachineId);
            if (serversInfo != null)
            {
                // Update the information using the server info
                for (int index = 0; index < serversInfo.Length; ++index)
                {
                    ServerInfo serverInfo = serversInfo[ index];

                    LoggerMachineInfo machineInfo;
                    if (collectedMachinesInfo.TryGetValue( serverInfo.ServerId, out machineInfo))
                    {
                        // Update machine info based on the server info
                        collectedMachinesInfo[ serverInfo.ServerId] = new LoggerMachineInfo( 
                            serverInfo.ServerId,
                            serverInfo.ServerName,
                            machineInfo.InitialSequenceNumber,
                            machineInfo.LogMessageCount,
                            serverInfo.AcknowledgedSequenceNumber);
                    }
                    else
                    {
                        // Add the machine info based on the server info
                        collectedMachinesInfo.Add(
                            serverInfo.ServerId,
                            new LoggerMachineInfo( 
                                serverInfo.ServerId,
                                serverInfo.ServerName,
                                serverInfo.LastSequenceNumber + 1,
                                0,
                                serverInfo.AcknowledgedSequenceNumber));
                    }
                }
            }

            // Check each collected machine info instead
            foreach (KeyValuePair<string, LoggerMachineInfo> machineInfoKeyPair in collectedMachinesInfo)
            {
                // The empty machine id is filtered here, after the merge, according to
                // includeEmptyMachineId.
                if (ShouldAddMachineId( includeEmptyMachineId, machineInfoKeyPair.Key))
                {
                    machinesInfo.Add( machineInfoKeyPair.Value);
                }
            }

            // Construct the final result
            return machinesInfo.ToArray();
        }

        /// <summary>
        /// Gets machines info for the given machines identifiers.
        /// </summary>
        /// <param name="machineIds">array of machines identifiers, or null to enumerate all identifiers.</param>
        /// <param name="includeEmptyMachineId">When true, the empty machine identifiers is included, when false it is not.</param>
        /// <returns>Array of the machine info.</returns>
        protected override LoggerMachineInfo[] GetMachinesInfoInternal(string[] machineIds, bool includeEmptyMachineId)
        {
            List<LoggerMachineInfo> machinesInfo = new List<LoggerMachineInfo>();

            // Check for empty machines info - use all machine ids
            if (machineIds == null)
            {
                // With no ids, every cached machine is returned, minus the empty id unless
                // requested.
                foreach (KeyValuePair<string, LoggerMachineInfo> machineInfoKeyPair in mMachinesInfo)
                {
                    if (ShouldAddMachineId( includeEmptyMachineId, machineInfoKeyPair.Key))
                    {
                        machinesInfo.Add( machineInfoKeyPair.Value);
                    }
                }

                return machinesInfo.ToArray();
            }

            // Make sure we observe request to include empty machine
            if (includeEmptyMachineId == true)
            {
                // The empty id is added to the request so that it is returned even when the caller
                // did not list it.
                machineIds = AppendEmptyIdIfNotPresent( machineIds);
            }

            // Load machines info from memory
            foreach (string machineId in machineIds)
            {
                LoggerMachineInfo currMachineInfo;
                if (mMachinesInfo.TryGetValue( machineId, out currMachineInfo))
                {
                    if (ShouldAddMachineId( includeEmptyMachineId, machineId))
                    {
                        machinesInfo.Add( currMachineInfo);
                    }
                }
            }

            return machinesInfo.ToArray();
        }

        /// <summary>
        /// Gets first log message from the logging storage that has been logged by the machine with the given id.
        /// </summary>
        /// <param name="forMachineId">The machine id.</param>
        /// <returns>The first log message or null if no messages found.</returns>
        protected override LogMessage GetFirstMessageInternal(string forMachineId)
        {
            return GetBorderMessage( LogMessageSupport.IdToGuid( forMachineId), true);
        }

        /// <summary>
        /// Gets last log message from the logging storage that has been logged by the machine with the given id. 
        /// </summary>
        /// <param name="forMachineId">The machine id.</param>
        /// <returns>The last log message or null if no messages found.</returns>
        protected override LogMessage GetLastMessageInternal(string forMachineId)
        {
            return GetBorderMessage( LogMessageSupport.IdToGuid( forMachineId), false);
        }

        /// <summary>
        /// Gets last sequence number of logged log messages assumming that numbering always starts from 1.
        /// </summary>
        /// <param name="forMachineId">The machine id.</param>
        /// <returns>The next sequence number.</returns>
        protected override ulong GetLastSequenceNumberInternal(string forMachineId)
        {
            ulong sequenceNumber = 0;

            LogMessage logMessage = GetLastMessageInternal( forMachineId);
            if (logMessage != null)
            {
                // The newest stored message gives the last number. Without messages, the server
                // info's last sequence is used, and with neither the result is 0.
                sequenceNumber = logMessage.Id.SequenceNumber;
            }
            else
            {
                ServerInfo si = GetServerInfo( forMachineId);
                if (si != null)
                {
                    sequenceNumber = si.LastSequenceNumber;
                }
            }

            return sequenceNumber;
        }

        /// <summary>
        /// Gets array of last acknowledged identifiers, a single id for each machine. 
        /// </summary>
        /// <returns>Array of the message ids.</returns>
        protected override LogMessageId[] GetLastAcknowledgedIdsInternal()
        {
            List<LogMessageId> messageIds = new List<LogMessageId>();

            try
            {
                // Collect all the servers info
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM " + DBServerInfo.DatabaseName;
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            object[] values = new object[ DBServerInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            ServerInfo serverInfo = GetServerInfo( values);
                            if (serverInfo != null)
                            {
                                messageIds.Add( new LogMessageId( serverInfo.ServerId, serverInfo.AcknowledgedSequenceNumber));
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Return null due to indicate a problem
                return null;
            }

            return messageIds.ToArray();
        }

        /// <summary>
        /// Acknowledges the given messages.
        /// </summary>
        /// <param name="messageIds">Array of the message ids.</param>
        /// <returns>Actually, new machines info for each passed message.</returns>
        protected override LogMessageId[] AcknowledgeIdsInternal(LogMessageId[] messageIds)
        {
            // An empty or null request returns null, not an empty array.
            if ((messageIds == null) || (messageIds.Length == 0))
            {
                return null;
            }

            LogMessageId[] actualIds = new LogMessageId[ messageIds.Length];

            for (int index = 0; index < messageIds.Length; ++index)
            {
                LogMessageId latestId = messageIds[ index];
                ulong resultSeqNumber = latestId.SequenceNumber;

                // Look for the previous machine id
                ServerInfo si = GetServerInfo( latestId.MachineId);
                if (si != null)
                {
                    // The acknowledged number only moves forward. A lower or equal request keeps
                    // the stored value, and that value is reported back.
                    if (si.AcknowledgedSequenceNumber < latestId.SequenceNumber)
                    {
                        UpdateServerInfo(
                            new ServerInfo(
                                si.ServerId,
                                si.ServerName,
                                si.LastSequenceNumber,
                                latestId.SequenceNumber));
                    }
                    else
                    {
                        resultSeqNumber = si.AcknowledgedSequenceNumber;
                    }
                }
                else
                {
                    string serverName = string.Empty;
                    ulong lastSequenceNumber = 0;

                    // Find out what's the first (last) logged message
                    LogMessage firstMsg = GetFirstMessageInternal( latestId.MachineId);
                    if (firstMsg != null)
                    {
                        // With no server info, the "last" sequence is taken as one before the
                        // first stored message. For example, a first message 100 gives 99. With no
                        // messages it stays 0 and the name stays empty.
                        lastSequenceNumber = firstMsg.Id.SequenceNumber - 1;
                        serverName = firstMsg.MachineName;
                    }

                    AddServerInfo(
                        new ServerInfo(
                            latestId.MachineId,
                            serverName,
                            lastSequenceNumber,
                            latestId.SequenceNumber));
                }

                actualIds[ index] = new LogMessageId(
                                              latestId.MachineId,
                                              resultSeqNumber);
            }

            return actualIds;
        }

        /// <summary>
        /// Gets the range of the timestamp of the log messages in the storage. 
        /// </summary>
        /// <param name="filter">The messages filter.</param>
        /// <returns>The minimum and the maximum date time values that specify the time range.</returns>
        protected override DateTime[] GetMessagesTimeRangeInternal(LogFilterExpression[] filter)
        {
            List<DateTime> timeRange = new List<DateTime>( 2);

            // Query time stamp of the first and the latest log messages with the enabled filter
            try
            {
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    string filterQuery = DBLoggingInfo.ColTimeStamp.Name + " FROM " + DBLoggingInfo.DatabaseName;
                    string query = GetExpressionArrayAsQuery( filter);
                    if (string.IsNullOrEmpty( query) == false)
                    {
                        filterQuery = filterQuery + " WHERE(\r\n" + query + ")";
                    }
                    filterQuery = filterQuery + " ORDER BY " + DBLoggingInfo.ColTimeStamp.Name;

                    cmd.CommandText = "SELECT TOP(1) " + filterQuery + " ASC";
                    object result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        // Timestamps are stored as UTC ticks in a bigint column, so the scalar is
                        // a long.
                        DateTime minDate = new DateTime( (long) result, DateTimeKind.Utc);
                        timeRange.Add( minDate);
                    }

                    cmd.CommandText = "SELECT TOP(1) " + filterQuery + " DESC";
                    result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        DateTime maxDate = new DateTime( (long) result, DateTimeKind.Utc);
                        timeRange.Add( maxDate);
                    }
                }
            }
            catch (SqlCeException)
            {
                timeRange.Clear();
            }

            // Check if we have the range
            if (timeRange.Count > 0)
            {
                // With a filter that matches a single row, both queries return the same time, so a
                // missing second value can only come from a failure between them. The pair is
                // completed so callers always get exactly two entries.
                if (timeRange.Count == 1)
                {
                    timeRange.Add( timeRange [ 0]);
                }

                return timeRange.ToArray();
            }
            
            // null means no row matched the filter or a query failed.
            return null;
        }

        /// <summary>
        /// Gets number of logged messages in the storage.
        /// </summary>
        /// <param name="filter">The messages filter.</param>
        /// <param name="unacknowledgedOnly">When true, only unacknowledged messages are included, when false - all messages are included.</param>
        /// <returns>Total number of messages.</returns>
        protected override int GetMessageCountInternal(LogFilterExpression[] filter, bool unacknowledgedOnly)
        {
            string query = "SELECT COUNT(*) FROM " + DBLoggingInfo.DatabaseName;
            string filterQuery = GetFilterQuery( filter, unacknowledgedOnly);
            if (string.IsNullOrEmpty( filterQuery) == false)
            {
                query = query + " " + filterQuery;
            }

            // A failed count query returns -1.
            return QueryCount( query);
        }

        /// <summary>
        /// Gets the messages from the storage.
        /// </summary>
        /// <param name="filter">The messages filter.</param>
        /// <param name="unacknowledgedOnly">When true, only unacknowledged messages are included, when false - all messages are included.</param>
        /// <param name="sortBy">Sort criteria or null to apply the default sort criteria.</param>
        /// <param name="startIndex">Start index of the query. Note, the first index is 0.</param>
        /// <param name="limit">Max number of messages to be obtained.</param>
        /// <returns>Array of logged messages.</returns>
        protected override LogMessage[] GetMessagesInternal(LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortBy, int startIndex, int limit)
        {
            string query = GetMessagesQuery( filter, unacknowledgedOnly, sortBy);
            return RowToLogMessages( QueryMessages( query, startIndex, limit));
        }

        /// <summary>
        /// Gets messages sequence from the storage.
        /// </summary>
        /// <param name="forMachineId">The machine id.</param>
        /// <param name="firstSequenceNumber">The first sequence of the request.</param>
        /// <param name="lastSequenceNumber">The last sequence of the request.</param>
        /// <returns>Array of the logged messages.</returns>
        protected override LogMessage[] GetMessageSequenceInternal(string forMachineId, ulong firstSequenceNumber, ulong lastSequenceNumber)
        {
            // Returns the stored messages of one machine whose sequence lies in the inclusive
            // range, in ascending order. For example, 5 to 8 returns at most 4 rows. It returns
            // null on a SQL error.
            string query = "SELECT * FROM " + DBLoggingInfo.DatabaseName +
                "\r\n" +
                "WHERE (" +
                DBLoggingInfo.ColMachineId.Name +
                "='" +
                LogMessageSupport.IdToGuid( forMachineId).ToString() +
                "' AND " +
                DBLoggingInfo.ColSequenceNumber.Name +
                ">=" +
                firstSequenceNumber.ToString() +
                " AND " +
                DBLoggingInfo.ColSequenceNumber.Name +
                "<=" +
                lastSequenceNumber.ToString() +
                ")\r\n" +
                "ORDER BY " +
                DBLoggingInfo.ColSequenceNumber.Name +
                " ASC";

            return RowToLogMessages( QueryAllMessages( query));
        }

        /// <summary>
        /// Retrieves a list of the most frequently occuring message identifiers, in terms of number of repetitions. 
        /// </summary>
        /// <param name="limit">The hight limit for the returned item count, if less than 1, this means all messages.</param>
        /// <returns>An array of structures, each defining a message ientifier and the number of it's repetitions in the storage. 
        /// The returned array is order by the number of message repetitions. 
        /// If no messages are found, an empty array is returned. 
        /// In case there is no-active datastore, null is returned.
        /// </returns>
        protected override LoggerMessageIdStatistics[] GetMostFrequentMessagesInternal(int limit)
        {
            if (!IsOpen())
            {
                return null;
            }

            List<LoggerMessageIdStatistics> repeatedMessages = new List<LoggerMessageIdStatistics>();

            // Make the actual query
            using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
            {
                cmd.CommandText = GetMessageIdFrequencyQuery( limit);
                using (SqlCeDataReader rdr = cmd.ExecuteReader())
                {
                    // Read the result
                    while (rdr.Read())
                    {
                        object[] values = new object[3];
                        rdr.GetValues( values);

                        Guid machineIdGuid = (Guid) values[ 0];
                        string messageId = (string) values[ 1];
                        // COUNT(*) is read as int, matching SQL Compact's result type.
                        int count = (int) values[ 2];

                        repeatedMessages.Add( new LoggerMessageIdStatistics( LogMessageSupport.GuidToId( machineIdGuid), messageId, count));
                    }
                }
            }

            return repeatedMessages.ToArray();
        }

        /// <summary>
        /// Gets next log message based on the filter, the sort order and current log message id and the defined search string (pattern). 
        /// </summary>
        /// <param name="filter">The set of the filter expressions. Can be null, in this case only the search criteria is used.</param>
        /// <param name="sortBy">The messages sort order. The search operation goes in the same sort order.</param>
        /// <param name="currentLogMessageId">The message identifier to be used as the base.</param>
        /// <param name="searchString">The search string (pattern).</param>
        /// <param name="logMessageFound">The destination message.</param>
        /// <returns>The message offset.</returns>
        protected override int SearchNextInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
        {
            return Search( true, filter, sortBy, currentLogMessageId, searchString, out logMessageFound);
        }

        /// <summary>
        /// Gets previous log message based on the filter, the sort order and current log message id and the defined search string (pattern). 
        /// </summary>
        /// <param name="filter">The set of the filter expressions. Can be null, in this case only the search criteria is used.</param>
        /// <param name="sortBy">The messages sort order. The search operation goes in the same sort order.</param>
        /// <param name="currentLogMessageId">The message identifier to be used as the base.</param>
        /// <param name="searchString">The search string (pattern).</param>
        /// <param name="logMessageFound">The destination message.</param>
        /// <returns>The message offset.</returns>
        protected override int SearchPreviousInternal(LogFilterExpression[] filter, LogSortCriteria[] sortBy, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
        {
            return Search(false, filter, sortBy, currentLogMessageId, searchString, out logMessageFound);
        }

        /// <summary>
        /// Gets latest time zone information.
        /// </summary>
        /// <returns>Time zone information.</returns>
        protected override TimeZoneInfo GetLastTimeZoneInfoInternal()
        {
            // The machine's local zone is returned when the table is empty or the read fails.
            TimeZoneInfo timeZone = TimeZoneInfo.Local;
            try
            {
                // Read the max time stamp from the database
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = "SELECT TOP(1) * FROM " + DBZoneInfo.DatabaseName + " ORDER BY " + DBZoneInfo.ColTimeStamp.Name + " DESC";
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        // It must have just one value
                        if (rdr.Read() == true)
                        {
                            // Read the row and convert it to a file version
                            object[] values = new object[ DBZoneInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            timeZone = TimeZoneInfo.FromSerializedString( (string) values[ DBZoneInfo.DBINDEX_TIMEZONEINFO]);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay..
            }

            return timeZone;
        }

        /// <summary>
        /// Returns time zone at the given UTC time.
        /// </summary>
        /// <param name="utcTime">UTC time.</param>
        /// <returns>Time zone info object.</returns>
        protected override TimeZoneInfo GetTimeZoneInfoAtInternal(DateTime utcTime)
        {
            TimeZoneInfo timeZone = TimeZoneInfo.Local;

            try
            {
                // Read the max time stamp from the database
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // The latest entry at or before the given time. The first entry at the
                    // earliest SQL date makes this find a row for any normal UTC time.
                    cmd.CommandText = "SELECT TOP(1) * FROM " + DBZoneInfo.DatabaseName + "\r\nWHERE " + DBZoneInfo.ColTimeStamp.Name + " <= @arg" + " ORDER BY " + DBZoneInfo.ColTimeStamp.Name + " DESC";
                    SqlCeParameter par = new SqlCeParameter( "@arg", System.Data.SqlDbType.BigInt);
                    cmd.Parameters.Add( par);

                    par.Value = utcTime.Ticks;

                    cmd.Prepare();

                    // It must have just one value
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read() == true)
                        {
                            // Read the row and convert it to a file version
                            object[] values = new object[ DBZoneInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            timeZone = TimeZoneInfo.FromSerializedString( (string) values[ DBZoneInfo.DBINDEX_TIMEZONEINFO]);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay..
            }

            return timeZone;
        }

        /// <summary>
        /// Returns the time zone history.
        /// </summary>
        /// <returns>Array of the time zones.</returns>
        protected override LoggerTimeZones[] GetTimeZoneHistoryInternal()
        {
            List<LoggerTimeZones> timeZones = new List<LoggerTimeZones>();

            try
            {
                // Read the max time stamp from the database
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // Newest first. A failed read returns the entries gathered before the failure.
                    cmd.CommandText = "SELECT * FROM " + DBZoneInfo.DatabaseName +
                        "\r\nORDER BY " +
                        DBZoneInfo.ColTimeStamp.Name +
                        " DESC";

                    // It must have just one value
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read() == true)
                        {
                            // Read the row and convert it into the output structure
                            object[] values = new object[ DBZoneInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            LoggerTimeZones timeZone = new LoggerTimeZones(
                                TimeZoneInfo.FromSerializedString( (string) values[ DBZoneInfo.DBINDEX_TIMEZONEINFO]),
                                new DateTime( (long) values[ DBZoneInfo.DBINDEX_TIMESTAMP], DateTimeKind.Utc));

                            // Add it to the list
                            timeZones.Add( timeZone);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay..
            }

            return timeZones.ToArray();
        }

        /// <summary>
        /// Adds new time zone information.
        /// </summary>
        /// <param name="tzi">Time zone info.</param>
        /// <param name="utcTimeOfChange">UTC time of change.</param>
        /// <returns>True if successfull and false otherwise.</returns>
        protected override bool AddTimeZoneInfoInternal(TimeZoneInfo tzi, DateTime utcTimeOfChange)
        {
            bool result = true;

            try
            {
                AddTimeZoneInfoUnsafe( tzi, utcTimeOfChange);
            }
            catch (SqlCeException)
            {
                // Something went wrong..
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Checks if a backup operation should be performed before adding the provided log messages. 
        /// </summary>
        /// <param name="newMessages">New log messages.</param>
        /// <returns>True or False.</returns>
        protected override bool ShouldBackup(LogMessage[] newMessages)
        {
            // Simple algorithm: check max number of messages
            if ((GetTotalMessageCount() + newMessages.Length) > MAX_NUM_MESSAGES)
            {
                return true;
            }

            // Check the estimated table max size
            long estimatedNewRowsSize = 0;
            for (int i = 0; i < newMessages.Length; ++i)
            {
                LogMessage currMessage = newMessages[ i];

                estimatedNewRowsSize += GetRowSizeEstimation( currMessage);
            }

            // Get the file size
            FileInfo fileInfo = new FileInfo( mFullFileName);
            if ((fileInfo.Length + estimatedNewRowsSize) > MAX_FILE_SIZE)
            {
                return true;
            }

            return false;

        }
        #endregion

        #region [To Work With Loggers]

        protected override LogErrors AddLogMessageInternal(LogMessage message)
        {
            return AddLogMessage( message, false);
        }
        
        private LogErrors AddLogMessage(LogMessage message, bool isWrappedLog)
        {
            LogErrors error = LogErrors.Success;

            try
            {
                if (GetInsertLogMessageCommand() == null)
                {
                    // No command has been obtained
                    return LogErrors.Unknown;
                }

                AddLogMessageUnsafe( message);
            }
            catch (SqlCeException ex)
            {
                StringBuilder details = new StringBuilder();

                for (int i = 0; i < ex.Errors.Count; ++i)
                {
                    SqlCeError sqlError = ex.Errors[ i];

                    details.AppendLine( sqlError.ToString());

                    LogErrors currError;
                    if (SqlErrorToLogError( sqlError, out currError) == false)
                    {
                        // Fatal errors are rethrown as the original SqlCeException, so the caller
                        // sees the failure instead of a stored wrapper message.
                        throw;
                    }

                    // Save the first specific error
                    if (error == LogErrors.Success)
                    {
                        // Keeps the first specific error. Later errors in the same exception only
                        // add to the details text.
                        if ((currError != LogErrors.Success) && (currError != LogErrors.Unknown))
                        {
                            error = currError;
                        }
                    }                    
                }

                // If no specific error is required, assume it's unrecognized
                if (error == LogErrors.Success)
                {
                    error = LogErrors.Unknown;
                }

                // Add a failed log message only once
                if (!isWrappedLog)
                {
                    // The failed message is wrapped once with the SQL error text and stored. The
                    // flag stops recursion if storing the wrapper fails too, so the depth is at
                    // most one. The wrapper's own result replaces the error.
                    error = AddLogMessage( Logger.WrapFailedLog( message, details.ToString()), true);
                }
            }

            return error;
        } 

        private void AddLogMessageUnsafe(LogMessage message)
        {
            // Obtain a command for adding log messages. 
            SqlCeCommand command = GetInsertLogMessageCommand();

            // Add all columns to the batch. 
            SetParametersForAllColumns( command, message);

            // Execute it
            command.ExecuteNonQuery();

            // Increment the total amount of messages
            if (mTotalMessagesCount < 0)
            {
                mTotalMessagesCount = 1;
            }
            else
            {
                ++mTotalMessagesCount;
            }

            // Update machines info
            UpdateMachinesInfoCache( message);
        }

        /// <summary>
        /// Updates messages. This is required on source machines, this allows to identify log messages with additional attributes.
        /// </summary>
        /// <param name="message">The single message.</param>
        /// <returns>
        /// MessageDoesNotExist if message with the given identifier does not exist, Success if updated successfully or Unknown if failed to add.
        /// </returns>
        protected override LogErrors UpdateLogMessageInternal(LogMessage message)
        {
            // Check if the message exists
            if (IsMessageAdded(LogMessageSupport.IdToGuid(message.Id.MachineId), message.Id.SequenceNumber) == false)
            {
                return LogErrors.MessageDoesNotExist;
            }

            LogErrors error = LogErrors.Success;

            try
            {
                // Obtain a command for adding log messages. 
                SqlCeCommand command = GetUpdateLogMessageCommand();
                if (command != null)
                {
                    // Add all columns to the batch. 
                    SetParametersForAllColumns(command, message);

                    // Execute it
                    command.ExecuteNonQuery();
                }
                else
                {
                    // No command has been obtained
                    error = LogErrors.Unknown;
                }
            }
            catch (SqlCeException)
            {
                // Save unknown error
                if (error == LogErrors.Success)
                {
                    error = LogErrors.Unknown;
                }
            }

            return error;
        }

        /// <summary>
        /// Resets the caches and opens or creates the file. Only a "database corrupted" error with
        /// repair allowed leads to the repair path. Any other failure closes the store and
        /// rethrows.
        /// </summary>
        private void LoadCommon(string fullName, bool resetName, bool create, bool repairIfBroken)
        {
            // The caches are cleared first, so a failed load leaves no data from a previous file
            // behind.
            mTotalMessagesCount = -1;
            CleanMachinesInfoCache();

            // Set the storage name
            mFullFileName = fullName;

            // Open up an empty database. 
            string connectionString = GetConnectionString( fullName, !create && !repairIfBroken, null);

            // Create the engine
            mSqlEngine = new SqlCeEngine( connectionString);

            // Try to load the connection
            try
            {
                LoadConnectionUnsafe( connectionString, create);
            }
            catch (SqlCeException ex)
            {
                // Check if the connection is broken and no need in repairing
                if ((repairIfBroken == false) || (ex.NativeError != (int) FatalSqlErrors.SSCE_M_DATABASECORRUPTED))
                {
                    CloseInternal( resetName);
                    throw;
                }

                // The database is broken, so repair and try again. If still broken, clean it. 
                Logger.LogWarning( new LogSource( "LogDataStoreSqlCompact", LogSourceType.Component, "Logging database"), LogVisibility.ReleaseLog, false, "Logging database {0} is broken", fullName);
                // Recovery is tried first, keeping the rows it can salvage. Only if that still
                // fails are corrupted rows deleted.
                bool repaired = TryRepairAndLoad( connectionString, RepairOption.RecoverCorruptedRows);
                if (repaired == false)
                {
                    repaired = TryRepairAndLoad( connectionString, RepairOption.DeleteCorruptedRows);
                }

                if (repaired == true)
                {
                    Logger.LogInfo( new LogSource( "LogDataStoreSqlCompact", LogSourceType.Component, "Logging database"), LogVisibility.ReleaseLog, false, "Logging database {0} is repaired", fullName);
                }
                else
                {
                    Logger.LogError( new LogSource( "LogDataStoreSqlCompact", LogSourceType.Component, "Logging database"), LogVisibility.ReleaseLog, false, "Logging database {0} cannot be repaired", fullName);
                    CloseInternal( resetName);
                    // Rethrows the original open failure, not the repair failures, after closing
                    // the store.
                    throw;
                }
            }
        }

        /// <summary>
        /// Repairs in place through the engine from LoadCommon, then opens a new connection. Any
        /// SQL failure on either step reports false instead of throwing.
        /// </summary>
        private bool TryRepairAndLoad( string connectionString, RepairOption option)
        {
            try
            {
                // Try to repair
                mSqlEngine.Repair( null, option);

                // Try to load again
                LoadConnectionUnsafe( connectionString, false);
            }
            catch (SqlCeException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the connection, creating the file first when asked. A new file gets its tables. An
        /// existing file gets its message count and machine cache loaded.
        /// </summary>
        private void LoadConnectionUnsafe( string connectionString, bool create)
        {
            // SQL CE requires a connection object to be created when creating tables
            if (create == true)
            {
                // CreateDatabase fails if the file already exists. Callers delete or check for the
                // file before asking to create it.
                mSqlEngine.CreateDatabase();
            }
            mSqlConnection = new SqlCeConnection( connectionString);

            try
            {
                mSqlConnection.Open();
            }
            catch (SqlCeInvalidDatabaseFormatException)
            {
                // Try to upgrade the database
                mSqlEngine.Upgrade();

                mSqlConnection.Open();
            }

            if (create == true)
            {
                // In case the database if being created, add all the tables
                try
                {
                    CreateTables();
                }
                finally
                {
                    // In finally, so the count and cache describe an empty store even if table
                    // creation throws partway.
                    mTotalMessagesCount = 0;
                    CleanMachinesInfoCache();
                }
            }
            else
            {
                // Count the total number of messages
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM " + DBLoggingInfo.DatabaseName;
                    // COUNT(*) comes back as int from SQL Compact, so the direct cast holds.
                    mTotalMessagesCount = (int) cmd.ExecuteScalar();
                }

                // Initialize machines info
                InitMachinesInfoCache();
            }
        }

        /// <summary>
        /// Creates the properties, messages, server info and time zone tables with their indexes.
        /// Then writes the version and a first time zone entry. Any failure propagates to
        /// LoadConnectionUnsafe.
        /// </summary>
        private void CreateTables()
        {
            // Obtain a new command
            using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
            {
                // A table for storing properties
                cmd.CommandText = "CREATE TABLE " + DBProperties.DatabaseName + " (\r\n" + DBProperties.Utility.GetColumnsInfo() + "\r\n)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE NONCLUSTERED INDEX IX_PropertyName ON " + DBProperties.DatabaseName + " (" + DBProperties.ColPropertyName.Name + ")";
                cmd.ExecuteNonQuery();

                // A table to store logging information
                cmd.CommandText = "CREATE TABLE " + DBLoggingInfo.DatabaseName + " (\r\n" + DBLoggingInfo.Utility.GetColumnsInfo() + ")";

                cmd.ExecuteNonQuery();

                // Timestamp indexes serve the range, time-ordered and search queries. The sequence
                // index serves the per-machine border, hole and duplicate queries.
                cmd.CommandText = "CREATE NONCLUSTERED INDEX IX_TimeStamp ON " + DBLoggingInfo.DatabaseName + " (" + DBLoggingInfo.ColTimeStamp.Name + ")";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE NONCLUSTERED INDEX IX_SequenceNumber ON " + DBLoggingInfo.DatabaseName + " (" + DBLoggingInfo.ColSequenceNumber.Name + ")";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE NONCLUSTERED INDEX IX_TimeStamp_SequenceNumber ON " + DBLoggingInfo.DatabaseName + " (" + DBLoggingInfo.ColTimeStamp.Name + ", " + DBLoggingInfo.ColSequenceNumber.Name + ")";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE TABLE " + DBServerInfo.DatabaseName + " (\r\n" + DBServerInfo.Utility.GetColumnsInfo() + "\r\n)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE NONCLUSTERED INDEX IX_MachineId ON " + DBServerInfo.DatabaseName + " (" + DBServerInfo.ColMachineId.Name + ")";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE TABLE " + DBZoneInfo.DatabaseName + " (\r\n" + DBZoneInfo.Utility.GetColumnsInfo() + "\r\n)";
                cmd.ExecuteNonQuery();
            }

            // Set initial version
            SetVersion( DATABASE_VERSION);

            // Initialize the time zone history
            AddTimeZoneInfoUnsafe( TimeZoneInfo.Local, MIN_SQL_DATETIME);
        }

        /// <summary>
        /// Inserts one history row. A null zone is stored as a null value. The time is stored as
        /// UTC ticks, matching how the readers rebuild it.
        /// </summary>
        private void AddTimeZoneInfoUnsafe( TimeZoneInfo tzi, DateTime utcTimeOfChange)
        {
            // Obtain a new command
            using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO " + DBZoneInfo.DatabaseName + " (" + DBZoneInfo.Utility.GetColumns() + ")\r\n\r\nVALUES (" + DBZoneInfo.Utility.GetValueIds() + ")";
                cmd.Parameters.Add( DBZoneInfo.ColTimeZone.GetSqlParameter());
                cmd.Parameters.Add( DBZoneInfo.ColTimeStamp.GetSqlParameter());

                if (tzi != null)
                {
                    SetParameter( cmd.Parameters[ DBZoneInfo.ColTimeZone.ValueId], tzi.ToSerializedString());
                }
                else
                {
                    SetParameter( cmd.Parameters[ DBZoneInfo.ColTimeZone.ValueId], null);
                }
                SetParameter( cmd.Parameters[ DBZoneInfo.ColTimeStamp.ValueId], utcTimeOfChange.Ticks);

                cmd.Prepare();
            
                cmd.ExecuteNonQuery();
            }
        }

        private bool AddProperty( string name, string value)
        {
            bool result = true;

            try
            {
                // Obtain a new command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + DBProperties.DatabaseName + " (" + DBProperties.Utility.GetColumns() + ")\r\n\r\nVALUES (" + DBProperties.Utility.GetValueIds() + ")";
                    DBProperties.Utility.AddAllColumnsAsParameters( cmd);

                    cmd.Parameters[ DBProperties.ColPropertyName.ValueId].Value = name;
                    cmd.Parameters[ DBProperties.ColPropertyValue.ValueId].Value = value;

                    cmd.Prepare();

                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlCeException)
            {
                // Something went wrong. Return false. 
                result = false;
            }

            return result;
        }

        private void SetVersion(Version v)
        {
            // ToString(2) writes only major and minor, for example "1.0". A failed write turns
            // into IOException, so creation fails.
            if (AddProperty( "Version", v.ToString( 2)) == false)
            {
                throw new IOException( string.Format( "Could not write version information to file '{0}'", mFullFileName));
            }
        }
        
        private void SetParametersForAllColumns( SqlCeCommand command, ServerInfo serverInfo)
        {
            command.Parameters[ DBServerInfo.ColMachineId.ValueId].Value = serverInfo.ServerId;

            SetParameter( command.Parameters[ DBServerInfo.ColMachineName.ValueId], serverInfo.ServerName);
            command.Parameters[ DBServerInfo.ColLastSequenceNumber.ValueId].Value = serverInfo.LastSequenceNumber;
            command.Parameters[ DBServerInfo.ColAcknowledgedSequenceNumber.ValueId].Value = serverInfo.AcknowledgedSequenceNumber;
        }

        private bool AddServersInfo( ServerInfo[] serversInfo)
        {
            // Check the input parametres
            if ((serversInfo == null) || (serversInfo.Length == 0))
            {
                // Nothing to add counts as success.
                return true;
            }

            // Obtain a command for adding. 
            if (mSqlConnection == null)
            {
                // Stops at the first failed insert. Rows already added stay in the file.
                return false;
            }

            for (int index = 0; index < serversInfo.Length; ++index)
            {
                if (AddServerInfo( serversInfo[index]) == false)
                {
                    return false;
                }
            }

            return true;
        }

        private bool AddServerInfo(ServerInfo serverInfo)
        {
            bool result = true;

            try
            {
                // Obtain the command
                SqlCeCommand command = GetInsertServerInfoCommand();
                if (command != null)
                {
                    SetParametersForAllColumns( command, serverInfo);

                    command.ExecuteNonQuery();
                }
                else
                {
                    // We could not obtain any command
                    result = false;
                }
            }
            catch(SqlCeException)
            {
                // One of the queries failed to execute.
                result = false;
            }

            // The cache is updated with the given info whether or not the insert succeeded.
            UpdateMachinesInfoCache( serverInfo);

            return result;
        }

        private bool UpdateServerInfo( ServerInfo serverInfo)
        {
            bool result = true;

            try
            {
                // Obtain the command
                SqlCeCommand command = GetUpdateServerInfoCommand();
                if (command != null)
                {
                    SetParametersForAllColumns( command, serverInfo);

                    command.ExecuteNonQuery();
                }
                else
                {
                    // We could not obtain any command
                    result = false;
                }
            }
            catch(SqlCeException)
            {
                // One of the queries failed to execute.
                result = false;
            }

            UpdateMachinesInfoCache( serverInfo);

            return result;
        }

        private ServerInfo GetServerInfo( string machineId)
        {
            ServerInfo result = null;

            try
            {
                // Create the command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // Prepare the parameters
                    cmd.CommandText = "SELECT TOP(1) * FROM " + DBServerInfo.DatabaseName + "\r\nWHERE " + DBServerInfo.ColMachineId.Name + "=" + DBServerInfo.ColMachineId.ValueId;
                    cmd.Parameters.Add( DBServerInfo.ColMachineId.GetSqlParameter());
                    cmd.Parameters[ DBServerInfo.ColMachineId.ValueId].Value = LogMessageSupport.IdToGuid( machineId);

                    cmd.Prepare();
                
                    // Execute the query
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        // It must have just one value
                        if (rdr.Read() == true)
                        {
                            // Read the row and convert it to a file version
                            object[] values = new object[ DBServerInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            result = GetServerInfo( values);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Return null due to the error
                result = null;
            }

            return result;
        }

        private ServerInfo GetServerInfo( object[] values)
        {
            if (values != null)
            {
                // A row with a different column count or with unexpected types gives null instead
                // of throwing.
                if (values.Length == DBServerInfo.Utility.GetCoulmnsCount())
                {
                    try
                    {
                        Guid machineId = (Guid) values [DBServerInfo.DBINDEX_SERVER_ID];
                        string machineName = GetDBNullableString( values [DBServerInfo.DBINDEX_SERVER_NAME]);
                        // Sequence numbers are stored as signed bigint and reinterpreted as ulong.
                        long lastSequence = (long) values [DBServerInfo.DBINDEX_LAST_SEQUENCE_NUMBER];
                        long ackSequence = (long) values [DBServerInfo.DBINDEX_ACKNOWLEDGED_SEQUENCE_NUMBER];

                        return new ServerInfo( LogMessageSupport.GuidToId( machineId), machineName,
                            (ulong) lastSequence, (ulong) ackSequence);
                    }
                    catch (InvalidCastException)
                    {
                        // Move on to return null
                    }
                }
            }

            return null;
        }

        private ServerInfo[] GetServerInfos( string[] machineIds, bool includeEmptyId)
        {
            List<ServerInfo> serverInfo = new List<ServerInfo>();

            try
            {
                // Collect all the servers info
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // Check if we have machine ids to restrict to
                    string query = "SELECT * FROM " + DBServerInfo.DatabaseName;
                    if ((machineIds != null) && (machineIds.Length > 0))
                    {
                        query = query + "\r\nWHERE (" + DBServerInfo.ColMachineId.Name + " IN (" + AddMachineIdParameters( cmd, machineIds) + "))";
                    }
                    cmd.CommandText = query;

                    // Read all the servers info
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read() == true)
                        {
                            // Read the row and convert it to a file version
                            object[] values = new object[ DBServerInfo.Utility.GetCoulmnsCount()];
                            
                            // Add only if valid info was passed
                            rdr.GetValues( values);

                            ServerInfo currServerInfo = GetServerInfo( values);
                            // Rows filtered out by includeEmptyId are skipped. A cast failure
                            // stops the loop, and the rows read so far are returned.
                            if (ShouldAddMachineId( includeEmptyId, currServerInfo.ServerId))
                            {
                                serverInfo.Add( currServerInfo);
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, return whatever we have gathered so far
            }
            catch (InvalidCastException)
            {
                // Okay, return whatever we have gathered so far
            }

            return serverInfo.ToArray();
        }

        private static string AddMachineIdParameters( SqlCeCommand cmd, string[] machineIds)
        {
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < machineIds.Length; ++i)
            {
                string name = "@machineId" + i.ToString();
                if (i > 0)
                {
                    names.Append( ", ");
                }
                names.Append( name);
                cmd.Parameters.Add( name, SqlDbType.UniqueIdentifier).Value = LogMessageSupport.IdToGuid( machineIds[ i]);
            }

            return names.ToString();
        }

        private Guid[] GetMachineIdsFromServerInfo( bool includeEmptyId)
        {
            List<Guid> ids = new List<Guid>();

            try
            {
                // Collect all the servers info
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    // A SQL error returns null, and the caller treats that the same as no ids.
                    cmd.CommandText = "SELECT " + DBServerInfo.ColMachineId.Name + " FROM " + DBServerInfo.DatabaseName;
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            object[] machineIds = new object[ 1];
                            rdr.GetValues( machineIds);

                            if (ShouldAddMachineId( includeEmptyId, machineIds[ 0]))
                            {
                                ids.Add( (Guid) machineIds [0]);
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Move on to return null
                return null;
            }

            return ids.ToArray();
        }

        private int GetTotalMessageCount()
        {
            if (mTotalMessagesCount < 0)
            {
                string query = "SELECT COUNT(*) FROM " + DBLoggingInfo.DatabaseName;
                mTotalMessagesCount = QueryCount( query);
            }

            return mTotalMessagesCount;
        }

        private LogMessage GetBorderMessage( Guid forMachineId, bool first)
        {
            string query = "SELECT TOP(1) * FROM " + DBLoggingInfo.DatabaseName +
                "\r\n" +
                "WHERE " +
                DBLoggingInfo.ColMachineId.Name +
                "='" +
                forMachineId.ToString() +
                "' ORDER BY " +
                DBLoggingInfo.ColSequenceNumber.Name + (first ? " ASC" : " DESC");

            RowMessage row = QueryMessage( query);
            // A RowId of 0 or less marks a row that ColumnValuesToRowMessage could not read as a
            // message.
            if ((row != null) && (row.RowId > 0) )
            {
                return row.Message;
            }

            return null;
        }

        private bool IsMessageAdded(Guid machineId, ulong sequenceNumber)
        {
            string query = "SELECT COUNT(*) FROM " + DBLoggingInfo.DatabaseName + " WHERE " +
                DBLoggingInfo.ColMachineId.Name +
                "='" + machineId.ToString() + "' AND " +
                DBLoggingInfo.ColSequenceNumber.Name +
                "=" + sequenceNumber.ToString();
            // True only when exactly one row has this machine and sequence. No row, several rows
            // or a failed query (-1) all give false.
            return (QueryCount( query) == 1);
        }

        private void SetParametersForAllColumns( SqlCeCommand command, LogMessage message)
        {
            SetParameter( command.Parameters[ DBLoggingInfo.ColTimeStamp.ValueId], message.TimeStamp.Ticks);
            // Ids that are not a non-empty GUID are stored as the empty GUID, so all such messages
            // share one machine key.
            if (ExtensionMethods.IsNonEmptyGuid( message.Id.MachineId))
            {
                command.Parameters[ DBLoggingInfo.ColMachineId.ValueId].Value = new Guid( message.Id.MachineId);
            }
            else
            {
                command.Parameters[ DBLoggingInfo.ColMachineId.ValueId].Value = Guid.Empty;
            }

            SetParameter( command.Parameters[ DBLoggingInfo.ColMachineName.ValueId], message.MachineName);
            SetParameter( command.Parameters[ DBLoggingInfo.ColSequenceNumber.ValueId], message.Id.SequenceNumber);
            SetParameter( command.Parameters[ DBLoggingInfo.ColLevel.ValueId], (byte) message.Level);
            SetParameter( command.Parameters[ DBLoggingInfo.ColVisibility.ValueId], (byte) message.Visibility);
            command.Parameters[ DBLoggingInfo.ColHighPriority.ValueId].Value = message.HighPriority;
            SetParameter( command.Parameters[ DBLoggingInfo.ColMessageStringId.ValueId], message.MessageText);
            SetParameter( command.Parameters[ DBLoggingInfo.ColMessageData.ValueId], ConvertToBinaryData( message.MessageData));

            if (ExtensionMethods.IsNonEmptyGuid( message.UserId))
            {
                command.Parameters[DBLoggingInfo.ColUserId.ValueId].Value = new Guid(message.UserId);
            }
            else
            {
                // A missing user id is stored as a database null rather than the empty GUID.
                command.Parameters[DBLoggingInfo.ColUserId.ValueId].Value = DBNull.Value;
            }
            SetParameter( command.Parameters[ DBLoggingInfo.ColUserName.ValueId], message.UserName);
            SetParameter( command.Parameters[ DBLoggingInfo.ColCaller.ValueId], message.Caller);

            // Check if sources are defined
            if (message.Sources == null)
            {
                // Initialize the first source with default values
                SetSourceParameters( command, 0, new LogSource());

                // Clean the others
                for (int i = 1; i < DBLoggingInfo.SourceColumns.Length; ++i)
                {
                    SetSourceParameters( command, i, null);
                }
            }
            else
            {
                int i;
                // Sources beyond the number of source columns are not stored. Unused columns are
                // set to null so no values stay from the previous use of the cached command.
                for (i = 0; i < Math.Min( message.Sources.Length, DBLoggingInfo.SourceColumns.Length); ++i)
                {
                    SetSourceParameters( command, i, message.Sources[ i]);
                }

                for (; i < DBLoggingInfo.SourceColumns.Length; ++i)
                {
                    SetSourceParameters( command, i, null);
                }
            }
        }

        private void SetSourceParameters( SqlCeCommand command, int sourceIndex, LogSource src)
        {
            if (src != null)
            {
                SetParameter( command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceId.ValueId], src.SourceId);
                SetParameter( command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceType.ValueId], src.SourceType);
                SetParameter( command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceCaption.ValueId],src.SourceCaption);
            }
            else
            {
                command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceId.ValueId].Value = DBNull.Value;
                command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceType.ValueId].Value = DBNull.Value;
                command.Parameters[ DBLoggingInfo.SourceColumns[ sourceIndex].ColSourceCaption.ValueId].Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Returns how many rows in the search direction lie between the current message and the
        /// match, 0 when nothing matches. The current message is located by machine id and
        /// sequence. Matching first continues within its timestamp, ordered by the given sort, then
        /// moves to later or earlier timestamps.
        /// </summary>
        private int Search(bool forward, LogFilterExpression[] filter, LogSortCriteria[] forwardSorting, LogMessageId currentLogMessageId, string searchString, out LogMessage logMessageFound)
        {
            int messageOffset = 0;
            logMessageFound = null;

            // Find out the time stamp of the current message
            string timeStampQuery = "SELECT TOP(1) * FROM " + DBLoggingInfo.DatabaseName +
                "\r\n" +
                "WHERE (" +
                DBLoggingInfo.ColMachineId.Name +
                "='" +
                LogMessageSupport.IdToGuid( currentLogMessageId.MachineId).ToString() +
                "' AND " +
                DBLoggingInfo.ColSequenceNumber.Name +
                "=" +
                currentLogMessageId.SequenceNumber.ToString() +
                ")";

            RowMessage refRowMessage = QueryMessage( timeStampQuery);
            // Without the reference message there is no position to search from, so the result is
            // offset 0 and no message.
            if (refRowMessage != null)
            {
                string searchPattern = SearchStringToRegex( searchString);
                
                // For a convenience invert all the sorting values if the direction if no forward
                LogSortCriteria[] reverseSorting = forwardSorting;
                if (forward == false)
                {
                    // Backward search walks timestamps in reverse, so the sort order is inverted
                    // to make the first row read the nearest one.
                    reverseSorting = InvertSortList( forwardSorting);
                }

                // See if it possible to find in the same timestamp
                string query = "SELECT COUNT(*) FROM " + DBLoggingInfo.DatabaseName + " ";
                query += GetQuery( filter, DBLoggingInfo.ColTimeStamp.Name + " = @arg", null);

                SqlCeParameter timeStampPar = new SqlCeParameter("@arg", System.Data.SqlDbType.BigInt);
                timeStampPar.Value = refRowMessage.TimeStampValue;

                int count = QueryCount( query, timeStampPar);
                // The same timestamp is searched only when another message shares it. A count of 1
                // is the current message itself.
                if (count > 1)
                {
                    // There is at least one more message in the same time stamp
                    if (FindInTS( forward, filter, forwardSorting, searchPattern,
                        refRowMessage.TimeStampValue, refRowMessage.RowId,
                        out logMessageFound, out messageOffset) == true)
                    {
                        // We perform everything inside so we are finished
                        return messageOffset;
                    }
                }

                // No message found in the same time stamp, try to at least find something in the following time stamps
                query = "SELECT * FROM " + DBLoggingInfo.DatabaseName + " ";
                query += GetQuery( filter, DBLoggingInfo.ColTimeStamp.Name + (forward ? " > " : " < ") + "@arg", reverseSorting);

                timeStampPar = new SqlCeParameter("@arg", System.Data.SqlDbType.BigInt);
                timeStampPar.Value = refRowMessage.TimeStampValue;

                RowMessage firstPossibleMessage = SearchMessage( searchPattern, out count, query, timeStampPar);

                if (firstPossibleMessage != null && firstPossibleMessage.RowId > 0)
                {
                    // We found a message in one of the consequient intervals
                    messageOffset += count;
                    logMessageFound = firstPossibleMessage.Message;
                }
                else
                {
                    // No matching message found
                    messageOffset = 0;
                }
            }

            return messageOffset;
        }

        /// <summary>
        /// Loads all rows of one timestamp in forward sort order and looks for a match after (or
        /// before) the current row id. The offset is the distance in rows. For example, current at
        /// index 2 and match at 5 give 3.
        /// </summary>
        private bool FindInTS( bool forward, LogFilterExpression[] filter, LogSortCriteria[] forwardSorting, 
            string searchPattern, long currentTimeStamp, long currentId,
            out LogMessage msg, out int messageOffset)
        {
            msg = null;
            messageOffset = 0;

            // Form the query to get all messages from the time stamp
            string query = "SELECT * FROM " + DBLoggingInfo.DatabaseName + " ";
            query += GetQuery( filter, DBLoggingInfo.ColTimeStamp.Name + " = @arg", forwardSorting);

            SqlCeParameter timeStampPar = new SqlCeParameter("@arg", System.Data.SqlDbType.BigInt);
            timeStampPar.Value = currentTimeStamp;

            // Read all the available messages from the database
            RowMessage[] rows = QueryAllMessages( query, timeStampPar);

            // Find our current message
            int pos = GetRowPos( rows, currentId);
            
            // If we don't find anything, return false
            if (pos < 0)
            {
                // The current row is not in the filtered set, so no position or offset can be
                // given.
                return false;
            }

            // Move forward form the position and search for a suitable message
            if (forward == true)
            {
                for (int i = pos + 1; i < rows.Length; ++i)
                {
                    RowMessage row = rows[ i];

                    // See if it matches our pattern
                    if (row.Match( searchPattern))
                    {
                        msg = row.Message;
                        messageOffset = i - pos;
                        return true;
                    }
                }
            }
            else
            {   
                // Move back form the position and search for a suitable message
                for (int i = pos - 1; i >= 0; --i)
                {
                    RowMessage row = rows[ i];

                    // See if it matches our pattern
                    if (row.Match( searchPattern))
                    {
                        msg = row.Message;
                        messageOffset = pos - i;
                        return true;
                    }
                }
            }

            // Calculate the offset
            if (forward == true)
            {
                // When nothing matches, the offset counts the rows passed in this timestamp. For
                // example, 6 rows with the current one at index 2 give 3 forward, or 2 backward.
                messageOffset = rows.Length - pos - 1;
            }
            else
            {
                messageOffset = pos;
            }
            return false;
        }

        /// <summary>
        /// Reads rows in query order and returns the first valid one matching the pattern.
        /// rowsCount is its 1-based position. For example, the third row read gives 3. On no match
        /// or a SQL error it returns null with rowsCount 0.
        /// </summary>
        private RowMessage SearchMessage(string searchPattern, out int rowsCount, string query, params SqlCeParameter[] par)
        {
            rowsCount = 0;

            try
            {
                // Obtain the command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = query;
                    if ((par != null) && (par.Length > 0))
                    {
                        for (int i = 0; i < par.Length; ++i)
                        {
                            cmd.Parameters.Add( par[ i]);
                        }
                        cmd.Prepare();
                    }

                    // Execute the command
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        int messageOffset = 0;
                        while (rdr.Read() == true)
                        {
                            ++messageOffset;

                            // Read the row and convert it to a log message
                            object[] values = new object[ DBLoggingInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            RowMessage rm = ColumnValuesToRowMessage( values);

                            // See if the message is valid and matches the pattern
                            if ((rm != null) && (rm.RowId > 0) && rm.Match( searchPattern))
                            {
                                rowsCount = messageOffset;
                                return rm;
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, try next time
            }

            return null;
        }

        /// <summary>
        /// Returns the scalar as int, or -1 on a SQL error. Callers comparing with 0 or 1 see -1 as
        /// neither.
        /// </summary>
        private int QueryCount( string query, params SqlCeParameter[] par)
        {
            try
            {
                // Obtain the command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = query;
                    if ((par != null) && (par.Length > 0))
                    {
                        for (int i = 0; i < par.Length; ++i)
                        {
                            cmd.Parameters.Add( par[ i]);
                        }
                        cmd.Prepare();
                    }

                    return (int) cmd.ExecuteScalar();
                }
            }
            catch (SqlCeException)
            {}

            return -1;
        }

        /// <summary>
        /// Returns the first row of the query as a RowMessage. It returns null when there is no row
        /// or on a SQL error. A missing connection, command or reader throws NullReferenceException
        /// after an emergency log.
        /// </summary>
        private RowMessage QueryMessage(string query, params SqlCeParameter[] par)
        {
            RowMessage rm = null;

            try
            {
                ValidateSqlObject(mSqlConnection, "There is no SQL connection for\r\n{0}", "message query: " + query);

                // Obtain the command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    ValidateSqlObject(cmd, "Could not create command for message query:\r\n{0}", query);

                    cmd.CommandText = query;
                    if ((par != null) && (par.Length > 0))
                    {
                        for (int i = 0; i < par.Length; ++i)
                        {
                            cmd.Parameters.Add( par[ i]);
                        }
                        cmd.Prepare();
                    }

                    // Execute the command
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        ValidateSqlObject(rdr, "Could not create command reader for message query:\r\n{0}", query);

                        // Read it if available
                        if (rdr.Read())
                        {
                            object[] values = new object[DBLoggingInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues(values);

                            rm = ColumnValuesToRowMessage(values);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, try next time
            }

            return rm;
        }

        /// <summary>
        /// Check that an object is not null and log an appropriate emergency log message if it shows up as null. This function is intended to be used
        /// when a potential exception due to a null reference is already expected to happen.
        /// </summary>
        /// <param name="sqlObject">The object to be tested for being null.</param>
        /// <param name="emergencyLog">The emergency log format string. Will be called on sqlObject being null.</param>
        /// <param name="logParameter">A string that is passed as an emergency log parameter.</param>
        /// <exception cref="NullReferenceException">Thrown if sqlObject is null.</exception>
        private static void ValidateSqlObject(Object sqlObject, string emergencyLog, string logParameter)
        {
            // Potentially recoverable exception is thrown. We log circumstances and do a lot of checks before rethrowing this exception.
            // This code no longer assumes that an exception will be thrown, so we first check on whether an exception is actually required.
            if (sqlObject == null)
            {
                EmergencyLogs.Log(emergencyLog, logParameter);
                // Suspending stops the same message from being written again on every repeat. The
                // next success resumes it.
                EmergencyLogs.Suspend(emergencyLog); // We don't want to hit this logging point multiple times since it should not happen too often.
                throw new NullReferenceException();
            }
            else
            {
                // Called on every success, so a format string suspended earlier logs its recovery.
                EmergencyLogs.Resume(emergencyLog); // Log that we have recovered from a potential issue.
            }
        }

        /// <summary>
        /// Pages by row index with DataAdapter.Fill over the whole sorted query. startIndex is zero
        /// based. For example, startIndex 100 and limit 50 return rows 100 to 149 of the result.
        /// </summary>
        private RowMessage[] QueryMessages(string query, int startIndex, int limit)
        {
            List<RowMessage> rows = new List<RowMessage>();

            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(query, mSqlConnection))
            {
                using (DataSet dataSet = new DataSet())
                {
                    // Enable reterievel of all messages by default
                    if (limit < 0)
                    {
                        // A negative limit means "all". The total row count is used as the page
                        // size.
                        limit = GetTotalMessageCount();
                    }

                    adapter.Fill( dataSet, startIndex, limit, LogDataStoreSqlBase.DBLoggingInfo.DatabaseName);

                    foreach (DataRow rowItem in dataSet.Tables[LogDataStoreSqlBase.DBLoggingInfo.DatabaseName].Rows)
                    {
                        RowMessage message = LogDataStoreSqlBase.ColumnValuesToRowMessage(rowItem.ItemArray);
                        rows.Add(message);
                    }
                }
            }

            return rows.ToArray();
        }

        /// <summary>
        /// Returns valid rows (RowId &gt; 0) in query order, an empty array when none match, or
        /// null on a SQL error.
        /// </summary>
        private RowMessage[] QueryAllMessages(string query, params SqlCeParameter[] par)
        {
            try
            {
                // Obtain the command
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    cmd.CommandText = query;
                    if ((par != null) && (par.Length > 0))
                    {
                        for (int i = 0; i < par.Length; ++i)
                        {
                            cmd.Parameters.Add( par[ i]);
                        }
                        cmd.Prepare();
                    }

                    // Execute the command
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        // Read everything into the list
                        List<RowMessage> rows = new List<RowMessage>();
                        while (rdr.Read() == true)
                        {
                            // Read the row and convert it to a log message
                            object[] values = new object[ DBLoggingInfo.Utility.GetCoulmnsCount()];
                            rdr.GetValues( values);

                            RowMessage rm = ColumnValuesToRowMessage( values);

                            // See if the message is valid
                            if ((rm != null) && (rm.RowId > 0))
                            {
                                rows.Add( rm);
                            }
                        }

                        return rows.ToArray();
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, try next time
            }

            return null;
        }

        private string GetMessagesQuery( LogFilterExpression[] filter, bool unacknowledgedOnly, LogSortCriteria[] sortBy)
        {
            string query = "SELECT * FROM " + DBLoggingInfo.DatabaseName;

            // The filter part, if any, comes before ORDER BY, as SQL requires.
            string filterQuery = GetFilterQuery( filter, unacknowledgedOnly);
            if (string.IsNullOrEmpty( filterQuery) == false)
            {
                query = query + " " + filterQuery;
            }

            // Apply sorting if we have it
            string orderBy = GetSortQuery( sortBy);
            if (string.IsNullOrEmpty( orderBy) == false)
            {
                query = query + "\r\n" + orderBy;
            }

            return query;
        }

        private string GetFindDuplicatesQuery()
        {
            // Self-joining each machine/sequence group on itself gives n*n rows for a group with n
            // copies, so SQRT(COUNT(*)) recovers n. For example, 3 copies give 9 joined rows and a
            // DupCount of 3. HAVING COUNT(*) > 1 keeps only groups with at least 2 copies, which
            // means at least 4 joined rows. SQRT returns a floating value, which is why
            // GetDuplicates reads the column as double.
            return string.Format(
              Environment.NewLine + @"SELECT  L1.{1}," +
              Environment.NewLine + @"        L1.{2}," +
              Environment.NewLine + @"        SQRT( COUNT(*) ) DupCount" +
              Environment.NewLine + @"FROM    {0} L1" +
              Environment.NewLine + @"        JOIN {0} L2" +
              Environment.NewLine + @"            ON L1.{2} = L2.{2}" +
              Environment.NewLine + @"            AND L1.{1} = L2.{1}" +
              Environment.NewLine + @"GROUP BY " +
              Environment.NewLine + @"        L1.{1}, " +
              Environment.NewLine + @"        L1.{2}" +
              Environment.NewLine + @"HAVING  COUNT(*) > 1",
              DBLoggingInfo.DatabaseName, DBLoggingInfo.ColMachineId.Name, DBLoggingInfo.ColSequenceNumber.Name);
        }

        private string GetFindHolesQuery()
        {
            // For each row L1 whose next number (N1 + 1) is missing for the same machine, N2 is
            // the smallest later sequence number of that machine. HAVING N2 - N1 > 1 keeps only
            // real gaps. For example, stored numbers 1, 2, 5 give one row (2, 5): 3 and 4 are
            // missing. The highest number of a machine has no later L2 row, so the inner join
            // drops it and no open range is reported after it.
            return string.Format(
              Environment.NewLine + @"SELECT  L1.{1}," +
              Environment.NewLine + @"        L1.{2} N1," +
              Environment.NewLine + @"        MIN( L2.{2} ) N2" +
              Environment.NewLine + @"FROM    {0} L1" +
              Environment.NewLine + @"        JOIN {0} L2" +
              Environment.NewLine + @"            ON L1.{2} < L2.{2}" +
              Environment.NewLine + @"            AND L1.{1} = L2.{1}" +
              Environment.NewLine + @"        WHERE NOT EXISTS (" +
              Environment.NewLine + @"            SELECT *" +
              Environment.NewLine + @"            FROM {0} " +
              Environment.NewLine + @"            WHERE {2} = L1.{2} + 1" +
              Environment.NewLine + @"                AND {1} = L1.{1}" +
              Environment.NewLine + @"            )" +
              Environment.NewLine + @"GROUP BY " +
              Environment.NewLine + @"        L1.{1}, " +
              Environment.NewLine + @"        L1.{2}" +
              Environment.NewLine + @"HAVING  MIN( L2.{2} ) - L1.{2} > 1",
              DBLoggingInfo.DatabaseName, DBLoggingInfo.ColMachineId.Name, DBLoggingInfo.ColSequenceNumber.Name);
        }

        private string GetMessageIdFrequencyQuery( int limit)
        {
            // A limit of 0 or less omits TOP, so all repeated message ids are returned.
            string topPart = (limit > 0) ? (" TOP(" + limit.ToString() + ")") : "";

            return string.Format(
              Environment.NewLine + @"SELECT{0} L1.{2}, L1.{3}, COUNT(*) AS RepeatCount" +
              Environment.NewLine + @"FROM    {1} L1" +
              Environment.NewLine + @"GROUP BY" +
              Environment.NewLine + @"        L1.{2}," +
              Environment.NewLine + @"        L1.{3}" +
              Environment.NewLine + @"HAVING  COUNT(*) > 1" +
              Environment.NewLine + @"ORDER BY RepeatCount DESC",
              topPart, DBLoggingInfo.DatabaseName, DBLoggingInfo.ColMachineId.Name, DBLoggingInfo.ColMessageStringId.Name);
        }

        private static string GetConnectionString( string fullFileName, bool readOnly, string password)
        {
            // Read-only mode lets other processes open the file as well. Any writing open uses
            // "Shared Read", so other processes can only read while this connection holds the
            // file.
            string mode = readOnly ? "Read Only" : "Shared Read";
            // Max Database Size is given in megabytes, as SQL Compact reads that connection string
            // setting.
            string connectionString = string.Format( "Data Source='{0}'; Max Database Size=4091; Mode = {1}",
                fullFileName, mode);
            if (readOnly == true)
            {
                // Read-only connections still need a place for temporary data. The file's own
                // folder is used for it.
                connectionString += string.Format( "; Temp Path='{0}'", Path.GetDirectoryName( fullFileName));
            }
            if (string.IsNullOrEmpty( password) == false)
            {
                // Without a password the file is opened unencrypted. The password is quoted so
                // that spaces and semicolons stay inside the value.
                connectionString += string.Format( "; Password=\"{0}\"; Encrypt = TRUE", password);
            }

            return connectionString;
        }

        private SqlCeCommand GetInsertLogMessageCommand()
        {
            // Built and prepared once, then reused with new parameter values. If preparing fails,
            // the field is reset to null, so the next call tries again and this call returns null.
            if (mInsertLogMessageCmd == null)
            {
                try
                {
                    // Use in memory optimization
                    mInsertLogMessageCmd = mSqlConnection.CreateCommand();
                    mInsertLogMessageCmd.CommandText = "INSERT INTO " + DBLoggingInfo.DatabaseName + " (" + DBLoggingInfo.Utility.GetColumns() + ")\r\n\r\nVALUES (" + DBLoggingInfo.Utility.GetValueIds() + ")";
                    DBLoggingInfo.Utility.AddAllColumnsAsParameters( mInsertLogMessageCmd);

                    mInsertLogMessageCmd.Prepare();
                }
                catch (SqlCeException )
                {
                    // The typical reason is the database locks. 
                    if (mInsertLogMessageCmd != null)
                    {
                        mInsertLogMessageCmd.Dispose();
                        mInsertLogMessageCmd = null;
                    }
                }
            }

            return mInsertLogMessageCmd;
        }

        private SqlCeCommand GetUpdateLogMessageCommand()
        {
            if (mUpdateLogMessageCmd == null)
            {
                try
                {
                    // Use in memory optimization
                    mUpdateLogMessageCmd = mSqlConnection.CreateCommand();

                    string query = "UPDATE " + DBLoggingInfo.DatabaseName + " SET\r\n";
                    // SET lists every column, keys included. The WHERE clause reads the machine id
                    // and sequence from the same parameters, so an update never moves a row to
                    // another key.
                    query = query + DBLoggingInfo.AllColumns[ 0].Name + " = " + DBLoggingInfo.AllColumns[ 0].ValueId;
                    for (int index = 1; index < DBLoggingInfo.AllColumns.Length; ++index)
                    {
                        query = query + ",\r\n" + DBLoggingInfo.AllColumns[ index].Name + " = " + DBLoggingInfo.AllColumns[ index].ValueId;
                    }

                    query = query + "\r\nWHERE (" + DBLoggingInfo.ColMachineId.Name + "=" + DBLoggingInfo.ColMachineId.ValueId +
                        " AND " + DBLoggingInfo.ColSequenceNumber.Name + "=" + DBLoggingInfo.ColSequenceNumber.ValueId + ")";
                    mUpdateLogMessageCmd.CommandText = query;
                    DBLoggingInfo.Utility.AddAllColumnsAsParameters( mUpdateLogMessageCmd);

                    mUpdateLogMessageCmd.Prepare();
                }
                catch (SqlCeException )
                {
                    // The typical reason is the database locks. 
                    if (mUpdateLogMessageCmd != null)
                    {
                        mUpdateLogMessageCmd.Dispose();
                        mUpdateLogMessageCmd = null;
                    }
                }
            }

            return mUpdateLogMessageCmd;
        }


        private SqlCeCommand GetInsertServerInfoCommand()
        {
            if (mInsertServerInfoCmd == null)
            {
                try
                {
                    // Use in memory optimization
                    mInsertServerInfoCmd = mSqlConnection.CreateCommand();
                    mInsertServerInfoCmd.CommandText = "INSERT INTO " + DBServerInfo.DatabaseName + " (" + DBServerInfo.Utility.GetColumns() + ")\r\n\r\nVALUES (" + DBServerInfo.Utility.GetValueIds() + ")";
                    DBServerInfo.Utility.AddAllColumnsAsParameters( mInsertServerInfoCmd);

                    mInsertServerInfoCmd.Prepare();
                }
                catch (SqlCeException )
                {
                    // The typical reason is the database locks. 
                    if (mInsertServerInfoCmd != null)
                    {
                        mInsertServerInfoCmd.Dispose();
                        mInsertServerInfoCmd = null;
                    }
                }
            }

            return mInsertServerInfoCmd;
        }

        private SqlCeCommand GetUpdateServerInfoCommand()
        {
            if (mUpdateServerInfoCmd == null)
            {
                try
                {
                    // Use in memory optimization
                    mUpdateServerInfoCmd = mSqlConnection.CreateCommand();

                    string query = "UPDATE " + DBServerInfo.DatabaseName + " SET\r\n";
                    query = query + DBServerInfo.AllColumns[ 0].Name + " = " + DBServerInfo.AllColumns[ 0].ValueId;
                    for (int index = 1; index < DBServerInfo.AllColumns.Length; ++index)
                    {
                        query = query + ",\r\n" + DBServerInfo.AllColumns[ index].Name + " = " + DBServerInfo.AllColumns[ index].ValueId;
                    }

                    // Rows are matched by machine id alone, so one update rewrites every server
                    // info row with that id.
                    query = query + "\r\nWHERE (" + DBServerInfo.ColMachineId.Name + " = " + DBServerInfo.ColMachineId.ValueId + ")";
                    mUpdateServerInfoCmd.CommandText = query;
                    DBServerInfo.Utility.AddAllColumnsAsParameters( mUpdateServerInfoCmd);

                    mUpdateServerInfoCmd.Prepare();
                }
                catch (SqlCeException )
                {
                    // The typical reason is the database locks. 
                    if (mUpdateServerInfoCmd != null)
                    {
                        mUpdateServerInfoCmd.Dispose();
                        mUpdateServerInfoCmd = null;
                    }
                }
            }

            return mUpdateServerInfoCmd;
        }

        /// <summary>
        /// Maps a native error to a LogErrors value. Returns false when the error is in
        /// FatalSqlErrors, where the value set in the switch is ignored by AddLogMessage.
        /// </summary>
        private static bool SqlErrorToLogError( SqlCeError sqlError, out LogErrors error)
        {
            switch (sqlError.NativeError)
            {
                case SSCE_M_KEYDUPLICATE:
                    error = LogErrors.MessageAlreadyExists;
                    break;
                case SSCE_M_RECORDTOOBIG:
                    error = LogErrors.MessageTooBig;
                    break;
                default:
                    error = LogErrors.Unknown;
                    break;
            }

            // Check if the error requires a reconnect
            FatalSqlErrors[] fatalErrors = (FatalSqlErrors[]) Enum.GetValues( typeof( FatalSqlErrors));
            if (fatalErrors != null)
            {
                for (int i = 0; i < fatalErrors.Length; ++i)
                {
                    int fatalError = (int) fatalErrors[ i];
                    if (sqlError.NativeError == fatalError)
                    {
                        // It's a fatal error, needs reconnect
                        return false;
                    }
                }
            }

            // Okay, we handled it
            return true;
        }
        #endregion

        #region [In Memory Handling]

        /// <summary>
        /// A rough upper estimate of the stored row size in bytes. Strings and data are capped so
        /// that one huge message cannot push the estimate past a fixed bound. It is only used by
        /// ShouldBackup to predict file growth.
        /// </summary>
        private static int GetRowSizeEstimation( LogMessage msg)
        {
            int nSize = 0; 

            nSize += 8; // Time Stamp
            nSize += 8; // Machine Id
            nSize += 16; // Sequence number

            for (int i = 0; (msg.Sources != null) && (i < msg.Sources.Length); ++i)
            {
                LogSource currSource = msg.Sources[ i];
                if (currSource != null)
                {
                    nSize += GetLimitedStringSize( currSource.SourceId, 300); // Source Id
                    nSize += 2;
                    nSize += GetLimitedStringSize( currSource.SourceCaption, 120); // Source caption
                }
            }
            nSize += 3; // Level, visibility and high priority

            nSize += GetLimitedStringSize( msg.MessageText, 2048); // Message text

            if (msg.MessageData != null)
            {
                // Message data counts at most 7500 bytes plus one byte. Missing data still counts
                // one byte.
                nSize += Math.Min( GetDataSizeInBytes( msg), 7500) + 1;
            }
            else
            {
                ++nSize;
            }

            // Adds about 1/256 of the estimate on top as overhead. For example, an estimate of
            // 1024 bytes adds 4. The fixed parts for user id and caller are added after this, so
            // they carry no overhead.
            nSize += nSize / 256;
            nSize += 12; // User id

            nSize += 6; // Caller

            return nSize; 
        }

        private void FillMachinesInfoFromLogMessages( Dictionary<string, LoggerMachineInfo> machinesInfo, string[] machineIds)
        {
            // Check input
            if (machinesInfo == null)
            {
                return;
            }
            // The dictionary is cleared before filling, so on a query failure it holds only the
            // rows read before the failure.
            machinesInfo.Clear();

            try
            {
                // Collect all the servers info
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    string query =
                        "SELECT " + DBLoggingInfo.ColMachineId.Name + @",
       MIN(" + DBLoggingInfo.ColSequenceNumber.Name + @") AS MinSeq,
       MAX(" + DBLoggingInfo.ColSequenceNumber.Name + @") AS MaxSeq
FROM " + DBLoggingInfo.DatabaseName;
                    // Without ids the query covers every machine. With ids, each one becomes a
                    // named parameter in an IN list.
                    if ((machineIds != null) && (machineIds.Length > 0))
                    {
                        query = query + "\r\nWHERE (" + DBLoggingInfo.ColMachineId.Name + " IN (" + AddMachineIdParameters( cmd, machineIds) + "))";
                    }
                    query = query + "\r\nGROUP BY " + DBLoggingInfo.ColMachineId.Name;
                    cmd.CommandText = query;

                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        // Read everything into the dictionary
                        while (rdr.Read() == true)
                        {
                            object[] values = new object[ 3];
                            rdr.GetValues( values);

                            string machineId = LogMessageSupport.GuidToId( (Guid) values[ 0]);
                            long minSeq = (long) values[ 1];

                            // Note, the sequence numbers may overflow when stored as uint64
                            unchecked
                            {
                                // The count is derived from the range as max - min + 1, not from
                                // counting rows. For example, min 10 and max 14 give 5 even if 12
                                // is missing or 11 is stored twice. unchecked lets the subtraction
                                // wrap instead of throwing when the values come from ulong
                                // sequence numbers stored as signed bigint.
                                ulong messageCount = (ulong) ((long) values[ 2] - minSeq + 1);

                                // Note: last acknowledged number is not initialized and should be initialized by the latest server info
                                machinesInfo.Add( machineId, new LoggerMachineInfo( machineId, null, (ulong) minSeq, messageCount, 0));
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, return whatever we have gathered so far
            }
            catch (InvalidCastException)
            {
                // Okay, return whatever we have gathered so far
            }
        }

        private Guid[] GetMachineIdsFromLogMessages( bool includeEmptyId)
        {
            List<Guid> ids = new List<Guid>();

            try
            {
                // Collect all the servers info
                using (SqlCeCommand cmd = mSqlConnection.CreateCommand())
                {
                    string query = "SELECT DISTINCT " + DBLoggingInfo.ColMachineId.Name + " FROM " + DBLoggingInfo.DatabaseName;
                    cmd.CommandText = query;

                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        // Read everything into the list
                        while (rdr.Read() == true)
                        {
                            object[] values = new object[ 1];
                            rdr.GetValues( values);

                            // Add only if valid info was passed
                            if (ShouldAddMachineId( includeEmptyId, values [0]))
                            {
                                ids.Add( (Guid) values [0]);
                            }
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // Okay, return whatever we have gathered so far
            }
            catch (InvalidCastException)
            {
                // Okay, return whatever we have gathered so far
            }

            return ids.ToArray();
        }

        private void InitMachinesInfoCache()
        {
            // Fills the cache with every machine, the empty id included.
            LoggerMachineInfo[] machinesInfo = CollectMachinesInfo( null, true);
            if (machinesInfo != null)
            {
                for (int index = 0; index < machinesInfo.Length; ++index)
                {
                    LoggerMachineInfo machineInfo = machinesInfo[ index];
                    mMachinesInfo.Add( machineInfo.MachineId, machineInfo);
                }
            }
        }

        private void CleanMachinesInfoCache()
        {
            mMachinesInfo.Clear();
        }
    
        private void UpdateMachinesInfoCache( LogMessage message)
        {
            // Look for the machine information
            LoggerMachineInfo machineInfo;
            if (mMachinesInfo.TryGetValue( message.Id.MachineId, out machineInfo))
            {
                // NOTE: This assumption may be wrong if the log has been damaged.

                // Existing, update it taking into account the new message
                ulong initialSeq = 0;
                ulong messageCount = 0;
                // A message at or after the cached start keeps the start and stretches the range
                // to this message. For example, start 10 and message 14 give a count of 5. The new
                // count is taken from this message alone, so a message below the current end
                // shrinks the stored range.
                if (message.Id.SequenceNumber >= machineInfo.InitialSequenceNumber)
                {
                    initialSeq = machineInfo.InitialSequenceNumber;
                    messageCount = (message.Id.SequenceNumber - initialSeq + 1);
                }
                else
                {
                    // A message before the cached start becomes the new start, and the old end is
                    // kept. For example, start 10 with 5 messages ends at 14. A message 7 gives
                    // start 7 and a count of 14 - 7 + 1 = 8. When the old count is 0 there is no
                    // old end, and the count stays 0.
                    initialSeq = message.Id.SequenceNumber;
                    if (machineInfo.LogMessageCount > 0)
                    {
                        messageCount = (machineInfo.InitialSequenceNumber + (machineInfo.LogMessageCount - 1) - initialSeq + 1);
                    }
                }

                mMachinesInfo[ message.Id.MachineId] = new LoggerMachineInfo( message.Id.MachineId, message.MachineName,
                    initialSeq, messageCount, machineInfo.LastAcknowledgedNumber);
            }
            else
            {
                // Note last acknowledged number is not initialized and should be initialized by the latest server info
                mMachinesInfo.Add( message.Id.MachineId, new LoggerMachineInfo( message.Id.MachineId, message.MachineName, message.Id.SequenceNumber, 1, 0));
            }
        }

        private void UpdateMachinesInfoCache( ServerInfo serverInfo)
        {
            // Look for the machine information
            LoggerMachineInfo machineInfo;
            if (mMachinesInfo.TryGetValue( serverInfo.ServerId, out machineInfo))
            {
                // NOTE: This algorithm kind of assumes that the message count will always be valid, 
                // so finding out what the initial sequence number must be.

                // Note, the server name would prefer to use the one that is passed, unless it's physically empty
                string currServerName = !string.IsNullOrEmpty( serverInfo.ServerName) ? serverInfo.ServerName : machineInfo.MachineName;

                // Existing, update it taking into account the new message
                ulong initialSeq = 0;
                ulong messageCount = 0;
                if (machineInfo.LogMessageCount > 0)
                {
                    // A known message range is kept as is. The server info only supplies the name
                    // and the acknowledged number.
                    initialSeq = machineInfo.InitialSequenceNumber;

                    // We don't need to update this one
                    messageCount = machineInfo.LogMessageCount;
                }
                else
                {
                    // With no messages known for this machine, the expected first sequence is the
                    // one after the server's last sequence. For example, last 99 gives 100.
                    initialSeq = serverInfo.LastSequenceNumber + 1;
                }

                mMachinesInfo[ serverInfo.ServerId] = new LoggerMachineInfo( serverInfo.ServerId,
                    currServerName, 
                    initialSeq,
                    messageCount,
                    serverInfo.AcknowledgedSequenceNumber);
            }
            else
            {
                // Note: a value for message count is unknown so this is going to trigger a holes search on the first access.
                mMachinesInfo.Add( serverInfo.ServerId, new LoggerMachineInfo( serverInfo.ServerId,
                    serverInfo.ServerName, serverInfo.LastSequenceNumber + 1, 0,
                    serverInfo.AcknowledgedSequenceNumber));
            }
        }
        #endregion
    }
}
