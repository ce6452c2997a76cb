/*
 * Checks that the discovery tool's static DiscoveryLogger writes each level and logged exceptions
 * to a log file in the program's directory, and that nothing logged after Close reaches the file.
 * DiscoveryProgram does the logging and is run through TestSupport.RunProgram with a fresh
 * temporary directory. The test then reads that directory's log back.
 */
namespace EvveVex.Tests.Discovery
{
    using System;
    using System.IO;
    using EvveVex.Tests.RuntimeSupport;
    using vSphereVirtualSANDiscovery;
    using Xunit;

    public class DiscoveryLoggerTests
    {
        [Fact]
        public void DiscoveryLoggerWritesHVSANDiscoveryLogBesideTheTool()
        {
            string dir = TestSupport.NewTempDir();
            // GetMethod(string) only finds public members, so DiscoveryProgram has to stay public
            // and static or this lookup returns null.
            TestSupport.RunProgram(dir, typeof(DiscoveryLoggerTests).GetMethod(nameof(DiscoveryProgram)));

            string[] lines = File.ReadAllLines(Path.Combine(dir, DiscoveryLogger.FileName));
            // EndsWith leaves whatever precedes the level label on each line unchecked. The "{0}"
            // placeholder must come out filled in as 3.
            Assert.Contains(lines, l => l.EndsWith("INFO: found 3 hosts"));
            Assert.Contains(lines, l => l.EndsWith("WARNING: slow host1"));
            // An exception passed alone is written as its full type name, a colon and its message.
            Assert.Contains(lines, l => l.EndsWith("ERROR: System.InvalidOperationException: boom"));
            Assert.Contains(lines, l => l.EndsWith("ERROR: failed scan"));
            // The message logged after Close in DiscoveryProgram must not reach the file.
            Assert.DoesNotContain(lines, l => l.Contains("after close"));
            Directory.Delete(dir, true);
        }

        /// <summary>The discovery tool's logging, from start to close.</summary>
        public static void DiscoveryProgram()
        {
            DiscoveryLogger.LogInfo("found {0} hosts", 3);
            DiscoveryLogger.LogWarning("slow {0}", "host1");
            DiscoveryLogger.LogError(new InvalidOperationException("boom"));
            DiscoveryLogger.LogError("failed {0}", "scan");
            DiscoveryLogger.Close();
            DiscoveryLogger.LogInfo("after close");
        }
    }
}
