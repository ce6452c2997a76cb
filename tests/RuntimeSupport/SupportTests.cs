/*
 * Tests the executive's support helpers. ConfigurationReader reads appSettings,
 * applicationSettings and userSettings from a generated configuration. NetworkAddressingAuthority
 * builds 16-byte disk ids and steps past ids that are taken. PoolAffinityManager packs tiers into
 * 4-bit nibbles. A second class checks that ColorConsole writes plain text and restores the
 * console colour. That class shares the "Logger" collection because it redirects Console.Out.
 */
namespace EvveVex.Tests.RuntimeSupport
{
    using System;
    using System.IO;
    using System.Linq;
    using EvveVex.Executive;
    using EvveVex.Executive.RuntimeSupport;
    using Xunit;

    public class SupportTests
    {
        /// <summary>
        /// The full name of the System assembly, used as the type for the settings sections
        /// declared below.
        /// </summary>
        private const string SYSTEM = "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
        /// <summary>
        /// Serves both as the section name and as the fully qualified name that the short name
        /// "Support" is found through.
        /// </summary>
        private const string SUPPORT = "EvveVex.Executive.Host.Properties.Support";

        [Fact]
        public void ConfigurationReaderReadsAppApplicationAndUserSettings()
        {
            string dir = TestSupport.NewTempDir();
            var program = TestSupport.ProgramWithConfig(dir,
                "<configuration><configSections>" +
                $"<sectionGroup name='applicationSettings' type='System.Configuration.ApplicationSettingsGroup, {SYSTEM}'><section name='{SUPPORT}' type='System.Configuration.ClientSettingsSection, {SYSTEM}'/></sectionGroup>" +
                $"<sectionGroup name='userSettings' type='System.Configuration.UserSettingsGroup, {SYSTEM}'><section name='{SUPPORT}' type='System.Configuration.ClientSettingsSection, {SYSTEM}'/></sectionGroup>" +
                "</configSections>" +
                "<appSettings><add key='Mode' value='fast'/></appSettings>" +
                $"<applicationSettings><{SUPPORT}><setting name='BaseRegistryKey' serializeAs='String'><value>SOFTWARE\\Test</value></setting></{SUPPORT}></applicationSettings>" +
                $"<userSettings><{SUPPORT}><setting name='Theme' serializeAs='String'><value>dark</value></setting></{SUPPORT}></userSettings>" +
                "</configuration>", SUPPORT);

            var reader = new ConfigurationReader(program);
            Assert.Equal("fast", reader.GetAppSetting("Mode"));
            Assert.Equal(@"SOFTWARE\Test", reader.GetApplicationSetting(SUPPORT, "BaseRegistryKey"));
            // A short section name is found through the program's type of that name.
            Assert.Equal(@"SOFTWARE\Test", reader.GetApplicationSetting("Support", "BaseRegistryKey"));
            // User settings also resolve by the short section name.
            Assert.Equal("dark", reader.GetUserSetting("Support", "Theme"));
            // A missing key, an unknown section and a missing setting all throw ArgumentException.
            Assert.Throws<ArgumentException>(() => reader.GetAppSetting("Missing"));
            Assert.Throws<ArgumentException>(() => reader.GetApplicationSetting("Other", "BaseRegistryKey"));
            Assert.Throws<ArgumentException>(() => reader.GetApplicationSetting(SUPPORT, "Missing"));
        }

        [Fact]
        public void NetworkAddressingAuthorityMakesUniqueDiskIds()
        {
            byte[] first = NetworkAddressingAuthority.CreateId("disk-1", null);
            // Ids are 16 bytes, the first four fixed. From byte 8 onward they depend only on the
            // name: the same name repeats, and a different name differs.
            Assert.Equal(16, first.Length);
            Assert.Equal(new byte[] { 0x60, 0x03, 0x0D, 0x90 }, first.Take(4));
            Assert.Equal(first.Skip(8), NetworkAddressingAuthority.CreateId("disk-1", null).Skip(8));
            Assert.NotEqual(first.Skip(8), NetworkAddressingAuthority.CreateId("disk-2", null).Skip(8));

            // Taken ids are skipped by changing the hash part.
            int asked = 0;
            // The callback returns false on calls 1 and 2 and true on call 3. The id is therefore
            // stepped twice, so byte 8 ends 2 above its first value while bytes 9 and up stay the
            // same.
            byte[] unique = NetworkAddressingAuthority.CreateId("disk-1", id => ++asked > 2);
            Assert.Equal(3, asked);
            Assert.Equal((byte)(first[8] + 2), unique[8]);
            Assert.Equal(first.Skip(9), unique.Skip(9));
        }

        [Fact]
        public void PoolAffinityManagerEncodesTierNibbles()
        {
            // Tiers 1, 2 and 3 go into successive nibbles with the first in the lowest, giving
            // 0x321.
            Assert.Equal(0x321UL, PoolAffinityManager.AffinityFromArray(new[] { 1, 2, 3 }));
            Assert.Equal(new[] { 1, 2, 3 }, PoolAffinityManager.AffinityToArray(0x321UL));
            // With 10 tiers, Fastest selects 1 to 3, Slow selects 6 to 10, and Default selects all
            // ten.
            Assert.Equal(new[] { 1, 2, 3 }, PoolAffinityManager.AffinityToArray(PoolAffinityManager.AffiniyFromProfile(PerformanceClass.Fastest, 10)));
            Assert.Equal(new[] { 6, 7, 8, 9, 10 }, PoolAffinityManager.AffinityToArray(PoolAffinityManager.AffiniyFromProfile(PerformanceClass.Slow, 10)));
            Assert.Equal(Enumerable.Range(1, 10), PoolAffinityManager.AffinityToArray(PoolAffinityManager.AffiniyFromProfile(PerformanceClass.Default, 10)));
            // With 0 tiers, the result is every bit set.
            Assert.Equal(ulong.MaxValue, PoolAffinityManager.AffiniyFromProfile(PerformanceClass.Fast, 0));
            // A repeated tier throws ArgumentException, and 16 does not fit in a nibble, which
            // holds at most 15.
            Assert.Throws<ArgumentException>(() => PoolAffinityManager.AffinityFromArray(new[] { 2, 2 }));
            Assert.Throws<ArgumentOutOfRangeException>(() => PoolAffinityManager.AffinityFromArray(new[] { 16 }));
        }
    }

    [Collection("Logger")]
    public class ColorConsoleTests
    {
        [Fact]
        public void ColorConsoleWritesInColourAndRestoresTheColour()
        {
            var output = new StringWriter();
            TextWriter old = Console.Out;
            ConsoleColor before = Console.ForegroundColor;
            Console.SetOut(output);
            try
            {
                ColorConsole.WriteLine(ConsoleColor.Red, "n={0}", 5);
                ColorConsole.Write(ConsoleColor.Green, (object)7);
                ColorConsole.WriteLine(" plain");
            }
            finally
            {
                Console.SetOut(old);
            }
            // Only plain text reaches the writer: the formatted "n=5", the boxed 7 and the
            // uncoloured " plain". The foreground colour must be back to what it was before.
            Assert.Equal("n=5" + Environment.NewLine + "7 plain" + Environment.NewLine, output.ToString());
            Assert.Equal(before, Console.ForegroundColor);
        }
    }
}
