using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using Microsoft.CSharp;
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
                var installer = Path.Combine(directory, "setup.exe");
                var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters { OutputAssembly = installer, GenerateExecutable = true },
                    "[assembly: System.Reflection.AssemblyFileVersion(\"1.0.0.0\")]" +
                    "[assembly: System.Reflection.AssemblyInformationalVersion(\"10.0.7.2\")]" +
                    "class Setup { static void Main() { } }");
                Assert.False(compiled.Errors.HasErrors);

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
    }
}
