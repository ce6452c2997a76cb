/*
 * Tests the telemetry pieces: a file-backed event store that appends, filters by time and deletes,
 * and reads unreadable or missing files as empty; the wizard log helpers, run in a child
 * application domain through this assembly's Main and then exported; the comparison of old and new
 * event parameters, including network lists; and the attribute that hides properties. Each file
 * test uses its own temporary path and deletes it afterwards.
 */
namespace EvveVex.Tests.Telemetry
{
    using System;
    using System.IO;
    using System.Linq;
    using EvveVex.SmartDeployment.Telemetry.Common;
    using EvveVex.SmartDeployment.Telemetry.Common.Clients;
    using Xunit;

    public class TelemetryTests
    {
        /// <summary>
        /// Every event built here carries one parameter, Hosts = 3, so a read-back can check that
        /// parameters survive the round trip and not only the event type.
        /// </summary>
        private static TmyEventData NewEvent(string type, DateTime time) => new TmyEventData
        {
            Application = Constants.HDW_APPLICATION_NAME,
            Component = Constants.UI_COMPONENT_NAME,
            Event = new Event { EventType = type, Time = time },
            Params = new[] { new TmyEventParam { Name = "Hosts", Value = 3 } }
        };

        [Fact]
        public void FileStoreWritesReadsSinceAndDeletes()
        {
            // A fresh GUID name means the store starts with no file and must create it on the
            // first write.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            try
            {
                var store = new TmyFileDataStore(path);
                var t0 = DateTime.UtcNow.AddHours(-1);
                store.Write(NewEvent("Old", t0));
                Assert.True(store.TryWrite(NewEvent("New", t0.AddMinutes(30))));

                // A second store instance on the same path shows the events were persisted to the
                // file rather than kept in memory.
                var all = new TmyFileDataStore(path).Read().ToArray();
                Assert.Equal(new[] { "Old", "New" }, all.Select(e => e.Event.EventType));
                Assert.Equal("Hosts", all[0].Params.Single().Name);
                // The cut-off is t0 + 10 min: Old at t0 is excluded and New at t0 + 30 min is
                // returned.
                Assert.Equal("New", store.Read(t0.AddMinutes(10)).Single().Event.EventType);

                // Delete gets the copy read back by the other instance, not the object that was
                // written, and the Old event is still expected to leave the file.
                store.Delete(all[0]);
                Assert.Equal("New", store.Read().Single().Event.EventType);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MissingOrBrokenFileReadsEmpty()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "{ not json");
            Assert.Empty(new TmyFileDataStore(path).Read());
            // A file it cannot read is left as it is, not replaced by the new event alone.
            Assert.False(new TmyFileDataStore(path).TryWrite(NewEvent("New", DateTime.UtcNow)));
            Assert.Equal("{ not json", File.ReadAllText(path));
            File.Delete(path);
            // Once the file is gone, reading the missing path is also expected to give an empty
            // sequence rather than an exception.
            Assert.Empty(new TmyFileDataStore(path).Read());
        }

        /// <summary>
        /// Runs the wizard log's calls as the program does, in a domain whose entry executable is this
        /// test assembly, so the log lies beside it.
        /// </summary>
        public static int Main(string[] args)
        {
            // Two entries, the first with a Mode parameter, then an export to the path the test
            // passes as the only argument.
            Tools.WriteTelemetryLog("Start", new TmyEventParam { Name = "Mode", Value = "UI" });
            Tools.WriteTelemetryLog("Finish");
            Tools.ExportTelemetryLog(new FileInfo(args[0]));
            return 0;
        }

        [Fact]
        public void WizardLogBesideTheProgramIsExported()
        {
            var exe = typeof(TelemetryTests).Assembly.Location;
            // The log is expected under DEFAULT_FILE_NAME beside the test assembly; deleting it
            // first stops a leftover log from adding events.
            var log = Path.Combine(Path.GetDirectoryName(exe), Tools.DEFAULT_FILE_NAME);
            var export = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.Delete(log);
            try
            {
                // Seeding the export file lets the test show that export adds to existing content:
                // Earlier stays first, then Start and Finish.
                new TmyFileDataStore(export).Write(NewEvent("Earlier", DateTime.UtcNow));
                // The child domain reuses the current setup, so it resolves the same assemblies
                // and runs this assembly's Main with the export path.
                var domain = AppDomain.CreateDomain("wizard", null, AppDomain.CurrentDomain.SetupInformation);
                Assert.Equal(0, domain.ExecuteAssembly(exe, new[] { export }));
                AppDomain.Unload(domain);

                Assert.False(File.Exists(log));
                var exported = new TmyFileDataStore(export).Read().ToArray();
                Assert.Equal(new[] { "Earlier", "Start", "Finish" }, exported.Select(e => e.Event.EventType));
                Assert.Equal(Constants.HDW_APPLICATION_NAME, exported[2].Application);
            }
            finally
            {
                File.Delete(log);
                File.Delete(export);
            }
        }

        [Fact]
        public void ComparesChangedSettingsAndNetworks()
        {
            Tools.NetParamsForTmyHolder Net(string name, int vlan) =>
                new Tools.NetParamsForTmyHolder { Name = name, VlanId = vlan, NetworkType = "Data", DnsServers = new[] { "a" } };
            // Hosts changes from 2 to 3, Mode stays A, and Extra exists only in the new set; among
            // networks, Kept is equal, Moved's VLAN goes from 2 to 5, Gone is dropped and Added is
            // new.
            var oldParams = new[]
            {
                new TmyEventParam { Name = "Hosts", Value = 2 },
                new TmyEventParam { Name = "Mode", Value = "A" },
                new TmyEventParam { Name = Tools.NETWORKS, Value = new[] { Net("Kept", 1), Net("Moved", 2), Net("Gone", 3) } },
            };
            var newParams = new[]
            {
                new TmyEventParam { Name = "Hosts", Value = 3 },
                new TmyEventParam { Name = "Mode", Value = "A" },
                new TmyEventParam { Name = Tools.NETWORKS, Value = new[] { Net("Kept", 1), Net("Moved", 5), Net("Added", 4) } },
                new TmyEventParam { Name = "Extra", Value = 1 },
            };

            var result = Tools.TmyCompareChangedParams(oldParams, newParams);

            // Result values are read by property name through reflection; IsChanged holds the text
            // True or False rather than a bool.
            object Prop(object value, string name) => value.GetType().GetProperty(name).GetValue(value);
            string IsChanged(string name) => (string)Prop(result.Single(p => p.Name == name).Value, "IsChanged");
            Assert.Equal(bool.TrueString, IsChanged("Hosts"));
            Assert.Equal(bool.FalseString, IsChanged("Mode"));
            Assert.Equal(bool.TrueString, IsChanged("Extra"));
            var nets = (TmyEventParam[])result.Single(p => p.Name == Tools.NETWORKS).Value;
            // The unchanged Kept network is left out; the changed and removed ones come in old
            // order, then the added one.
            Assert.Equal(new[] { "Moved", "Gone", "Added" }, nets.Select(n => n.Name));
            // Only VlanId appears in Moved's change map, since name, type and DNS servers are
            // equal on both sides.
            Assert.Equal(new[] { "VlanId" }, ((System.Collections.Generic.Dictionary<string, bool>)Prop(nets[0].Value, "ParametersChangeStatus")).Keys);
            Assert.Equal("Deleted", Prop(nets[1].Value, "AppliedStatus"));
        }

        private class Section
        {
            public string Shown { get; set; } = "x";

            [TelemetryIgnore]
            public string Password { get; set; } = "secret";
        }

        [Fact]
        public void InstancePropertiesSkipIgnored()
        {
            var ps = TelemetryIgnoreAttribute.GetInstanceProperties(new Section());
            // The returned list may hold null entries, so only non-null ones are checked; Shown
            // with its value x is the single one.
            Assert.Equal("x", ps.Single(p => p != null).Value);
            Assert.DoesNotContain(ps, p => p != null && p.Name == "Password");
        }
    }
}
