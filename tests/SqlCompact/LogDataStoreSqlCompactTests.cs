/*
 * Runs LogDataStoreSqlCompact against real files in a fresh temporary directory for each test. The
 * constructor creates a store named log there, and Dispose disposes the store and deletes the
 * directory. Msg builds messages from a fixed base time plus a per-message second offset, so
 * sequence numbers, timestamps and levels are predictable in asserts. Tests cover filtering,
 * sorting and paging after a close and reload, sequence ranges, frequency statistics, text search,
 * acknowledgement, backup, time-zone history and repair of a damaged file. One test runs a
 * separate program whose Logger writes into its own store in the same directory.
 */
namespace EvveVex.Tests.SqlCompact
{
    using System;
    using System.IO;
    using System.Linq;
    using EvveVex.Executive;
    using EvveVex.Executive.RuntimeSupport;
    using EvveVex.Tests.RuntimeSupport;
    using Xunit;

    /// <summary>
    /// The .dcsl log store of part 001, run on the System.Data.SqlServerCe stand-in (SQLite).
    /// </summary>
    public class LogDataStoreSqlCompactTests : IDisposable
    {
        /// <summary>
        /// Random machine ids in hyphenated form; Msg gives A the host name hostA and every other
        /// machine hostB.
        /// </summary>
        private static readonly string A = Guid.NewGuid().ToString("D"), B = Guid.NewGuid().ToString("D");
        private static readonly DateTime T0 = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// A unique directory per test instance keeps the .dcsl files of different tests apart.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "sqlce_" + Guid.NewGuid().ToString("N"));
        private readonly LogDataStoreSqlCompact mStore = new LogDataStoreSqlCompact();

        public LogDataStoreSqlCompactTests()
        {
            Directory.CreateDirectory(mDir);
            // Each test body starts with an empty store named log already open in mDir.
            mStore.Create(mDir, "log", false);
        }

        public void Dispose()
        {
            mStore.Dispose();
            Directory.Delete(mDir, true);
        }

        private static LogMessage Msg(string machine, ulong seq, int second, LogLevel level, string text, bool high = false, params string[] data)
        {
            // Every message gets one source whose id is src plus its sequence number and whose
            // caption is Disk; for example, sequence 5 gets src5, which the SourceId filter and
            // the caption asserts rely on.
            return LogMessageSupport.CreateLogMessage(T0.AddSeconds(second), machine, machine == A ? "hostA" : "hostB", seq, level, LogVisibility.ReleaseLog,
                high, text, data, null, null, "Tests.Caller", new[] { new LogSource("src" + seq, LogSourceType.Component, "Disk") });
        }

        private static LogFilterExpression Filter(LogParameterNames parameter, LogExpressionOperators op, string value)
        {
            return new LogFilterExpression { Parameter = parameter, Operation = op, Value = value };
        }

        private static LogSortCriteria[] BySequence(bool descending)
        {
            return new[] { new LogSortCriteria { Parameter = LogParameterNames.SequenceNumber, SortDescending = descending } };
        }

        [Fact]
        public void StoreIsCreatedLoadedAndReadBackByFilterSortAndPage()
        {
            // Six messages from A with seconds and sequence numbers 1 to 6. Even ones are Error
            // and odd ones Info, so 2, 4 and 6 are the three errors counted below. Message i
            // carries the data values d{i} and 9{i}.
            var messages = Enumerable.Range(1, 6).Select(i => Msg(A, (ulong)i, i, i % 2 == 0 ? LogLevel.Error : LogLevel.Info, "disk {0} at {1}%", false, "d" + i, "9" + i)).ToArray();
            Assert.Equal(6, mStore.AddNewLogMessages(messages));
            // Closing and then loading again shows the messages were written to log.dcsl rather
            // than only held in memory.
            mStore.Close();

            Assert.True(File.Exists(Path.Combine(mDir, "log.dcsl")));
            mStore.Load(mDir, "log", false);
            var errors = new[] { Filter(LogParameterNames.Level, LogExpressionOperators.Equal, "Error") };
            Assert.Equal(6, mStore.GetMessageCount(null, false));
            Assert.Equal(3, mStore.GetMessageCount(errors, false));
            // The InList value is split on semicolons and, per this assert, matched regardless of
            // case: SRC2 and src5 both hit, giving 2.
            Assert.Equal(2, mStore.GetMessageCount(new[] { Filter(LogParameterNames.SourceId, LogExpressionOperators.InList, "SRC2;src5") }, false));

            // Errors sorted by sequence, descending, are 6, 4, 2; skipping one and taking one
            // yields sequence 4.
            LogMessage page = mStore.GetMessages(errors, false, BySequence(true), 1, 1).Single();
            Assert.Equal(4UL, page.Id.SequenceNumber);
            Assert.Equal(A, page.Id.MachineId);
            Assert.Equal(T0.AddSeconds(4), page.TimeStamp);
            Assert.Equal(new[] { "d4", "94" }, page.MessageData);
            Assert.Equal("Disk", page.Sources.Single().SourceCaption);
            Assert.Equal(LogSourceType.Component, page.Sources.Single().SourceType);
            // A count of -1 returns every remaining message, here all six in ascending order.
            Assert.Equal(new ulong[] { 1, 2, 3, 4, 5, 6 }, mStore.GetMessages(null, false, BySequence(false), 0, -1).Select(m => m.Id.SequenceNumber));

            // The range is the earliest and latest timestamp of the matching messages, seconds 2
            // and 6; with no match the result is null, not an empty array.
            Assert.Equal(new[] { T0.AddSeconds(2), T0.AddSeconds(6) }, mStore.GetMessagesTimeRange(errors));
            Assert.Null(mStore.GetMessagesTimeRange(new[] { Filter(LogParameterNames.Level, LogExpressionOperators.Equal, "Trace") }));
        }

        [Fact]
        public void SequencesFrequentMessagesAndSearchNextPrevious()
        {
            // B's message has sequence 7 at second 6, so it comes last by time while belonging to
            // another machine.
            mStore.AddNewLogMessages(new[]
            {
                Msg(A, 1, 1, LogLevel.Info, "started"), Msg(A, 2, 2, LogLevel.Error, "disk {0} full", false, "x"),
                Msg(A, 3, 3, LogLevel.Error, "disk {0} full", false, "y"), Msg(A, 4, 4, LogLevel.Info, "stopped"),
                Msg(A, 5, 5, LogLevel.Error, "disk {0} full", false, "z"), Msg(B, 7, 6, LogLevel.Info, "started"),
            });

            // The range A 2..4 is inclusive at both ends, giving 2, 3 and 4.
            LoggerMessageSequence sequence = mStore.GetMessageSequences(new[] { new LoggerSequenceRange(A, 2, 4) }).Single();
            Assert.Equal(new ulong[] { 2, 3, 4 }, sequence.MessageSequence.Select(m => m.Id.SequenceNumber));
            Assert.True(mStore.IsConsistent());

            // The three Error messages share the template disk {0} full even though their data
            // differ, so that template ranks first with a count of 3.
            LoggerMessageIdStatistics top = mStore.GetMostFrequentMessages(1).Single();
            Assert.Equal(A, top.MachineId);
            Assert.Equal("disk {0} full", top.MessageId);
            Assert.Equal(3, top.RepeatCount);

            var byTime = new[] { new LogSortCriteria { Parameter = LogParameterNames.TimeStamp } };
            LogMessage found;
            // Patterns use * wildcards. SearchNext by timestamp from A:1 reaches the stopped
            // message, sequence 4. The asserted return is 3 here and in the SearchPrevious call.
            Assert.Equal(3, mStore.SearchNext(null, byTime, new LogMessageId(A, 1), "*stop*", out found));
            Assert.Equal(4UL, found.Id.SequenceNumber);
            // disk y* matches only sequence 3, whose data y fills the template, so the search runs
            // over text with its data filled in.
            Assert.Equal(3, mStore.SearchPrevious(null, byTime, new LogMessageId(B, 7), "disk y*", out found));
            Assert.Equal(3UL, found.Id.SequenceNumber);
            // After A:5 only B:7 (started) follows, so nothing matches; the return is 0 and found
            // is set to null.
            Assert.Equal(0, mStore.SearchNext(null, byTime, new LogMessageId(A, 5), "*stop*", out found));
            Assert.Null(found);
        }

        [Fact]
        public void AcknowledgeCountsUnacknowledgedAndKeepsMachinesInfo()
        {
            // The four messages built with high set are the ones counted when the second argument
            // is true; b2 is not flagged, so the count starts at 4.
            mStore.AddNewLogMessages(new[] { Msg(A, 1, 1, LogLevel.Error, "a1", true), Msg(A, 2, 2, LogLevel.Error, "a2", true),
                Msg(A, 3, 3, LogLevel.Error, "a3", true), Msg(B, 1, 4, LogLevel.Error, "b1", true), Msg(B, 2, 5, LogLevel.Info, "b2") });
            Assert.Equal(4, mStore.GetMessageCount(null, true));

            // Acknowledging A:2 returns A's last acknowledged id, sequence 2.
            Assert.Equal(2UL, mStore.AcknowledgeMessages(new[] { new LogMessageId(A, 2) }).Single().SequenceNumber);
            // Acknowledging the older A:1 with an upper-cased machine id still reports 2. The
            // machine id matches regardless of case, and the acknowledged mark does not move back.
            Assert.Equal(2UL, mStore.AcknowledgeMessages(new[] { new LogMessageId(A.ToUpperInvariant(), 1) }).Single().SequenceNumber);
            Assert.Equal(2UL, mStore.GetLastAcknowledgedIds().Single(id => id.MachineId == A).SequenceNumber);
            // A's acknowledgement covers its messages up to sequence 2, so a1 and a2 drop out and
            // only a3 and b1 remain unacknowledged.
            Assert.Equal(new[] { "a3", "b1" }, mStore.GetMessages(null, true, BySequence(false), 0, -1).Select(m => m.MessageText).OrderBy(t => t));

            // After this call and a reload, GetLastSequenceNumber(B) is still asserted as 2.
            mStore.ForceMachineInfo(B, "hostB", 9);
            mStore.Close();
            mStore.Load(mDir, "log", false);
            LoggerMachineInfo a = mStore.GetMachinesInfo(new[] { A }, false).Single();
            // A's info after the reload shows host hostA, first sequence 1, three messages and
            // last acknowledged 2, all kept across Close and Load.
            Assert.Equal(new object[] { "hostA", 1UL, 3UL, 2UL }, new object[] { a.MachineName, a.InitialSequenceNumber, a.LogMessageCount, a.LastAcknowledgedNumber });
            Assert.Equal(2, mStore.GetMachinesInfo(null, false).Length);
            Assert.Equal(2UL, mStore.GetLastSequenceNumber(B));
            // The unacknowledged count of 2 also survives the reload.
            Assert.Equal(2, mStore.GetMessageCount(null, true));
        }

        [Fact]
        public void BackupMovesMessagesAsideAndCarriesMachinesOn()
        {
            mStore.AddNewLogMessages(new[] { Msg(A, 41, 1, LogLevel.Info, "one"), Msg(A, 42, 2, LogLevel.Info, "two") });
            // Backup writes the messages to a separate log_*.dcsl file and leaves the live store
            // empty, while the machine's last sequence number 42 is kept.
            mStore.Backup();

            Assert.Equal(0, mStore.GetMessageCount(null, false));
            Assert.Equal(42UL, mStore.GetLastSequenceNumber(A));
            string backup = Directory.GetFiles(mDir, "log_*.dcsl").Single();
            using (var old = new LogDataStoreSqlCompact())
            {
                // The backup file opens as a store of its own and still holds both messages.
                old.LoadFromFile(backup, false);
                Assert.Equal(2, old.GetMessageCount(null, false));
            }
        }

        [Fact]
        public void TimeZoneHistoryAnswersByTime()
        {
            TimeZoneInfo zone = TimeZoneInfo.CreateCustomTimeZone("Test/Plus3", TimeSpan.FromHours(3), "Plus3", "Plus3");
            // A custom zone with a fixed three-hour offset, recorded as set at the base time.
            Assert.True(mStore.AddTimeZoneInfo(zone, T0));

            LoggerTimeZones[] history = mStore.GetTimeZoneHistory();
            // History lists the newest entry first: the added zone, then the local zone the store
            // holds from before it.
            Assert.Equal(new[] { "Test/Plus3", TimeZoneInfo.Local.Id }, history.Select(h => h.TimeZone.Id));
            Assert.Equal(T0, history[0].SetAt);
            Assert.Equal("Test/Plus3", mStore.GetLastTimeZoneInfo().Id);
            // A lookup after the base time resolves to the added zone; one before it resolves to
            // the local zone in effect until then.
            Assert.Equal("Test/Plus3", mStore.GetTimeZoneInfoAt(T0.AddDays(1)).Id);
            Assert.Equal(TimeZoneInfo.Local.Id, mStore.GetTimeZoneInfoAt(T0.AddDays(-1)).Id);
        }
    
        [Fact]
        public void BrokenStoreFailsVerifyAndIsRepaired()
        {
            // 400 messages of 300-character text make the file large enough to have a middle third
            // to damage; repairing the healthy store keeps all 400.
            mStore.AddNewLogMessages(Enumerable.Range(1, 400).Select(i => Msg(A, (ulong)i, i, LogLevel.Info, new string('x', 300))).ToArray());
            mStore.Repair(mDir, "log");
            Assert.Equal(400, mStore.GetMessageCount(null, false));
            mStore.Close();

            string file = Path.Combine(mDir, "log.dcsl");
            byte[] bytes = File.ReadAllBytes(file);
            // Overwrites the middle third of the file so part of the store can no longer be read.
            for (int i = bytes.Length / 3; i < bytes.Length * 2 / 3; i++)
                bytes[i] = 0xEE;
            File.WriteAllBytes(file, bytes);

            mStore.Repair(mDir, "log");
            // The asserts only require that some, but not all, of the 400 messages come back after
            // repair and that IsConsistent reports false.
            mStore.Load(mDir, "log", false, false);
            Assert.InRange(mStore.GetMessageCount(null, false), 1, 399);
            Assert.False(mStore.IsConsistent());
        }

        [Fact]
        public void LoggerCloseFlushesItsQueueIntoItsOwnStoreBesideTheProgram()
        {
            // The program runs with mDir as its directory; the test then loads the store named own
            // from mDir, so the program must have written it there.
            TestSupport.RunProgram(mDir, typeof(LogDataStoreSqlCompactTests).GetMethod(nameof(CloseProgram)));

            mStore.Load(mDir, "own", false);
            // Filtering on the source caption Close picks out the message CloseProgram logged; its
            // stored text is the template, not the formatted text.
            Assert.Equal(new[] { "queued {0}" }, mStore.GetMessages(new[] { Filter(LogParameterNames.SourceCaption, LogExpressionOperators.Equal, "Close") }, false, null, 0, -1).Select(m => m.MessageText));
        }

        /// <summary>A program that logs with its own SQL Compact store named "own" and closes.</summary>
        public static void CloseProgram()
        {
            // Assigning settings first means the LogInfo below is meant for a SQL Compact store
            // named own.
            Logger.GlobalSettings = new LoggingSettings("own", LogDataStoreType.DbSqlCompact);
            Logger.LogInfo(new LogSource("CloseTest", LogSourceType.Component, "Close"), "queued {0}", "before close");
            // The test's assertion depends on Close writing the queued message before the program
            // ends.
            Logger.Close();
        }
    }
}
