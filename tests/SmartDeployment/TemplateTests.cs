using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Extensions.Depot;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Test;
using EvveVex.SmartDeployment.Templates.Update;
using Microsoft.CSharp;
using StorageService;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// The program's templates, picked from the Vim depots by index and driven by 003's controllers as
    /// 007's scenarios join them; the storage service is the stand-in on loopback.
    /// </summary>
    [Collection("Log")]
    public class TemplateTests : IDisposable
    {
        internal static readonly NetworkCredential Administrator = new NetworkCredential("administrator", "Secret1");

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
        /// directory.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// StartGroup fills this through its out parameter; Dispose stops the host if a test
        /// started one.
        /// </summary>
        private IDisposable _host;

        public TemplateTests()
        {
            Engines.LogToTemp();
            Directory.CreateDirectory(_directory);
        }

        /// <summary>
        /// xUnit calls Dispose after each test; the recursive delete also removes the compiled
        /// installers.
        /// </summary>
        public void Dispose()
        {
            _host?.Dispose();
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// The stand-in serving a group of the servers, the first being the one reached; returns its address.
        /// </summary>
        internal static string StartGroup(out StorageServicesStandIn service, out IDisposable host, params string[] servers)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            service = new StorageServicesStandIn(servers[0], Administrator);
            foreach (var server in servers.Skip(1)) service.AddServer(server, false);
            host = service.Start(port);
            // The returned address is host and port with no scheme, ready for a connection's Host.
            return "127.0.0.1:" + port;
        }

        /// <summary>
        /// An installer whose version resource carries the product version.
        /// </summary>
        internal static string MakeInstaller(string directory, string version)
        {
            // The installer is always named setup.exe, so a second call in the same directory
            // overwrites it.
            var installer = Path.Combine(directory, "setup.exe");
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { OutputAssembly = installer, GenerateExecutable = true },
                "[assembly: System.Reflection.AssemblyFileVersion(\"1.0.0.0\")]" +
                $"[assembly: System.Reflection.AssemblyInformationalVersion(\"{version}\")]" +
                "class Setup { static void Main() { } }");
            Assert.False(compiled.Errors.HasErrors);
            return installer;
        }

        private static string[] ServerSteps(EngineController engine)
        {
            // The first three children of the execution step are skipped, and each remaining name
            // is cut at its first NUL character so that only the server part is compared.
            return engine.Template.Steps[UpdateTemplate.ExecutionStepName].Children.Skip(3).Select(s => s.Name.Split('\0')[0]).ToArray();
        }

        [Fact]
        public async Task Update_ReadsTheGroup_RefusesNoHost_GeneratesAStepPerServerInTheUsersOrder()
        {
            var address = StartGroup(out var service, out _host, "ssv1", "ssv2", "ssv3");
            service.Group.Alias = "Group A";
            var engine = Engines.Select(new VimTemplateDepot(), 0);
            var controller = new UpdateTemplateController(engine) { Configuration = { InstallerPath = MakeInstaller(_directory, "10.0.7.2") } };

            // Connect without InitialServer throws and leaves the engine on the ServerGroup step.
            var refused = await Assert.ThrowsAsync<Exception>(() => controller.Connect());
            Assert.Equal("Enter the server to connect to.", refused.Message);
            Assert.Equal("ServerGroup", engine.SelectedStep.NameKey);

            controller.Configuration.InitialServer = new StorableConnectionData { Host = address, Credential = Administrator };
            Assert.False((await controller.Connect()).IsFaulted);
            Assert.Equal("Group A", controller.Configuration.ServerGroupAlias);
            Assert.Equal(new[] { "ssv1", "ssv2", "ssv3" }, controller.Configuration.Servers.Select(s => s.Host));
            // The update order stays editable until PrepareUpdate.
            Assert.True(controller.CanEditUpdateOrder());

            // The user moves the last server first, as the view model's Reorder does.
            var servers = controller.Configuration.Servers;
            (servers[0], servers[2]) = (servers[2], servers[0]);
            var result = await controller.PrepareUpdate();

            Assert.False(result.IsFaulted);
            // The compatibility check ends with a warning, which does not fault the result.
            Assert.Equal(OperationActionResult.Warning, result.Actions.Single(a => a.Name == "CheckSMMCompatibility").Result);
            // One step is generated per server, in the order the user set.
            Assert.Equal(new[] { "ssv3", "ssv2", "ssv1" }, ServerSteps(engine));
            // CurrentServer is the same object as the new first server, not a copy with the same
            // host.
            Assert.Same(servers[0], controller.Configuration.CurrentServer);
            Assert.False(controller.CanEditUpdateOrder());
            Assert.False(controller.IsServerRebooted(servers[0]));
            engine.Exit();
        }

        [Fact]
        public async Task Update_RefusesToGenerateWhenTheGroupHasThisMachine()
        {
            // The second server carries this machine's name, so the controller marks it local.
            var address = StartGroup(out _, out _host, "ssv1", Environment.MachineName);
            var engine = Engines.Select(new VimTemplateDepot(), 0);
            var controller = new UpdateTemplateController(engine)
            {
                Configuration = { InitialServer = new StorableConnectionData { Host = address, Credential = Administrator }, InstallerPath = MakeInstaller(_directory, "1.0") }
            };
            Assert.False((await controller.Connect()).IsFaulted);
            Assert.True(controller.Configuration.Servers[1].IsLocal);

            var refused = await Assert.ThrowsAsync<Exception>(() => controller.PrepareUpdate());
            Assert.Equal("The engine update command is not supported by this type of deployment package.", refused.Message);
            // The refusal leaves no server steps, and the engine stays on the Generate step.
            Assert.Empty(ServerSteps(engine));
            Assert.Equal("Generate", engine.SelectedStep.NameKey);
            engine.Exit();
        }

        [Fact]
        public async Task UpdateTestTemplate_RunsTheUpdateEndToEnd_AskingForTheAdditionalServicesPassword()
        {
            var engine = Engines.Select(new VimTestTemplateDepot(), 0);
            var controller = new UpdateTemplateController(engine)
            {
                Configuration = { InitialServer = new StorableConnectionData { Host = "ssv1" }, InstallerPath = MakeInstaller(_directory, "1.0") }
            };
            // The handler reads this variable when the request is raised, so the first
            // ConfigureAdditionalServices gets an empty password and fails the length check, and
            // the second gets a 9-character one.
            var password = "";
            var completed = false;
            // The controller raises these events during its steps, and the handlers answer by
            // writing the configuration directly.
            controller.EulaAcceptanceRequested += () => controller.Configuration.EulaAccepted = true;
            controller.RalnezoAdminPasswordRequested += () => controller.Configuration.RalnezoAdminPassword = password;
            controller.UpdateCompleted += () => completed = true;

            Assert.False((await controller.Connect()).IsFaulted);
            Assert.False((await controller.PrepareUpdate()).IsFaulted);
            Assert.Equal("The password must have at least 8 characters.", (await Assert.ThrowsAsync<Exception>(() => controller.ConfigureAdditionalServices())).Message);
            password = "Passw0rd!";
            Assert.False((await controller.ConfigureAdditionalServices()).IsFaulted);
            var server = Assert.Single(controller.Configuration.Servers);
            Assert.False((await controller.UpdateServer(server)).IsFaulted);
            Assert.True(controller.IsServerRebooted(server));
            Assert.False((await controller.PostUpdate()).IsFaulted);

            Assert.True(completed);
            Assert.True(controller.TemplateCompleted);
            // The test template records every request it handles, so this sequence fixes the whole
            // update order for a single server.
            Assert.Equal(new[] { "Connect ssv1", "ConfigureRalnezoAdmin", "Distribute ssv1", "Run ssv1", "Reboot ssv1", "WaitServer ssv1", "WaitVirtualDisks ssv1", "UpdateVCP ssv1", "WriteTmyLog ssv1" },
                ((UpdateTestTemplate)controller.Template).Requests);
            engine.Exit();
        }

        [Fact]
        public async Task VasaProviderUpdateTestTemplate_UpdatesEachNodeEndToEnd()
        {
            // Index 1 of the test depot is the storage-provider update template.
            var engine = Engines.Select(new VimTestTemplateDepot(), 1);
            var controller = new VasaProviderUpdateTemplateController(engine)
            {
                Configuration =
                {
                    VimConnection = new StorableConnectionData { Host = "vc", Credential = new NetworkCredential("root", "x") },
                    NodeConnection = new StorableConnectionData { Host = "ssv1" },
                    InstallerPath = MakeInstaller(_directory, "1.0")
                }
            };
            var completed = false;
            controller.UpdateCompleted += () => completed = true;

            Assert.False((await controller.Connect()).IsFaulted);
            // PreUpdate needs the provider password and throws without it.
            var missing = await Assert.ThrowsAsync<Exception>(() => controller.PreUpdate());
            Assert.Equal("Enter the storage provider's password.", missing.Message);
            controller.Configuration.RalnezoVasaPassword = "secret";
            Assert.False((await controller.PreUpdate()).IsFaulted);
            var result = await controller.Update();

            Assert.False(result.IsFaulted);
            Assert.True(completed);
            Assert.Equal(new[] { "ConnectVim vc", "QueryProviders ssv1", "Distribute provider-1", "Install provider-1" }, ((VasaProviderUpdateTestTemplate)controller.Template).Requests);
            // The update result carries one action for copying the installer and one for running
            // it.
            Assert.Equal(new[] { "Copy the installer", "Run the installer" }, result.Actions.Select(a => a.Caption));
            engine.Exit();
        }

        [Fact]
        public void VimGuestOsTestTemplate_IsSelectedAndRuns()
        {
            // Index 2 is the guest test template; no controller is involved, and Next runs the
            // step directly.
            var engine = Engines.Select(new VimTestTemplateDepot(), 2);
            Assert.IsType<VimGuestOsTestTemplate>(engine.Template);
            using (var done = new System.Threading.ManualResetEventSlim())
            {
                engine.StepCompleted += (s, r, e) => done.Set();
                engine.Next();
                // The wait fails the test if no step completes within five seconds.
                Assert.True(done.Wait(5000));
            }
            Assert.True(engine.Template.Completed);
            engine.Exit();
        }

        /// <summary>
        /// Under Mono no server answers WMI, so no server is found with the plug-in and each gets the
        /// installer's copy and run.
        /// </summary>
        [Fact]
        public async Task VCPInstallAndUpdate_ListTheGroupsServers_AndPlanTheInstallerOnEach()
        {
            var address = StartGroup(out _, out _host, "ssv1", "ssv2");
            var node = new StorableConnectionData { Host = address, Credential = Administrator };

            // Index 3 is the VCP install template and index 4 is the VCP update template; both
            // connect to the same group.
            var install = new VCPTemplateController(Engines.Select(new VimTemplateDepot(), 3)) { Configuration = { NodeConnection = node } };
            install.EulaAcceptanceRequested += () => install.Configuration.EulaAccepted = true;
            Assert.False((await install.Connect()).IsFaulted);
            Assert.Equal(new[] { "ssv1", "ssv2" }, install.Configuration.InstallVCPServers);
            Assert.Empty(install.Configuration.AlreadyInstalledVCPServers);
            var noInstaller = await Assert.ThrowsAsync<Exception>(() => install.PreInstall());
            // Only the start of the message is checked.
            Assert.StartsWith("The installer", noInstaller.Message);
            install.Configuration.InstallerPath = MakeInstaller(_directory, "5.1.2.0");
            // Narrowing the list to ssv2 leaves ssv1 out of the plan.
            install.Configuration.InstallVCPServers = new[] { "ssv2" };
            Assert.False((await install.PreInstall()).IsFaulted);
            Assert.Equal(new[] { "ssv2", "Distribute ssv2", "Install ssv2" }, Planned(install.Template));
            install.EngineController.Exit();

            var update = new VCPUpdateTemplateController(Engines.Select(new VimTemplateDepot(), 4)) { Configuration = { NodeConnection = node } };
            update.EulaAcceptanceRequested += () => update.Configuration.EulaAccepted = true;
            Assert.False((await update.Connect()).IsFaulted);
            // Every version is empty, which leaves the trailing space after each host name.
            Assert.Equal(new[] { "ssv1 ", "ssv2 " }, update.Configuration.UpdateVCPServersMapping.Select(m => m.Hostname + " " + m.VCPVersion));
            update.Configuration.InstallerPath = install.Configuration.InstallerPath;
            Assert.False((await update.PreUpdate()).IsFaulted);
            Assert.Equal(new Version(5, 1, 2, 0), update.Configuration.InstallerVersion);
            // The update plans a copy and an install on both servers.
            Assert.Equal(new[] { "ssv1", "Distribute ssv1", "Install ssv1", "ssv2", "Distribute ssv2", "Install ssv2" }, Planned(update.Template));
            update.EngineController.Exit();
        }

        /// <summary>
        /// Lists the actions planned for the DeferredExecution step; operation actions show their
        /// name and tag, others their tag alone, giving for example "ssv2" followed by "Distribute
        /// ssv2".
        /// </summary>
        private static string[] Planned(TemplateBase template)
        {
            return template.StepActionMap.GetActions(template.Steps["DeferredExecution"])
                .Select(a => a.Data is OperationAction ? a.Name + " " + a.Data.Tag : a.Data.Tag).ToArray();
        }
    }
}
