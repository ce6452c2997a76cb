/*
 * Tests the static Logger end to end. Level labels and format arguments reach file and console
 * listeners, and chained exceptions are logged innermost first. Prefilters from program
 * configuration are combined with suppress filters. A linked log agent receives stored messages
 * and the store's status. Without a store, Close writes queued messages to an emergency log. Long
 * string arrays and stack traces are split into chunks. Each test removes its listener or agent
 * afterwards because the logger's state is static.
 */
namespace EvveVex.Tests.RuntimeSupport
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using EvveVex.Executive;
    using EvveVex.Executive.RuntimeSupport;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The "Logger" collection keeps these tests from running in parallel with ColorConsoleTests.
    /// Both classes redirect Console.Out and use static logger state.
    /// </summary>
    [Collection("Logger")]
    public class LoggerTests
    {
        [Fact]
        public void MessagesOfEachLevelReachConsoleAndFileListeners()
        {
            string dir = TestSupport.NewTempDir();
            string path = Path.Combine(dir, "levels.log");
            var file = new LogSyncListenerFile(path);
            var console = new StringWriter();
            TextWriter oldOut = Console.Out;
            // Console.Out is redirected before console output is switched off and on again. The
            // asserts at the end then expect warning and diagnostic text in this StringWriter.
            Console.SetOut(console);
            Logger.ConsoleOutputEnabled = false;
            Logger.ConsoleOutputEnabled = true;
            Logger.AddSyncListener(file);
            try
            {
                var src = new LogSource("LevelsTest", LogSourceType.Component, "Levels");
                Logger.LogTrace(src, "trace {0}", 1);
                Logger.LogInfo(src, "info {0}", "two");
                Logger.LogWarning(src, "warning {0}", 3);
                Logger.LogError(src, "error {0}", 4);
                Logger.LogDiagnostic(src, "diagnostic {0}", 5);
                // A message with no arguments is written literally, so the braces must survive
                // rather than be read as a format placeholder.
                Logger.LogInfo(src, "{braces} stay");
                Logger.LogError(src, "Failed", new InvalidOperationException("boom", new ArgumentException("inner")));
            }
            finally
            {
                // The listener is removed before it is disposed, and the file is read only after
                // Dispose.
                Logger.RemoveSyncListener(file);
                file.Dispose();
                Console.SetOut(oldOut);
            }

            string[] lines = File.ReadAllLines(path);
            // Each level appears with its uppercase label before the formatted text.
            foreach (string expected in new[] { "TRACE: trace 1", "INFO: info two", "WARNING: warning 3", "ERROR: error 4", "DIAGNOSTIC: diagnostic 5", "INFO: {braces} stay" })
            {
                Assert.Contains(lines, l => l.EndsWith(expected));
            }

            // The innermost exception is logged first, each with the prefix.
            int inner = Array.FindIndex(lines, l => l.EndsWith("ERROR: Failed - System.ArgumentException: inner"));
            int outer = Array.FindIndex(lines, l => l.EndsWith("ERROR: Failed - System.InvalidOperationException: boom"));
            // The range from 0 to outer - 1 proves the inner exception's line was found and comes
            // before the outer one.
            Assert.InRange(inner, 0, outer - 1);
            // Console output is checked only for the warning and diagnostic messages.
            Assert.Contains("warning 3", console.ToString());
            Assert.Contains("diagnostic 5", console.ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PrefiltersFromTheProgramConfigKeepMessagesOut()
        {
            string dir = TestSupport.NewTempDir();
            // The configuration allows only the Info, Warning and Error levels and the Wanted and
            // Suppressed captions.
            var program = TestSupport.ProgramWithConfig(dir,
                "<configuration><appSettings>" +
                "<add key='IncludeLogLevels' value='Info, Warning, Error'/>" +
                "<add key='IncludeSourceCaptions' value='Wanted, Suppressed'/>" +
                "</appSettings></configuration>");
            var listener = new CapturingListener();
            Logger.AddSyncListener(listener);
            try
            {
                // Before any prefilter is loaded (W9).
                Logger.AddSuppressPrefilters(false, new LogPrefilters { SourceCaptions = new[] { "Suppressed" } });
                // Once loaded, the allow list and the earlier suppress list apply together.
                Logger.LoadPrefilters(false, program);

                // Allowed: Info level and the Wanted caption.
                Logger.LogInfo(new LogSource("p", LogSourceType.Component, "Wanted"), "wanted info");
                // Dropped: Trace is not among the allowed levels.
                Logger.LogTrace(new LogSource("p", LogSourceType.Component, "Wanted"), "wanted trace");
                // Dropped: the Other caption is not allowed.
                Logger.LogInfo(new LogSource("p", LogSourceType.Component, "Other"), "other info");
                // Dropped: Suppressed is in the allowed captions, but the suppress list wins.
                Logger.LogInfo(new LogSource("p", LogSourceType.Component, "Suppressed"), "suppressed info");
                // The true flag makes this Trace message from Other pass both filters. It is the
                // second text expected at the end.
                Logger.LogTrace(new LogSource("p", LogSourceType.Component, "Other"), LogVisibility.None, true, "high priority");

                LogMachinePrefilters prefilters = Logger.GetPrefilters();
                Assert.Equal(new[] { LogLevel.Info, LogLevel.Warning, LogLevel.Error }, prefilters.AllowedPrefilters.LogLevels);
                Assert.Equal(new[] { "Suppressed" }, prefilters.SuppressedPrefilters.SourceCaptions);
            }
            finally
            {
                Logger.RemoveSyncListener(listener);
                // Clears the prefilters so later tests in the collection log unfiltered.
                Logger.ResetPrefilter(false, null);
            }

            // Exactly these two messages pass, in this order.
            Assert.Equal(new[] { "wanted info", "high priority" }, listener.Texts);
        }

        [Fact]
        public void LinkedLogAgentReceivesTheStoredStreamAndItsStatus()
        {
            var agent = new TestAgent();
            Logger.LinkLogAgent(agent);
            try
            {
                var src = new LogSource("AgentTest", LogSourceType.Component, "Agent");
                Logger.LogInfo(src, "stored {0}", 1);
                Logger.LogWarning(src, "stored {0}", 2);
                // Delivery to the agent is asynchronous, so the test waits for it.
                Assert.True(TestSupport.WaitFor(() => agent.Texts.Contains("stored 2")));

                // MessageText keeps the unformatted template, and MessageData holds the arguments
                // as the strings "1" and "2".
                LogMessage[] sent = agent.Messages.Where(m => m.MessageText == "stored {0}").ToArray();
                Assert.Equal(new[] { "1", "2" }, sent.Select(m => m.MessageData[0]));
                // Every message carries the agent's MachineId, and sequence numbers rise in
                // logging order.
                Assert.All(sent, m => Assert.Equal(agent.MachineId, m.Id.MachineId));
                Assert.True(sent[1].Id.SequenceNumber > sent[0].Id.SequenceNumber);
                // The store received as many of these messages as the agent was sent.
                Assert.Equal(sent.Length, agent.StoredCount(m => m.MessageText == "stored {0}"));

                // A paused store holds the messages back and the agent hears of it.
                agent.Store.Pause();
                Logger.LogInfo(src, "after pause");
                Assert.True(TestSupport.WaitFor(() => agent.Statuses.Contains(LogStatus.LogDatabasePaused)));
                Assert.DoesNotContain("after pause", agent.Texts);
                agent.Store.Resume();
                Assert.True(TestSupport.WaitFor(() => agent.Texts.Contains("after pause")));
                Assert.Equal(LogStatus.Ok, agent.Statuses.Last());
            }
            finally
            {
                Logger.UnlinkLogAgent();
                // Resets the logger's static state for later tests.
                Logger.DiagnosticMethod(Logger.DiagnosticOperation.ResetLogging);
            }
        }

        [Fact]
        public void WithoutAStoreCloseFlushesTheQueueIntoTheEmergencyLogBesideTheProgram()
        {
            string dir = TestSupport.NewTempDir();
            // As with DiscoveryProgram, GetMethod(string) needs EmergencyProgram to be public.
            TestSupport.RunProgram(dir, typeof(LoggerTests).GetMethod(nameof(EmergencyProgram)));

            string log = File.ReadAllText(Path.Combine(dir, "RalnezoLog.txt"));
            // The emergency log records that no database opened, then the warning queued before
            // Close, but nothing logged after it.
            Assert.Contains("No database could be opened", log);
            Assert.Contains("WARNING: queued before close", log);
            Assert.DoesNotContain("after close", log);
            Directory.Delete(dir, true);
        }

        /// <summary>A program that logs and closes while no store can be opened.</summary>
        public static void EmergencyProgram()
        {
            // The store type is cast from a bare number. Per the asserts, this leaves the logger
            // with no store it can open.
            Logger.DiagnosticMethod(Logger.DiagnosticOperation.SetDefaultStorageType, (LogDataStoreType)99);
            Logger.LogWarning(new LogSource("EmergencyTest", LogSourceType.Component, "Emergency"), "queued {0}", "before close");
            Logger.Close();
            Logger.LogWarning(new LogSource("EmergencyTest", LogSourceType.Component, "Emergency"), "after close");
        }

        [Fact]
        public void LongStackTracesAreLoggedInChunks()
        {
            var listener = new CapturingListener();
            Logger.AddSyncListener(listener);
            try
            {
                // Each line is "frame i" plus 90 dots, 97 or 98 characters, about 5,870 characters
                // over 60 lines. With a 2048-character limit that needs at least 3 chunks, plus
                // one for the stack trace, hence the 4 checked below.
                string[] lines = Enumerable.Range(0, 60).Select(i => "frame " + i + new string('.', 90)).ToArray();
                StackTraceUtilities.LogStringArray(new LogSource("StackTest", LogSourceType.Utility, "Stack"), lines, "first:", "continued:");
                // The number 7 becomes the thread name "Thread_7" in the stack trace message's
                // heading.
                StackTraceUtilities.LogStackTrace(new LogSource("StackTest", LogSourceType.Utility, "Stack"), 7, "at A" + Environment.NewLine + "at B");
            }
            finally
            {
                Logger.RemoveSyncListener(listener);
            }

            string[] chunks = listener.Texts;
            Assert.True(chunks.Length >= 4);
            Assert.All(chunks, c => Assert.True(c.Length <= 2048));
            Assert.StartsWith("first:", chunks[0]);
            // The first chunk and the last one (the stack trace) are excluded. Only the chunks in
            // between must start with "continued:".
            Assert.All(chunks.Skip(1).Take(chunks.Length - 2), c => Assert.StartsWith("continued:", c));
            string all = string.Join(Environment.NewLine, chunks.Take(chunks.Length - 1));
            // The trailing dot in "frame i." keeps "frame 1" from matching inside "frame 10", so
            // every one of the 60 lines must be present in the chunks.
            Assert.Equal(60, Enumerable.Range(0, 60).Count(i => all.Contains("frame " + i + ".")));
            Assert.Equal("The stack trace of the calling thread [Thread_7] is:" + Environment.NewLine + "at A" + Environment.NewLine + "at B", chunks.Last());
            Assert.All(listener.Levels, l => Assert.Equal(LogLevel.Warning, l));
        }

        /// <summary>
        /// A log agent stub that records the messages and statuses the logger sends it. It also
        /// records the messages that reach its stub store through the AddLogMessageCallback. Every
        /// list is locked because the logger fills them while the test thread reads them through
        /// WaitFor.
        /// </summary>
        private sealed class TestAgent : ILogAgent
        {
            private readonly List<LogMessage> mMessages = new List<LogMessage>();
            private readonly List<LogMessage> mStored = new List<LogMessage>();
            private readonly List<LogStatus> mStatuses = new List<LogStatus>();

            public TestAgent()
            {
                Store = new LogDataStoreStub();
                // Each stored message is recorded and reported as Success.
                Store.AddLogMessageCallback = m => { lock (mStored) mStored.Add(m); return LogDataStoreBase.LogErrors.Success; };
                Store.Load(DataStoreConfiguration.BaseFolder, DataStoreConfiguration.StorageName, true);
            }

            public LogDataStoreStub Store { get; }
            public string MachineId { get; } = Guid.NewGuid().ToString("D");
            /// <summary>
            /// Each read builds a new configuration naming a Stub store called "agent" in the
            /// temporary directory.
            /// </summary>
            public LogDataStoreConfiguration DataStoreConfiguration => new LogDataStoreConfiguration(Path.GetTempPath(), "agent", LogDataStoreType.Stub);
            public ILogDataStore DataStore => Store;
            public RegistryKey GetRegistryKey() => null;

            public bool SendLogMessages(LogMessage[] messages)
            {
                lock (mMessages) mMessages.AddRange(messages);
                // Returning true reports the batch as accepted.
                return true;
            }

            public void SendLogStatus(LogStatus[] statusHistory)
            {
                lock (mStatuses) mStatuses.AddRange(statusHistory);
            }

            public LogMessage[] Messages { get { lock (mMessages) return mMessages.ToArray(); } }
            /// <summary>
            /// Formats each message from its template and MessageData, which makes the texts
            /// comparable with the logged strings.
            /// </summary>
            public string[] Texts => Messages.Select(LogMessageSupport.GetFormattedMessage).ToArray();
            public LogStatus[] Statuses { get { lock (mStatuses) return mStatuses.ToArray(); } }
            public int StoredCount(Func<LogMessage, bool> match) { lock (mStored) return mStored.Count(match); }
        }
    }
}
