/*
 * Tests VimSupportLib and HostResourceManager against FakeVCenter. The cases cover waiting on
 * tasks that succeed, fail with a typed fault or fail with plain text. They cover host CPU and
 * memory figures drawn from host, cluster and resource pool properties. They also cover datastore
 * uploads that carry the session cookie and keep an existing file unless asked to overwrite.
 */
namespace EvveVex.Tests.Vim
{
    using System;
    using System.IO;
    using System.Linq;
    using vSphereVirtualSANWizard;
    using Vim25Api;
    using Xunit;
    using static FakeVCenter;

    public class VimSupportLibTests
    {
        /// <summary>
        /// A task reference whose Value is the id registered with vc.Add.
        /// </summary>
        private static ManagedObjectReference Task(string id) => new ManagedObjectReference { type = "Task", Value = id };

        [Fact]
        public void WaitForTaskPollsUntilSuccessAndThrowsAFailedTasksFaultWithItsText()
        {
            using (var vc = new FakeVCenter())
            {
                int polls = 0;
                vc.Add("Task", "task-1");
                // The info reply is rebuilt on each read: it says running for the first two reads
                // and success from the third, so polls = 3 shows the wait stops at the first
                // success.
                vc.Objects["task-1"].props["info"] = () => Val("TaskInfo", $"<key>task-1</key><state>{(++polls < 3 ? "running" : "success")}</state>");
                // An error with a typed NoDiskSpace fault, which is expected to be thrown with the
                // fault in Data["fault"].
                vc.Add("Task", "task-2", null, ("info", Val("TaskInfo", "<key>task-2</key><state>error</state><error><fault xsi:type=\"NoDiskSpace\"><datastore>ds1</datastore></fault>" +
                                                                      "<localizedMessage>Insufficient disk space on datastore 'ds1'.</localizedMessage></error>")));
                // An error with no fault, whose message is expected to be returned instead of
                // thrown.
                vc.Add("Task", "task-3", null, ("info", Val("TaskInfo", "<key>task-3</key><state>error</state><error><localizedMessage>Operation timed out.</localizedMessage></error>")));
                var lib = vc.SupportLib(vc.Connection());

                Assert.Equal("success", lib.WaitForTask(Task("task-1")));
                Assert.Equal(3, polls);

                var e = Assert.Throws<Exception>(() => lib.WaitForTask(Task("task-2")));
                Assert.Equal("Insufficient disk space on datastore 'ds1'.", e.Message);
                Assert.Equal("ds1", Assert.IsType<NoDiskSpace>(e.Data["fault"]).datastore);

                Assert.Equal("Operation timed out.", lib.WaitForTask(Task("task-3")));
            }
        }

        [Fact]
        public void HostResourcesComeFromTheHostsCpuAndItsResourcePool()
        {
            using (var vc = new FakeVCenter())
            {
                // host-10's parent is cluster domain-s7, whose resourcePool resgroup-8 supplies
                // the memory figures.
                vc.Add("HostSystem", "host-10", null, ("parent", Val("ManagedObjectReference", "domain-s7")), ("config.hyperThread.active", Val("xsd:boolean", "true")),
                    ("hardware.cpuInfo", Val("HostCpuInfo", "<numCpuPackages>2</numCpuPackages><numCpuCores>8</numCpuCores><numCpuThreads>16</numCpuThreads><hz>2400000000</hz>")));
                vc.Add("ClusterComputeResource", "domain-s7", null, ("resourcePool", Val("ManagedObjectReference", "resgroup-8")));
                vc.Add("ResourcePool", "resgroup-8", null, ("runtime", Val("ResourcePoolRuntimeInfo", "<memory><reservationUsed>0</reservationUsed><unreservedForVm>8589934592</unreservedForVm></memory>")));
                var connection = vc.Connection();
                var host = new HostResourceManager(connection.VimService, vc.SupportLib(connection), new ManagedObjectReference { type = "HostSystem", Value = "host-10" }, null);

                var resources = host.GetAvailableResources();

                // 16 matches the thread count with hyperthreading active; 8589934592 bytes is 8192
                // MiB.
                Assert.Equal(16, resources.CpuCount);
                Assert.Equal(8192, resources.RamSize);
                // 2400000000 Hz is 2400 MHz, so 9600 = 4 × 2400, and 19200 = 8 × 2400, the figure
                // for the 8 cores rather than the 16 threads asked for.
                Assert.Equal(9600, host.GetCpuReservation(4));
                Assert.Equal(19200, host.GetCpuReservation(16));
            }
        }

        [Fact]
        public void UploadPutsTheFileWithTheSessionCookieAndKeepsAnExistingOneUnlessOverwriting()
        {
            using (var vc = new FakeVCenter())
            {
                var lib = vc.SupportLib(vc.Connection());
                var local = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(local, "iso image");
                    // Only this first upload passes true as the last argument; the later calls
                    // leave it out.
                    lib.UploadFileToDatastore("esx1", "DC 1", "ds1", "InstallerISO/unattend-esx1.iso", local, true);

                    var put = Assert.Single(vc.Requests, r => r.method == "PUT");
                    // The URL holds the datastore path under /folder/, with the datacenter (its
                    // space escaped as %20) and the datastore as query; the host name does not
                    // appear.
                    Assert.Equal("/folder/InstallerISO/unattend-esx1.iso?dcPath=DC%201&dsName=ds1", put.url);
                    // The cookie is the default one that Connection sets.
                    Assert.Equal("vmware_soap_session=\"52c1e0f5\"", put.cookie);
                    Assert.Equal("iso image", vc.Files[put.url]);

                    File.WriteAllText(local, "another image");
                    // Same path without the last argument: no second PUT is expected, and the
                    // stored content stays the first one.
                    lib.UploadFileToDatastore("esx1", "DC 1", "ds1", "InstallerISO/unattend-esx1.iso", local);
                    Assert.Single(vc.Requests, r => r.method == "PUT");
                    Assert.Equal("iso image", vc.Files[put.url]);

                    // A path not yet on the datastore is uploaded even without it.
                    lib.UploadFileToDatastore("esx1", "DC 1", "ds1", "InstallerISO/os.iso", local);
                    Assert.Equal("another image", vc.Files["/folder/InstallerISO/os.iso?dcPath=DC%201&dsName=ds1"]);
                }
                finally
                {
                    File.Delete(local);
                }
            }
        }
    }
}
