using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    public class ActionTests
    {
        private static readonly NetworkCredential Account = new NetworkCredential(@"GROUP\admin", "secret");

        /// <summary>
        /// WMI does not run under Mono: the action comes back Failed with the reason and the exception,
        /// and with no return code the caller could take for success; with ThrowIfReturnNotNull the
        /// failure is thrown instead.
        /// </summary>
        [Fact]
        public void ProcessInstallAction_WmiUnreachable_ReportsFailedResult_OrThrowsWithThrowIfReturnNotNull()
        {
            var action = new ProcessInstallAction { ComputerName = "localhost", Credential = Account, CommandLine = "\"C:\\Program Files\\x\\setup.exe\" /s", TimeOut = 1000 };

            var result = action.Execute();
            Assert.Equal(ResultState.Failed, result.State);
            Assert.NotNull(result.Exception);
            Assert.Equal(result.Exception.Message, result.FailReason);
            Assert.Equal(-1, result.ReturnCode);

            action.ThrowIfReturnNotNull = true;
            Assert.ThrowsAny<Exception>(() => action.Execute());
        }

        /// <summary>
        /// The NTP check passes on a synchronized server's answer to its own request, and fails with the
        /// reason on an unsynchronized (stratum 0) one.
        /// </summary>
        [Fact]
        public async Task NtpServerPrerequisite_AsksTheServer_PassesOnlyWhenSynchronized()
        {
            Assert.Equal(ResultState.Passed, (await QueryResponder(stratum: 2)).State);

            var failed = await QueryResponder(stratum: 0);
            Assert.Equal(ResultState.Failed, failed.State);
            Assert.Contains("not synchronized", failed.FailReason);
            Assert.IsType<InvalidDataException>(failed.Exception);
        }

        /// <summary>
        /// A one-answer SNTP server on loopback: server mode, the given stratum, the request's
        /// transmit time sent back as the originate time.
        /// </summary>
        private static async Task<NtpServerPrerequisiteResult> QueryResponder(byte stratum)
        {
            using (var responder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var answered = Task.Run(async () =>
                {
                    var request = await responder.ReceiveAsync();
                    var reply = new byte[48];
                    reply[0] = 0x24;
                    reply[1] = stratum;
                    Array.Copy(request.Buffer, 40, reply, 24, 8);
                    Array.Copy(request.Buffer, 40, reply, 40, 8);
                    await responder.SendAsync(reply, reply.Length, request.RemoteEndPoint);
                });
                var result = await Task.Run(() => new NtpServerPrerequisite { NtpServer = responder.Client.LocalEndPoint.ToString() }.Execute());
                await answered;
                return result;
            }
        }

        /// <summary>
        /// The version comes from the installer's version resource; a file without one fails.
        /// </summary>
        [Fact]
        public void ProductVersionInstallAction_ReadsTheInstallersProductVersion()
        {
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                var installer = TemplateTests.MakeInstaller(directory, "10.0.7.2");
                var result = new ProductVersionInstallAction { Installer = installer, InstallPath = directory }.Execute();
                Assert.Equal(ResultState.Success, result.State);
                Assert.Equal(new Version(10, 0, 7, 2), result.Version);

                var text = Path.Combine(directory, "readme.txt");
                File.WriteAllText(text, "no version");
                var failed = new ProductVersionInstallAction { Installer = text, InstallPath = directory }.Execute();
                Assert.Equal(ResultState.Failed, failed.State);
                Assert.Null(failed.Version);
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// A disk is made in the pool of the server named (short or qualified), mirrored once into a
        /// pool of another server, and checked online, through the storage service of the server reached.
        /// </summary>
        [Fact]
        public void DiskActions_CreateMirrorAndCheckAVirtualDiskThroughTheStorageService()
        {
            var address = TemplateTests.StartGroup(out var service, out var host, "ssv1", "ssv2");
            using (host)
            {
                service.Pools.AddRange(service.Servers.Select(s => new DiskPoolData { Id = "pool-" + s.HostName, ServerId = s.Id }));
                var created = new DiskInstallAction { ComputerName = address, Credential = TemplateTests.Administrator, Name = "vd1", Size = new DataSize("20GB"), ServerName = "ssv1.example.local" }.Execute();
                Assert.Equal(ResultState.Passed, created.State);
                Assert.Equal("vd1", created.DiskName);
                Assert.Matches("^60030D90[0-9A-F]{24}$", created.ScsiDeviceIdString);

                DiskAddMirrorResult Mirror(string server) => new DiskAddMirrorInstallAction { ComputerName = address, Credential = TemplateTests.Administrator, DiskId = created.DiskId, ServerName = server }.Execute();
                Assert.Equal(ResultState.Passed, Mirror("ssv2").State);
                Assert.Contains("already holds", Mirror("ssv2").FailReason);
                Assert.Contains("not a server", Mirror("ssv9").FailReason);
                Assert.Equal(new[] { "pool-ssv1", "pool-ssv2" }, service.VirtualDiskPools[created.DiskId]);

                VirtualDiskOnlineResult Online() => new VirtualDiskOnlinePrerequisite { ComputerName = address, Credential = TemplateTests.Administrator, DiskId = created.DiskId }.Execute();
                Assert.Equal(ResultState.Passed, Online().State);
                service.VirtualDisks.Single().Online = false;
                Assert.Equal("Virtual disk 'vd1' is not online.", Online().FailReason);
            }
        }
    }
}
