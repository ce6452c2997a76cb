/*
 * Maps log messages to and from a SQL Server Compact store. Nested static classes describe each
 * table's columns as ColumnData values, and DBTableUtility turns those descriptions into column
 * lists, @-named placeholders and SqlCeParameter objects that all follow AllColumns order. Reading
 * runs the other way: a row's object array, indexed by the DBINDEX_ constants (key at position 0,
 * AllColumns shifted by one), is unboxed into a LogMessage wrapped in a RowMessage. Filtering and
 * sorting build WHERE and ORDER BY text from LogFilterExpression and LogSortCriteria arrays:
 * GetQuery or GetFilterQuery combines the clauses, GetExpressionAsQuery sends each expression to a
 * string, list, time-stamp or plain condition builder, and GetColumnName maps log parameters to
 * column names. The table classes need their static fields to initialize in text order, because
 * AllColumns, the indexes and Utility read the column fields declared above them.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace EvveVex.Executive.RuntimeSupport
{
	/// <summary>
	/// Abstract base for SQL-backed log stores. It has no instance fields of its own, only table
	/// descriptions and helpers that derived stores call to define tables, bind parameters, decode
	/// rows and compose query text.
	/// </summary>
	public abstract class LogDataStoreSqlBase : LogDataStoreBase
	{
		public LogDataStoreSqlBase()
		{
		}

		#region RowMessage
		/// <summary>
		/// Pairs a decoded LogMessage with its row's identity key and raw tick count, so callers
		/// can find rows by key (GetRowPos) and compare time stamps without decoding the message
		/// again.
		/// </summary>
		protected class RowMessage
		{
			public readonly long     RowId;
			public readonly LogMessage Message;
			public readonly long TimeStampValue;

			public RowMessage(long rowId, LogMessage message, long timeStampValue)
			{
				RowId = rowId;
				Message = message;
				TimeStampValue = timeStampValue;
			}

			/// <summary>
			/// Matches the regular expression against the formatted message text, not the raw
			/// fields, and ignores case. The pattern is read as regex syntax; SearchStringToRegex
			/// produces escaped patterns of that form.
			/// </summary>
			public bool Match(string searchPattern)
			{
				return Regex.IsMatch(
					LogMessageSupport.GetFormattedMessage(Message), searchPattern, RegexOptions.IgnoreCase
					);
			}
		}
		#endregion
		#region DBTableUtility

		/// <summary>
		/// Derives SQL text fragments from one table's description. The key is kept apart from
		/// AllColumns because it is an identity column: parameter and value lists leave it out,
		/// while the table definition and the row width include it.
		/// </summary>
		protected class DBTableUtility
		{
			readonly private ColumnData     PrimaryKeyColumn;
			readonly private ColumnData[] AllColumns;

			public DBTableUtility(ColumnData primaryKeyColumn, ColumnData[] allColumns)
			{
				PrimaryKeyColumn = primaryKeyColumn;
				AllColumns = allColumns;
			}

			/// <summary>
			/// Builds the column definition list, key first. For DBProperties it gives "ID bigint
			/// IDENTITY(1,1) PRIMARY KEY", then "PropertyName nvarchar(40) NOT NULL" and
			/// "PropertyValue nvarchar(200)", separated by a comma and CRLF.
			/// </summary>
			public string GetColumnsInfo()
			{
				string columsInfo = PrimaryKeyColumn.Name + " " +  PrimaryKeyColumn.Type;
				for (int i = 0; i < AllColumns.Length; i++)
					columsInfo += ",\r\n" + AllColumns[i].Name + " " + AllColumns[i].Type;
				return columsInfo;
			}

			/// <summary>
			/// Lists only non-key column names in AllColumns order, matching GetValueIds and
			/// AddAllColumnsAsParameters position by position. Reading AllColumns[0] requires at
			/// least one non-key column.
			/// </summary>
			public string GetColumns()
			{
				string cols = AllColumns[0].Name;
				for (int i = 1; i < AllColumns.Length; i++)
					cols += ",\r\n" + AllColumns[i].Name;
				return cols;
			}

			/// <summary>
			/// Width of a full row as read from the table. For DBLoggingInfo, 24 logged columns
			/// plus the key gives 25, which ColumnValuesToRowMessage checks before decoding.
			/// </summary>
			public int GetCoulmnsCount()
			{
				// +1 for the prymary key coulmn
				return AllColumns.Length + 1;
			}

			/// <summary>
			/// Gives the same "@"+name form that ColumnData stores in ValueId, so a parameter can
			/// be found by its column name.
			/// </summary>
			public string GetValueIdFromColumnName(string columnName)
			{
				return "@" + columnName;
			}

			public string GetValueIds()
			{
				string valueIds = AllColumns[0].ValueId;
				for (int i = 1; i < AllColumns.Length; i++)
					valueIds += ",\r\n" + AllColumns[i].ValueId;
				return valueIds;
			}

			/// <summary>
			/// Adds one new parameter per non-key column, in AllColumns order and named by ValueId,
			/// so the GetValueIds placeholders bind to them. The parameters carry no values yet;
			/// the caller fills them, for example through SetParameter.
			/// </summary>
			public void AddAllColumnsAsParameters(DbCommand command)
			{
				for (int i = 0; i < AllColumns.Length; i++)
				{
					ColumnData colData = AllColumns[i];
					command.Parameters.Add(colData.GetSqlParameter());
				}
			}
		}
		#endregion

		#region DBColumnData
		/// <summary>
		/// Immutable description of one column. As a struct, two values with equal fields compare
		/// equal under Array.IndexOf, which the DBINDEX_ constants rely on; distinct column names
		/// keep those lookups unambiguous.
		/// </summary>
		protected struct ColumnData
		{
			public readonly string     Name;
			public readonly string     Type;
			public readonly SqlDbType SqlType;
			public readonly bool     IsNullable;
			public readonly int         Size;
			public readonly string      ValueId;

			/// <summary>
			/// Type is the lower-cased SQL type name, with a length only for NVarChar and VarBinary
			/// and a NOT NULL suffix when the column is not nullable. ("Level", TinyInt, false)
			/// gives "tinyint NOT NULL"; ("MachineName", NVarChar, true, 20) gives "nvarchar(20)".
			/// </summary>
			public ColumnData(string name, SqlDbType sqlType, bool isNullable, int size)
			{
				Name = name;
				ValueId = "@" + name;
				SqlType = sqlType;
				IsNullable = isNullable;
				Size = size;
				Type = sqlType.ToString().ToLower();
				if (sqlType == SqlDbType.NVarChar || sqlType == SqlDbType.VarBinary)
					Type += "(" + size.ToString() + ")";

				if (!isNullable)
					Type += " NOT NULL";
			}

			/// <summary>
			/// A Size of -1 marks a type with no length. It adds nothing to Type and makes
			/// GetSqlParameter use the constructor without a size.
			/// </summary>
			public ColumnData(string name, SqlDbType sqlType, bool isNullable)
				: this(name, sqlType, isNullable, -1)
			{
			}

			/// <summary>
			/// Describes the identity key column: a non-null bigint that the database assigns,
			/// starting at 1 and stepping by 1.
			/// </summary>
			public ColumnData(string name)
			{
				Name = name;
				ValueId = "@" + name;
				SqlType = SqlDbType.BigInt;
				IsNullable = false;
				Size = -1;
				Type = "bigint IDENTITY(1,1) PRIMARY KEY";
			}

			/// <summary>
			/// Creates a new SqlCeParameter on each call, passing the size only when Size is 0 or
			/// more. MessageData gives a VarBinary parameter of size 7500; TimeStamp gives a BigInt
			/// parameter with no size.
			/// </summary>
			public DbParameter GetSqlParameter()
			{
				// NOTE: data base configurations are including all LogDataStorage types,
				// so I have to be able to use the same type of objects everywhere. I'm using 
				// SqlCeParameter, but in case there will be a SQL based storage, it has to have
				// a type implemeting DbParameter...unless I modify the interface yet again.

				DbParameter param = 
					(Size >= 0) ? 
						new SqlCeParameter(ValueId, SqlType, Size)
					:
						new SqlCeParameter(ValueId, SqlType)
					;

				// Copies the column's nullability so the parameter agrees with the NOT NULL part
				// of the table definition.
				param.IsNullable = IsNullable;
				return param;
			}
		}
		#endregion

		#region DBProperties Table
		// DBProperties table structure information:
		protected static class DBProperties
		{
			// DB Name
			public static readonly string DatabaseName = "Properties";

			// Coulmn Names
			public static readonly ColumnData PrimaryKeyColumn = new ColumnData("ID");
			/// <summary>
			/// Name/value pairs: a name is required and holds up to 40 characters; a value is
			/// optional and holds up to 200.
			/// </summary>
			public static readonly ColumnData ColPropertyName = new ColumnData("PropertyName", SqlDbType.NVarChar, false, 40);
			public static readonly ColumnData ColPropertyValue = new ColumnData("PropertyValue", SqlDbType.NVarChar, true, 200);

			// All columns
			public static ColumnData[] AllColumns = new ColumnData[] 
			{
				ColPropertyName, ColPropertyValue
			};

			/// <summary>
			/// Declared after AllColumns because static initializers run in text order. Placed
			/// earlier, it would receive a null column array.
			/// </summary>
			public static readonly DBTableUtility Utility = new DBTableUtility(PrimaryKeyColumn, AllColumns);
		}
		#endregion

		#region DBLoggingInfo Table
		// LogMessages table structure information:
		protected static class DBLoggingInfo
		{
			// DB Name
			public static readonly string DatabaseName = "LogMessages";
        
			// Coulmn Names

			public static readonly ColumnData PrimaryKeyColumn = new ColumnData("ID");
			/// <summary>
			/// Each LogMessage field gets its own column. Time stamps are stored as UTC tick counts
			/// in a bigint rather than a date type, which GetTimeStampCondition and
			/// ColumnValuesToRowMessage both assume.
			/// </summary>
			public static readonly ColumnData ColTimeStamp = new ColumnData("TimeStamp", SqlDbType.BigInt, false);
			public static readonly ColumnData ColMachineId = new ColumnData("MachineID", SqlDbType.UniqueIdentifier, false);
			public static readonly ColumnData ColMachineName = new ColumnData("MachineName", SqlDbType.NVarChar, true, 20);
			public static readonly ColumnData ColSequenceNumber = new ColumnData("SequenceNumber", SqlDbType.BigInt, false);
			public static readonly ColumnData ColLevel = new ColumnData("Level", SqlDbType.TinyInt, false);
			public static readonly ColumnData ColVisibility = new ColumnData("Visibility", SqlDbType.TinyInt, true);
			public static readonly ColumnData ColHighPriority = new ColumnData("HighPriority", SqlDbType.Bit, false);
			public static readonly ColumnData ColMessageStringId = new ColumnData("MessageStringID", SqlDbType.NVarChar, false, 2048);
			public static readonly ColumnData ColMessageData = new ColumnData("MessageData", SqlDbType.VarBinary, true, 7500);

			/// <summary>
			/// User columns are nullable; a NULL UserID reads back as a null user id.
			/// </summary>
			public static readonly ColumnData ColUserId = new ColumnData("UserID", SqlDbType.UniqueIdentifier, true);
			public static readonly ColumnData ColUserName = new ColumnData("UserName", SqlDbType.NVarChar, true, 30);

			/// <summary>
			/// Caller is NOT NULL and is unboxed straight to string when rows are read.
			/// </summary>
			public static readonly ColumnData ColCaller = new ColumnData("Caller", SqlDbType.NVarChar, false, 120);

			// LogSource Info columns
			public static readonly ColumnData ColSourceId1 = new ColumnData("SourceID1", SqlDbType.NVarChar, false, 300);
			public static readonly ColumnData ColSourceType1 = new ColumnData("SourceType1", SqlDbType.SmallInt, false);
			public static readonly ColumnData ColSourceCaption1 = new ColumnData("SourceCaption1", SqlDbType.NVarChar, false, 120);

			/// <summary>
			/// Slots 2 to 4 are nullable, so a message can carry one to four sources. Slot 1 is
			/// required by the schema, yet GetLogSources skips any slot whose id is null.
			/// </summary>
			public static readonly ColumnData ColSourceId2 = new ColumnData("SourceID2", SqlDbType.NVarChar, true, 300);
			public static readonly ColumnData ColSourceType2 = new ColumnData("SourceType2", SqlDbType.SmallInt, true);
			public static readonly ColumnData ColSourceCaption2 = new ColumnData("SourceCaption2", SqlDbType.NVarChar, true, 120);

			public static readonly ColumnData ColSourceId3 = new ColumnData("SourceID3", SqlDbType.NVarChar, true, 300);
			public static readonly ColumnData ColSourceType3 = new ColumnData("SourceType3", SqlDbType.SmallInt, true);
			public static readonly ColumnData ColSourceCaption3 = new ColumnData("SourceCaption3", SqlDbType.NVarChar, true, 120);

			public static readonly ColumnData ColSourceId4 = new ColumnData("SourceID4", SqlDbType.NVarChar, true, 300);
			public static readonly ColumnData ColSourceType4 = new ColumnData("SourceType4", SqlDbType.SmallInt, true);
			public static readonly ColumnData ColSourceCaption4 = new ColumnData("SourceCaption4", SqlDbType.NVarChar, true, 120);

			// All columns
			public static ColumnData[] AllColumns = new ColumnData[] 
			{
				ColTimeStamp, ColMachineId, ColMachineName, ColSequenceNumber, ColLevel, ColVisibility, ColHighPriority, ColMessageStringId, ColMessageData,
				ColUserId, ColUserName, ColCaller,
				ColSourceId1, ColSourceType1, ColSourceCaption1,
				ColSourceId2, ColSourceType2, ColSourceCaption2,
				ColSourceId3, ColSourceType3, ColSourceCaption3,
				ColSourceId4, ColSourceType4, ColSourceCaption4
			};

			/// <summary>
			/// Groups one source slot's three columns. SourceColumns holds these groups in slot
			/// order, and its length sets how many slots GetLogSources reads.
			/// </summary>
			public struct SourceColumnsGroup
			{
				public readonly ColumnData ColSourceId;
				public readonly ColumnData ColSourceType;
				public readonly ColumnData ColSourceCaption;

				public SourceColumnsGroup(ColumnData colSourceId, ColumnData colSourceType, ColumnData colSourceCaption)
				{
					ColSourceId = colSourceId;
					ColSourceType = colSourceType;
					ColSourceCaption = colSourceCaption;
				}
			}
			/// <summary>
			/// Four entries, matching the four id/type/caption triples in AllColumns.
			/// </summary>
			public static SourceColumnsGroup[] SourceColumns = new SourceColumnsGroup[] 
			{
				new SourceColumnsGroup(ColSourceId1, ColSourceType1, ColSourceCaption1),
				new SourceColumnsGroup(ColSourceId2, ColSourceType2, ColSourceCaption2),
				new SourceColumnsGroup(ColSourceId3, ColSourceType3, ColSourceCaption3),
				new SourceColumnsGroup(ColSourceId4, ColSourceType4, ColSourceCaption4),
			};

			// DB value index

			// primary key 
			public static readonly int DBINDEX_ID = 0;

			/// <summary>
			/// Row positions are AllColumns positions plus one, because the key occupies position 0
			/// of a row. TimeStamp is first in AllColumns, so DBINDEX_TIMESTAMP is 1; Caller,
			/// twelfth, is 12.
			/// </summary>
			public static readonly int DBINDEX_TIMESTAMP = Array.IndexOf(AllColumns, ColTimeStamp) + 1;
			public static readonly int DBINDEX_MACHINE_ID = Array.IndexOf(AllColumns, ColMachineId) + 1;
			public static readonly int DBINDEX_MACHINE_NAME = Array.IndexOf(AllColumns, ColMachineName) + 1;
			public static readonly int DBINDEX_SEQUENCE_NUMBER = Array.IndexOf(AllColumns, ColSequenceNumber) + 1;
			public static readonly int DBINDEX_LEVEL = Array.IndexOf(AllColumns, ColLevel) + 1;
			public static readonly int DBINDEX_VISIBILITY = Array.IndexOf(AllColumns, ColVisibility) + 1;
			public static readonly int DBINDEX_HIGH_PRIORITY = Array.IndexOf(AllColumns, ColHighPriority) + 1;
			public static readonly int DBINDEX_MESSAGE_TEXT = Array.IndexOf(AllColumns, ColMessageStringId) + 1;
			public static readonly int DBINDEX_MESSAGE_DATA = Array.IndexOf(AllColumns, ColMessageData) + 1;
			public static readonly int DBINDEX_USER_ID = Array.IndexOf(AllColumns, ColUserId) + 1;
			public static readonly int DBINDEX_USER_NAME = Array.IndexOf(AllColumns, ColUserName) + 1;
			public static readonly int DBINDEX_CALLER = Array.IndexOf(AllColumns, ColCaller) + 1;
			/// <summary>
			/// SourceID1 is thirteenth in AllColumns, so this is 13. GetLogSource relies on each
			/// slot's id, type and caption staying adjacent in that order, which puts slot n's id
			/// at 13 + 3n.
			/// </summary>
			public static readonly int DBINDEX_SOURCE_START = Array.IndexOf(AllColumns, ColSourceId1) + 1;

			/// <summary>
			/// Must follow AllColumns, as in the other table classes, because static fields
			/// initialize in text order.
			/// </summary>
			public static readonly DBTableUtility Utility = new DBTableUtility(PrimaryKeyColumn, AllColumns);
		}
		#endregion

		#region DBServerInfo Table
		// ServerInfo table structure information:
		protected static class DBServerInfo
		{
			// DB Name
			public static readonly string DatabaseName = "ServerInfo";
        
			// Coulmn Names

			public static readonly ColumnData PrimaryKeyColumn = new ColumnData("ID");
			/// <summary>
			/// One row per machine, tracking the last sequence number issued and the last one
			/// acknowledged; MachineName is optional.
			/// </summary>
			public static readonly ColumnData ColMachineId = new ColumnData("MachineID", SqlDbType.UniqueIdentifier, false);
			public static readonly ColumnData ColMachineName = new ColumnData("MachineName", SqlDbType.NVarChar, true, 20);
			public static readonly ColumnData ColLastSequenceNumber = new ColumnData("LastSequenceNumber", SqlDbType.BigInt, false);
			public static readonly ColumnData ColAcknowledgedSequenceNumber = new ColumnData("AcknowledgedSequenceNumber", SqlDbType.BigInt, false);

			// All columns
			public static ColumnData[] AllColumns = new ColumnData[] 
			{
				ColMachineId, ColMachineName, ColLastSequenceNumber, ColAcknowledgedSequenceNumber
			};

			// DB value index

			// primary key 
			public static readonly int DBINDEX_ID = 0;

			/// <summary>
			/// The key is at position 0 here too, so these indexes run from 1 to 4 in AllColumns
			/// order.
			/// </summary>
			public static readonly int DBINDEX_SERVER_ID = Array.IndexOf(AllColumns, ColMachineId) + 1;
			public static readonly int DBINDEX_SERVER_NAME = Array.IndexOf(AllColumns, ColMachineName) + 1;
			public static readonly int DBINDEX_LAST_SEQUENCE_NUMBER = Array.IndexOf(AllColumns, ColLastSequenceNumber) + 1;
			public static readonly int DBINDEX_ACKNOWLEDGED_SEQUENCE_NUMBER = Array.IndexOf(AllColumns, ColAcknowledgedSequenceNumber) + 1;

			public static readonly DBTableUtility Utility = new DBTableUtility(PrimaryKeyColumn, AllColumns);
		}
		#endregion

		#region DBZoneInfo Table
		// ZoneInfo table structure information:
		protected static class DBZoneInfo
		{
			// DB Name
			public static readonly string DatabaseName = "ZoneInfo";
        
			// Coulmn Names

			public static readonly ColumnData PrimaryKeyColumn = new ColumnData("ID");
			/// <summary>
			/// Time zone text of up to 3000 characters, paired with a UTC tick time stamp.
			/// </summary>
			public static readonly ColumnData ColTimeZone = new ColumnData("TimeZone", SqlDbType.NVarChar, false, 3000);
			public static readonly ColumnData ColTimeStamp = new ColumnData("TimeStamp", SqlDbType.BigInt, false);

			// All columns
			public static ColumnData[] AllColumns = new ColumnData[] 
			{
				ColTimeZone, ColTimeStamp
			};

			// DB value index

			// primary key 
			public static readonly int DBINDEX_ID = 0;

			/// <summary>
			/// TimeZone is first in AllColumns, so this is 1; TimeStamp is 2.
			/// </summary>
			public static readonly int DBINDEX_TIMEZONEINFO = Array.IndexOf(AllColumns, ColTimeZone) + 1;
			public static readonly int DBINDEX_TIMESTAMP = Array.IndexOf(AllColumns, ColTimeStamp) + 1;

			public static readonly DBTableUtility Utility = new DBTableUtility(PrimaryKeyColumn, AllColumns);
		}
		#endregion


		#region Misc
		/// <summary>
		/// With allowEmptyIds set, any id is accepted unchecked. Otherwise newId must be a Guid or
		/// a string (anything else fails the cast), a string goes through
		/// LogMessageSupport.IdToGuid, and only a result other than Guid.Empty is accepted.
		/// </summary>
		protected static bool ShouldAddMachineId(bool allowEmptyIds, object newId)
		{
			if (allowEmptyIds)
				return true;

			Guid newGuid = (newId is Guid) ? (Guid)newId : LogMessageSupport.IdToGuid((string)newId);
			return newGuid != Guid.Empty;
		}

		/// <summary>
		/// Converts wildcard search text to a LIKE pattern: '?' becomes '_' and '*' becomes '%', so
		/// "ab?c*" gives "ab_c%". Null or empty text gives "%", which matches everything. A '%' or
		/// '_' already in the input passes through and keeps its LIKE meaning.
		/// </summary>
		protected static string SearchStringToDBLike(string searchString)
		{
			string dbSearchString = string.Empty;
			if (string.IsNullOrEmpty(searchString))
			{
				dbSearchString = "%";
			}
			else
			{
				dbSearchString = searchString.Replace('?', '_');
				dbSearchString = dbSearchString.Replace('*', '%');
			}
			return dbSearchString;
		}

		/// <summary>
		/// Builds a regex from wildcard text. Outer '*'s are trimmed, the rest is split on '*',
		/// each piece is escaped, pieces are joined by ".*", and empty pieces from runs such as
		/// "**" are skipped. "*abc*def" gives "abc.*def$": open at the start, anchored at the end.
		/// </summary>
		protected static string SearchStringToRegex(string searchString)
		{
			string[] searchParts = searchString.Trim('*').Split('*');
			if (searchParts == null || searchParts.Length == 0)
				return string.Empty;

			bool split = searchString.Contains("*");
			bool startsWithSplit = (searchString[0] == '*');
			bool endsWithSplit = (searchString[searchString.Length - 1] == '*');

			int numOfParts = searchParts.Length;
			if (numOfParts <= 0)
				return string.Empty;

			StringBuilder searchPattern = new StringBuilder(Regex.Escape(searchParts[0]));
			for (int i = 1; i < numOfParts; i++)
			{
				string searchPart = searchParts[i];
				if (!string.IsNullOrEmpty(searchPart))
				{
					searchPattern.Append(".*");
					searchPattern.Append(Regex.Escape(searchPart));
				}
			}

			// Anchors are added only when the text had a '*'. Plain "abc" stays unanchored and so
			// matches as a substring anywhere.
			if (split)
			{
				if (!startsWithSplit)
					searchPattern.Insert(0, "^");
				if (!endsWithSplit)
					searchPattern.Append("$");
			}

			return searchPattern.ToString();
		}

		/// <summary>
		/// Returns a new array with each entry's direction flipped and its parameter kept, for
		/// reading the same ordering backwards. Null stays null, and the input array is left
		/// unchanged.
		/// </summary>
		protected static LogSortCriteria[] InvertSortList(LogSortCriteria[] sort)
		{
			if (sort == null)
				return null;

			LogSortCriteria[] invertedSort = new LogSortCriteria[sort.Length];
			for (int i = 0; i < sort.Length; i++)
			{
				LogSortCriteria criteria = sort[i];
				invertedSort[i] = 
					new LogSortCriteria() 
				{ 
					Parameter = criteria.Parameter, 
					SortDescending = !criteria.SortDescending
				};
			}

			return invertedSort;
		}
		#endregion

		#region Row/LogMessage[] matching
		/// <summary>
		/// Returns the matching RowMessage index, or -1 if not found.
		/// </summary>
		/// <param name="rows"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		protected static int GetRowPos(RowMessage[] rows, long id)
		{
			// Linear scan by RowId. A null array and no match both give -1; if ids repeat, the
			// first match wins.
			if (rows != null)
			{
				for (int i = 0; i < rows.Length; i++)
				{
					if (rows[i].RowId == id)
						return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Projects rows to their messages in the same order. Null input gives null; an empty array
		/// gives an empty array.
		/// </summary>
		protected static LogMessage[] RowToLogMessages(RowMessage[] rowMessages)
		{
			if (rowMessages == null)
				return null;

			LogMessage[] messages = new LogMessage[rowMessages.Length];
			for (int i = 0; i < rowMessages.Length; i++)
				messages[i] = rowMessages[i].Message;
			return messages;
		}

		/// <summary>
		/// Decodes one LogMessages row read as an object array in table column order. If the row
		/// length differs from GetCoulmnsCount (25), or any unboxing throws InvalidCastException,
		/// the result is null instead of a row, so callers must handle null.
		/// </summary>
		protected static RowMessage ColumnValuesToRowMessage(object[] values)
		{
			RowMessage row = null;
			if (values.Length != DBLoggingInfo.Utility.GetCoulmnsCount())
				return row;

			try
			{
				// Unboxing needs the exact boxed type: bigint must arrive as long, tinyint as
				// byte, bit as bool and smallint as short. Any other type throws
				// InvalidCastException and ends decoding.
				long id = (long)values[DBLoggingInfo.DBINDEX_ID];
				long timeStampValue = (long)values[DBLoggingInfo.DBINDEX_TIMESTAMP];
				// Stored ticks are read as UTC, matching GetTimeStampCondition, which converts
				// filter times to UTC ticks.
				DateTime timeStamp = new DateTime(timeStampValue, DateTimeKind.Utc);

				string machineId = LogMessageSupport.GuidToId((Guid)values[DBLoggingInfo.DBINDEX_MACHINE_ID]);
				long sequenceNumber = (long)values[DBLoggingInfo.DBINDEX_SEQUENCE_NUMBER];

				byte loggingLevel = (byte)values[DBLoggingInfo.DBINDEX_LEVEL];
				// A NULL visibility reads as Hidden.
				LogVisibility visibility = LogVisibility.Hidden;
				if (values[DBLoggingInfo.DBINDEX_VISIBILITY] != DBNull.Value)
					visibility = (LogVisibility)(byte)values[DBLoggingInfo.DBINDEX_VISIBILITY];
				bool highPriority = (bool)values[DBLoggingInfo.DBINDEX_HIGH_PRIORITY];

				object userIdValue = values[DBLoggingInfo.DBINDEX_USER_ID];
				// A NULL user id gives a null id rather than the text of an empty Guid.
				string userId = (userIdValue != DBNull.Value) ? LogMessageSupport.GuidToId((System.Guid)userIdValue) : null;

				string machineName = GetDBNullableString(values[DBLoggingInfo.DBINDEX_MACHINE_NAME]);
				string userName = GetDBNullableString(values[DBLoggingInfo.DBINDEX_USER_NAME]);

				byte[] data = GetDBNullableData(values[DBLoggingInfo.DBINDEX_MESSAGE_DATA]);

				// MessageStringID and Caller are unboxed directly to string, so a DBNull in either
				// throws InvalidCastException and the row decodes to null. The stored long
				// sequence number is cast to ulong.
				LogMessage lm = LogMessageSupport.CreateLogMessage(
					timeStamp, machineId, machineName, (ulong)sequenceNumber, (LogLevel)loggingLevel, visibility, highPriority,
					(string)values[DBLoggingInfo.DBINDEX_MESSAGE_TEXT], ConvertFromBinaryData(data),
					userId, userName, (string)values[DBLoggingInfo.DBINDEX_CALLER],
					GetLogSources(values)
					);

				row = new RowMessage(id, lm, timeStampValue);
			}
			catch (System.InvalidCastException)
			{
			}

			return row;
		}
		#endregion

		#region Utilities

		/// <summary>
		/// DBNull becomes null; any other non-string value throws InvalidCastException.
		/// </summary>
		protected static string GetDBNullableString(object dbValue)
		{
			if (dbValue == DBNull.Value)
				return null;
			return (string)dbValue;
		}

		/// <summary>
		/// Same handling as GetDBNullableString, applied to VarBinary values.
		/// </summary>
		protected static byte[] GetDBNullableData(object dbValue)
		{
			if (dbValue == DBNull.Value)
				return null;
			return (byte[])dbValue;
		}

		/// <summary>
		/// Reads one source slot from a row: slot n's id, type and caption sit at 13+3n, 14+3n and
		/// 15+3n, so slot 2 reads positions 19 to 21. A NULL id marks the slot unused and gives
		/// null. When an id is present, the type must be a non-null smallint, otherwise unboxing
		/// throws InvalidCastException, which ColumnValuesToRowMessage catches.
		/// </summary>
		protected static LogSource GetLogSource(object[] values, int sourceIndex)
		{
			int valueBaseIdx = (sourceIndex * 3) + DBLoggingInfo.DBINDEX_SOURCE_START;

			string sourceId = GetDBNullableString(values[valueBaseIdx]);
			if (sourceId == null)
				return null;

			valueBaseIdx = (sourceIndex * 3) + 1 + DBLoggingInfo.DBINDEX_SOURCE_START;
			short  sourceType = (short)values[valueBaseIdx];

			valueBaseIdx = (sourceIndex * 3) + 2 + DBLoggingInfo.DBINDEX_SOURCE_START;
			string sourceCaption = GetDBNullableString(values[valueBaseIdx]);

			return new LogSource(sourceId, (LogSourceType)sourceType, sourceCaption);
		}

		/// <summary>
		/// Collects up to four sources, skipping empty slots without stopping. A message with slots
		/// 1 and 3 filled gives a two-element array; a message with no sources gives an empty
		/// array, never null.
		/// </summary>
		protected static LogSource[] GetLogSources(object[] values)
		{
			List<LogSource> sources = new List<LogSource>(DBLoggingInfo.SourceColumns.Length);
			for (int i = 0; i < DBLoggingInfo.SourceColumns.Length; i++)
			{
				LogSource src = GetLogSource(values, i);
				if (src != null)
					sources.Add(src);
			}
			return sources.ToArray();
		}

		/// <summary>
		/// This  method allows the databse to set NULL values
		/// </summary>
		/// <param name="param"></param>
		/// <param name="value"></param>
		protected static void SetParameter(DbParameter param, object value)
		{
			// Maps null to DBNull.Value, the ADO.NET form of SQL NULL. Any other value, DBNull
			// included, is stored as given.
			if (value == null)
				param.Value = DBNull.Value;
			else
				param.Value = value;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
		/// becomes O''Neil. Null stays null and then concatenates as empty text.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Maps a log parameter to the column used for sorting and for plain filters. Source
		/// parameters map only to the slot 1 columns. Any parameter not listed gives null, which
		/// GetSortCriteriaAsQuery turns into a dropped sort entry.
		/// </summary>
		protected string GetColumnName(LogParameterNames parameter)
		{
			switch (parameter)
			{
				case LogParameterNames.Level:
					return DBLoggingInfo.ColLevel.Name;
				case LogParameterNames.Visibility:
					return DBLoggingInfo.ColVisibility.Name;
				case LogParameterNames.HighPriority:
					return DBLoggingInfo.ColHighPriority.Name;
				case LogParameterNames.SourceCaption:
					return DBLoggingInfo.ColSourceCaption1.Name;
				case LogParameterNames.SourceId:
					return DBLoggingInfo.ColSourceId1.Name;
				case LogParameterNames.SourceType:
					return DBLoggingInfo.ColSourceType1.Name;
				case LogParameterNames.MachineId:
					return DBLoggingInfo.ColMachineId.Name;
				case LogParameterNames.MachineName:
					return DBLoggingInfo.ColMachineName.Name;
				case LogParameterNames.DBUserId:
					return DBLoggingInfo.ColUserId.Name;
				case LogParameterNames.DBUserName:
					return DBLoggingInfo.ColUserName.Name;
				case LogParameterNames.TimeStamp:
					return DBLoggingInfo.ColTimeStamp.Name;
				case LogParameterNames.SequenceNumber:
					return DBLoggingInfo.ColSequenceNumber.Name;
				case LogParameterNames.MessageText:
					return DBLoggingInfo.ColMessageStringId.Name;
			}
			return null;
		}

		/// <summary>
		/// Builds the condition for high-priority messages not yet acknowledged. For a machine in
		/// the list, only sequence numbers above its acknowledged one pass; machines not in the
		/// list pass entirely. Ids (A, 5) and (B, 9) give HighPriority = 1 AND ((MachineID = 'A'
		/// AND SequenceNumber &gt; '5') OR (MachineID = 'B' AND SequenceNumber &gt; '9') OR
		/// (MachineID NOT IN ('A', 'B'))), broken by CRLF. A null or empty list leaves only
		/// HighPriority = 1.
		/// </summary>
		protected string GetUnacknowledgeMessagesQuery(LogMessageId[] ackMessageIds)
		{
			string query = DBLoggingInfo.ColHighPriority.Name + " = 1";
			if (ackMessageIds == null || ackMessageIds.Length == 0)
				return query;

			string ids = string.Empty;

			query += " AND (\r\n";
			// Iterate over tne AckMessageIds to create an filter expression of:
			// [MachineID] = 'ackMessageId_0.MachineID' AND [SequenceNumber] > 'ackMessageId_0.SequenceNumber' OR
			// ... OR
			// ([MachineId] = 'ackMessageId_n.MachineID' AND [SequenceNumber] > 'ackMessageId_n.SequenceNumber') OR
			// [MachineId] NOT IN ('machineId_0', ... 'machineId_n')
			for (int i = 0; i < ackMessageIds.Length; i++)
			{
				LogMessageId ackMessageId = ackMessageIds[i];
				query += "(" + GetUnacknowledgeMessageLine(ackMessageId) + ") OR\r\n";

				ids += "'" + ackMessageId.MachineId.ToString() + "', ";
			}

			// Substring drops the trailing ", " after the last quoted id. The loop has run at
			// least once, so ids is never empty here.
			query += "(" + DBLoggingInfo.ColMachineId.Name + " NOT IN (" + ids.Substring(0, ids.Length - 2) + "))";
			query += "\r\n)";
			return query;
		}

		/// <summary>
		/// The sequence number is written as a quoted literal and compared against the bigint
		/// column.
		/// </summary>
		protected string GetUnacknowledgeMessageLine(LogMessageId ackMessageId)
		{
			return
				DBLoggingInfo.ColMachineId.Name + " = '" + ackMessageId.MachineId.ToString() + "' AND " +
				DBLoggingInfo.ColSequenceNumber.Name + " > '" + ackMessageId.SequenceNumber.ToString() + "'";
		}

		/// <summary>
		/// Joins the filter expressions and the raw additional condition with AND inside WHERE( ),
		/// then appends ORDER BY. A filter rendering as (Level = '2'), plus "X = 1" and a sort by
		/// time, gives WHERE((Level = '2') AND X = 1) ORDER BY TimeStamp ASC, with CRLF breaks.
		/// With a sort but no filter, only the ORDER BY part is returned; with neither, an empty
		/// string.
		/// </summary>
		protected string GetQuery(LogFilterExpression[] filter, string additionalFilter, LogSortCriteria[] sortBy)
		{
			// NOTE: additionalFilter is expected to be in proper ADO/MS-SQL syntax, and is appended as-is

			string qry = GetExpressionArrayAsQuery(filter);
			if (! string.IsNullOrEmpty(additionalFilter))
			{
				if (! string.IsNullOrEmpty(qry))
					qry += " AND " + additionalFilter;
				else
					qry = additionalFilter;
			}

			string fullQry = string.Empty;
			if (!string.IsNullOrEmpty(qry))
				fullQry = "WHERE(\r\n" + qry + ")";

			qry = GetSortArrayAsQuery(sortBy);
			if (! string.IsNullOrEmpty(qry))
				fullQry += "\r\nORDER BY " + qry;

			return fullQry;
		}

		/// <summary>
		/// Builds only a WHERE clause, never ORDER BY. With unacknowledgedOnly set, it reads the
		/// last acknowledged ids through GetLastAcknowledgedIdsInternal, and that condition is
		/// never empty because it always has at least HighPriority = 1. When both parts are
		/// present, the result is WHERE((unack) AND (filter)).
		/// </summary>
		protected string GetFilterQuery(LogFilterExpression[] filter, bool unacknowledgedOnly)
		{
			// NOTE: the 'Read' operation will set the HighPrioriy flag to 0 (the message is considered as 
			// acknowledged), but will update the ACK info in only one direction - after the UI has  been 
			// updated. So after 'Read', if the Client pane is visible, and empty -> all unread messages are 
			// acknowledged; but if after 'Read',  the  message  list  will be filled, there  may be some 
			// unacknowledged  messages. In  order  to  populate  the  message  list,  the  filter must be
			// altered to include only the messages  which  have  [HighPriority] = 1, and  also messages, 
			// which [MachineId], [SequenceNumber] > [AckSequenceNumber] from the [DBServerInfo] table, AND
			// which was not recently acknowledged...

			string unackFilter = string.Empty;

			if (unacknowledgedOnly)
			{
				LogMessageId[] ackMessageIds = GetLastAcknowledgedIdsInternal();
				unackFilter = GetUnacknowledgeMessagesQuery(ackMessageIds);
			}

			string filterFilter = GetExpressionArrayAsQuery(filter);

			if (string.IsNullOrEmpty(unackFilter) && string.IsNullOrEmpty(filterFilter))
				return string.Empty;

			if (string.IsNullOrEmpty(unackFilter))
				return "WHERE(\r\n" + filterFilter + ")";

			if (string.IsNullOrEmpty(filterFilter))
				return "WHERE(\r\n" + unackFilter + ")";

			return "WHERE(\r\n(" + unackFilter + ")\r\nAND\r\n(" + filterFilter + "))";
		}

		/// <summary>
		/// Joins rendered expressions with CRLF and AND. The first loop finds the first entry that
		/// renders non-empty, so null or unrenderable entries are skipped without a leading AND. If
		/// no entry renders, i ends at the array length and the second loop does nothing.
		/// </summary>
		protected string GetExpressionArrayAsQuery(LogFilterExpression[] filter)
		{
			string query = string.Empty;
			if (filter == null || filter.Length == 0)
				return query;

			int i;

			string text = string.Empty;
			for (i = 0; i < filter.Length; i++)
			{
				text += GetExpressionAsQuery(filter[i]);
				if (!string.IsNullOrEmpty(text))
					break;
			}
			query += text;

			// move on to next...
			i++;

			// The increment above skips the entry already used: if the first loop broke at
			// position k, this loop starts at k+1.
			for (; i < filter.Length; i++)
			{
				text = GetExpressionAsQuery(filter[i]);
				if (!string.IsNullOrEmpty(text))
					query += "\r\nAND " + text;
			}

			return query;
		}

		/// <summary>
		/// Renders one expression as a parenthesized condition, prefixed with NOT when
		/// InvertOperation is set. It gives empty text when the expression is null or its builder
		/// returns nothing. The parameter picks the builder: enum and sequence parameters use list
		/// conditions, HighPriority a bare 1/0 comparison, TimeStamp tick comparisons, and all
		/// others quoted string conditions.
		/// </summary>
		protected string GetExpressionAsQuery(LogFilterExpression expression)
		{
			string query = string.Empty;
			if (expression == null)
				return query;

			string expr = null;

			switch (expression.Parameter)
			{
				case LogParameterNames.Level:
				case LogParameterNames.Visibility:
				case LogParameterNames.SourceType:
					// SplitToValues gives the value list. Each entry here is an enum member name,
					// which is turned into its numeric value.
					expr = GetListCondition(expression.Parameter, expression.Operation, LogFilterExpression.SplitToValues(expression.Value));
					break;
				case LogParameterNames.HighPriority:
					// A value that bool.Parse rejects gives null, so the expression adds no
					// condition.
					expr = GetParameterCondition(expression.Operation, GetParameterValue(LogParameterNames.HighPriority, expression.Value));
					break;
				case LogParameterNames.TimeStamp:
					expr = GetTimeStampCondition(expression.Operation, LogFilterExpression.SplitToValues(expression.Value));
					break;
				case LogParameterNames.SequenceNumber:
					expr = GetListCondition(expression.Parameter, expression.Operation, LogFilterExpression.SplitToValues(expression.Value));
					break;
				default:
					// Covers MachineId, MachineName, DBUserId, DBUserName, MessageText, SourceId
					// and SourceCaption.
					expr = GetStringCondition(expression.Operation, LogFilterExpression.SplitToValues(expression.Value));
					break;
			}

			if (! string.IsNullOrEmpty(expr))
			{
				query = "(";
				if (expression.InvertOperation)
					query += "NOT ";

				// A source can sit in any of four slots, so source conditions repeat the same
				// operator text over all four columns, joined by OR. SourceId Equal x renders as
				// ((SourceID1 = 'x' OR SourceID2 = 'x' OR SourceID3 = 'x' OR SourceID4 = 'x')).
				if (expression.Parameter == LogParameterNames.SourceCaption)
				{
					// gotta check all of the captions
					query += "(";

					// NOTE: filters are using the '!=, =, <, >, <=, >=' special cublumn names 
					// in the string, so I cannot just use expr - I have to explicitly write out
					// the column name
					query += DBLoggingInfo.ColSourceCaption1.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceCaption2.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceCaption3.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceCaption4.Name + " " + expr;

					query += ")";
				}
				else if (expression.Parameter == LogParameterNames.SourceId)
				{
					// gotta check all of the ids
					query += "(";

					// NOTE: filters are using the '!=, =, <, >, <=, >=' special cublumn names 
					// in the string, so I cannot just use expr - I have to explicitly write out
					// the column name
					query += DBLoggingInfo.ColSourceId1.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceId2.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceId3.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceId4.Name + " " + expr;

					query += ")";
				}
				else if (expression.Parameter == LogParameterNames.SourceType)
				{
					// gotta check all of the types
					query += "(";

					// NOTE: filters are using the '!=, =, <, >, <=, >=' special cublumn names 
					// in the string, so I cannot just use expr - I have to explicitly write out
					// the column name
					query += DBLoggingInfo.ColSourceType1.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceType2.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceType3.Name + " " + expr;
					query += " OR " + DBLoggingInfo.ColSourceType4.Name + " " + expr;

					query += ")";
				}
				else
					query += GetColumnName(expression.Parameter) + " " + expr;

				// Closes the parenthesis opened before the optional NOT.
				query += ")";
			}

			return query;
		}

		/// <summary>
		/// Builds operator text from values[0] as a quoted, quote-escaped literal, so values must
		/// hold at least one entry. Less and LessOrEqual both become a substring test, LIKE '%v%',
		/// rather than an ordering. InList quotes each value: a, b gives IN ('a', 'b'). Between and
		/// any other operator give null.
		/// </summary>
		protected string GetStringCondition(LogExpressionOperators operation, string[] values)
		{
			switch (operation)
			{
				case LogExpressionOperators.Equal:
					return "= '" + EscapeSqlLiteral(values[0]) + "'";
				case LogExpressionOperators.Greater:
					return "> '" + EscapeSqlLiteral(values[0]) + "'";
				case LogExpressionOperators.GreaterOrEqual:
					return ">= '" + EscapeSqlLiteral(values[0]) + "'";
				case LogExpressionOperators.Less:
					return "LIKE '%" + EscapeSqlLiteral(values[0]) + "%'";
				case LogExpressionOperators.LessOrEqual:
					return "LIKE '%" + EscapeSqlLiteral(values[0]) + "%'";
				case LogExpressionOperators.InList:
					string query = "IN (";
					query += "'" + EscapeSqlLiteral(values[0]) + "'";
					for (int i = 1; i < values.Length; i++)
						query += ", '" + EscapeSqlLiteral(values[i]) + "'";
					query += ")";
					return query;

				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Each value is a DateTime in ToBinary form; it is converted to UTC and compared by ticks,
		/// matching how rows store TimeStamp. Between needs exactly two values and renders BETWEEN
		/// t1 AND t2 unquoted. Every other case goes through GetParameterCondition with only the
		/// first value, so Between with one value ends as null.
		/// </summary>
		protected string GetTimeStampCondition(LogExpressionOperators operation, string[] value)
		{
			if (value == null || value.Length < 1)
				return null;

			// Convert the DateTime.Ticks to DatabaseSafe value (database TimeStamp are stored without TZ !!)
			DateTime timeStamp = DateTime.FromBinary(long.Parse(value[0])).ToUniversalTime();
			if (operation == LogExpressionOperators.Between && value.Length == 2)
			{
				// Convert the DateTime.Ticks to DatabaseSafe value (database TimeStamp are stored without TZ !!)
				DateTime timeStamp2 = DateTime.FromBinary(long.Parse(value[1])).ToUniversalTime();

				return "BETWEEN " + timeStamp.Ticks.ToString() + " AND " + timeStamp2.Ticks.ToString();
			}

			return GetParameterCondition(operation, timeStamp.Ticks.ToString());
		}

		/// <summary>
		/// Places the operator before the value with no quoting. An empty value, Between or InList
		/// gives null.
		/// </summary>
		protected string GetParameterCondition(LogExpressionOperators operation, string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;

			// At this point, expr should be the most recognized value constructed from the filter settings
			switch (operation)
			{
				case LogExpressionOperators.Equal:
					return "= " + value;
				case LogExpressionOperators.Greater:
					return "> " + value;
				case LogExpressionOperators.GreaterOrEqual:
					return ">= " + value;
				case LogExpressionOperators.Less:
					return "< " + value;
				case LogExpressionOperators.LessOrEqual:
					return "<= " + value;
					// neither of these applie to non-list filters !!
				case LogExpressionOperators.Between:
				case LogExpressionOperators.InList:
					break;

				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Converts each value through GetParameterValue first, so values that fail to parse are
		/// dropped. Comparisons quote the single converted value: Greater 5 gives &gt; '5'. Between
		/// needs exactly two convertible values. InList joins converted values unquoted, so
		/// sequence numbers 10, x, 20 give IN (10, 20).
		/// </summary>
		protected string GetListCondition(LogParameterNames parameter, LogExpressionOperators operation, string[] values)
		{
			if (values == null || values.Length == 0)
				return null;

			string strValue1 = GetParameterValue(parameter, values[0]);

			switch (operation)
			{
				case LogExpressionOperators.Equal:
					if (!string.IsNullOrEmpty(strValue1))
						return "= '" + strValue1 + "'";
					break;
				case LogExpressionOperators.Greater:
					if (! string.IsNullOrEmpty(strValue1))
						return "> '" + strValue1 + "'";
					break;
				case LogExpressionOperators.GreaterOrEqual:
					if (!string.IsNullOrEmpty(strValue1))
						return ">= '" + strValue1 + "'";
					break;
				case LogExpressionOperators.Less:
					if (!string.IsNullOrEmpty(strValue1))
						return "< '" + strValue1 + "'";
					break;
				case LogExpressionOperators.LessOrEqual:
					if (!string.IsNullOrEmpty(strValue1))
						return "<= '" + strValue1 + "'";
					break;
				case LogExpressionOperators.Between:
					if (values.Length == 2)
					{
						string strValue2 = GetParameterValue(parameter, values[1]);
						if (!string.IsNullOrEmpty(strValue1) && !string.IsNullOrEmpty(strValue2))
							return "BETWEEN '" + strValue1 + "' AND '" + strValue2 + "'";
					}
					break;
				case LogExpressionOperators.InList:
					string inList = string.Empty;
					for (int i = 0; i < values.Length; i++)
					{
						string listVal = GetParameterValue(parameter, values[i]);
						if (!string.IsNullOrEmpty(listVal))
							inList += listVal + ", ";
					}
					// Removes the trailing ", " left by the loop.
					if (inList.Length >= 2)
						inList = inList.Substring(0, inList.Length - 2);
					return "IN (" + inList + ")";

				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Turns filter text into the value stored in the column. Enum names become their integer
		/// value (Enum.Parse also accepts a numeric string), true and false become 1 and 0, and
		/// sequence numbers are parsed and printed back, so 007 becomes 7. Parameters without a
		/// case, and text that fails with one of the caught exception types, give null.
		/// </summary>
		protected string GetParameterValue(LogParameterNames parameter, string parameterStringValue)
		{
			try
			{
				switch (parameter)
				{
					case LogParameterNames.Level:
						return ((int)(LogLevel)Enum.Parse(typeof(LogLevel), parameterStringValue)).ToString();
					case LogParameterNames.Visibility:
						return ((int)(LogVisibility)Enum.Parse(typeof(LogVisibility), parameterStringValue)).ToString();
					case LogParameterNames.SourceType:
						return ((int)(LogSourceType)Enum.Parse(typeof(LogSourceType), parameterStringValue)).ToString();
					case LogParameterNames.HighPriority:
						return bool.Parse(parameterStringValue) ? "1" : "0";
					case LogParameterNames.SequenceNumber:
						return ulong.Parse(parameterStringValue).ToString();

					default:
						break;
				}
			}
			catch (ArgumentNullException)
			{
			}
			catch (ArgumentException)
			{
			}
			catch (FormatException)
			{
			}
			return null;
		}

		/// <summary>
		/// Prefixes ORDER BY, or gives empty text when no criterion maps to a column.
		/// </summary>
		protected string GetSortQuery(LogSortCriteria[] sortBy)
		{
			string sortText = GetSortArrayAsQuery(sortBy);
			if (string.IsNullOrEmpty(sortText))
				return string.Empty;
			return "ORDER BY " + sortText;
		}

		/// <summary>
		/// Uses the same first-non-empty pattern as GetExpressionArrayAsQuery, joined by commas.
		/// Level descending then MachineId ascending gives Level DESC, MachineID ASC.
		/// </summary>
		protected string GetSortArrayAsQuery(LogSortCriteria[] sortBy)
		{
			string query = string.Empty;
			if (sortBy == null || sortBy.Length == 0)
				return query;

			// I can not assume the sortBy array will not have gaps ... 
			// ...so gotta do things in a pedantic manner

			int i;
			string text = string.Empty;
			for (i = 0; i < sortBy.Length; i++)
			{
				text += GetSortCriteriaAsQuery(sortBy[i]);
				if (!string.IsNullOrEmpty(text))
					break;
			}
			query += text;

			// move on to next...
			i++;

			for (; i < sortBy.Length; i++)
			{
				text = GetSortCriteriaAsQuery(sortBy[i]);
				if (!string.IsNullOrEmpty(text))
					query += ", " + text;
			}

			return query;
		}

		/// <summary>
		/// Relies on GetColumnName, so source parameters sort by slot 1 only, and unmapped
		/// parameters give empty text, which GetSortArrayAsQuery skips.
		/// </summary>
		protected string GetSortCriteriaAsQuery(LogSortCriteria sortCriteria)
		{
			string column = GetColumnName(sortCriteria.Parameter);
			if (string.IsNullOrEmpty(column))
				return string.Empty;

			column += sortCriteria.SortDescending ? " DESC" : " ASC";
			return column;
		}

		#endregion
	}
}
