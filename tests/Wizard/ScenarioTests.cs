/*
 * Runs a plug-in install against storage servers on loopback until its install step fails. It then
 * checks that every scenario's view model builds the same failure text from that one result.
 * Message calls each view model's non-public ConstructMessage by reflection. Four controllers come
 * from Engines.Select over separate VimTemplateDepot instances, and finally exits each engine
 * controller, disposes the server host and removes the temp directory.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using EvveVex.SmartDeployment.Engine.Model;
    using EvveVex.SmartDeployment.Extensions.Controllers;
    using EvveVex.SmartDeployment.Extensions.Depot;
    using EvveVex.SmartDeployment.Templates.Config;
    using EvveVex.Tests.SmartDeployment;
    using vSphereVirtualSANWizard;
    using Xunit;

    /// <summary>
    /// The update, plug-in and storage-provider scenarios' view models over their 003 controllers, as MainWindow's
    /// Init*Scenario joins them; the storage service is the stand-in on loopback.
    /// </summary>
    [Collection("Log")]
    public class ScenarioTests
    {
        static ScenarioTests()
        {
            WpfApplicationStandIn.Register();
        }

        private static string Message(object viewModel, StepRunResult result)
        {
            // GetMethod looks the method up by name as a non-public instance member; if it isn't
            // found, it returns null and Invoke throws.
            var construct = viewModel.GetType().GetMethod("ConstructMessage", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)construct.Invoke(viewModel, new object[] { result });
        }

        /// <summary>
        /// The plug-in's install step fails under Mono, where no server answers WMI to take the installer's copy; each
        /// scenario reports such a step by its failed action and that action's reason.
        /// </summary>
        [Fact]
        public async Task EachScenarioReportsAFailedStepByItsFailedActionAndReason()
        {
            // Engine logs go to the temp folder for this run.
            Engines.LogToTemp();
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            // Two servers, ssv1 and ssv2, are started; the returned address is what the install
            // controller connects to.
            var address = TemplateTests.StartGroup(out _, out var host, "ssv1", "ssv2");
            var install = new VCPTemplateController(Engines.Select(new VimTemplateDepot(), 3))
            {
                Configuration = { NodeConnection = new StorableConnectionData { Host = address, Credential = TemplateTests.Administrator } }
            };
            var update = new UpdateTemplateController(Engines.Select(new VimTemplateDepot(), 0));
            var vasaUpdate = new VasaProviderUpdateTemplateController(Engines.Select(new VimTemplateDepot(), 1));
            var vcpUpdate = new VCPUpdateTemplateController(Engines.Select(new VimTemplateDepot(), 4));
            try
            {
                var installViewModel = new InstallVCPTemplateViewModel(install);
                // Connect and PreInstall must both succeed so that Install reaches the step that
                // fails.
                Assert.False((await install.Connect()).IsFaulted);
                install.Configuration.InstallerPath = TemplateTests.MakeInstaller(directory, "5.1.2.0");
                Assert.False((await install.PreInstall()).IsFaulted);
                var result = await install.Install();

                Assert.True(result.IsFaulted);
                // Exactly one action failed; its caption and its details text make up the expected
                // message.
                var failed = Assert.Single(result.Actions, a => a.Result == OperationActionResult.Failed);
                Assert.False(string.IsNullOrEmpty(failed.Details?.Text));
                // Trailing periods on the reason are trimmed and a single period is added, so a
                // reason of "Copy failed." and one of "Copy failed" both end as "Copy failed.".
                var expected = "Step execution failure.\n" + failed.Caption + ": " + failed.Details.Text.TrimEnd('.') + ".";
                Assert.Equal(expected, Message(installViewModel, result));
                // The update view models get a result they didn't produce, which shows that the
                // message depends only on the result.
                Assert.Equal(expected, Message(new UpdateTemplateViewModel(update), result));
                Assert.Equal(expected, Message(new UpdateVCPTemplateViewModel(vcpUpdate), result));
                Assert.Equal(expected, Message(new VasaProviderUpdateTemplateViewModel(vasaUpdate), result));

                // An action that failed with no reason is reported by its result.
                failed.Details = null;
                // With no details, the word Failed stands in place of the reason.
                Assert.Equal("Step execution failure.\n" + failed.Caption + ": Failed.", Message(installViewModel, result));
            }
            finally
            {
                // Every engine controller is exited even when an assertion fails.
                foreach (var controller in new[] { install.EngineController, update.EngineController, vasaUpdate.EngineController, vcpUpdate.EngineController })
                    controller.Exit();
                host.Dispose();
                Directory.Delete(directory, true);
            }
        }
    }
}
