using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Schema;
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.SSV.HAPair;
using EvveVex.Tests.StorageService;
using global::StorageService;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// The unattended deployments through 003's controllers: the XML file checked and loaded, the
    /// steps run in their order against the storage-service stand-in, up to the first action that
    /// needs Windows, and a run that failed resumed at its step.
    /// </summary>
    [Collection("Log")]
    public class UnattendedTests
    {
        private const string Password = "Secret-123";

        public UnattendedTests()
        {
            Engines.LogToTemp();
        }

        [Fact]
        public async Task HAPair_LoadsItsFile_RefusesABrokenOne_StopsAtTheFirstWindowsCheck()
        {
            var engine = UnattendedDepot.Select<HAPairTemplate>();
            var controller = new HAPairTemplateController(engine);
            var broken = UnattendedDepot.File("<HAPair><Servers><SsvServer Name=\"ssv1\" /></Servers></HAPair>");
            var refused = Assert.Throws<XmlSchemaException>(() => controller.SetConfiguration(broken, Password));
            Assert.StartsWith("XML configuration validation errors:", refused.Message);
            Assert.Contains("The element 'Servers' has incomplete content", refused.Message);
            Assert.Null(controller.Configuration.XmlConfigurationPath);

            var file = UnattendedDepot.File($@"<HAPair InstallerPath=""{UnattendedDepot.Installer}"">
  <Servers>
    <SsvServer Name=""localhost"">
      <NetworkAdapters><NetworkAdapter PhysicalName=""Ethernet"" IP=""10.0.0.1"" Mask=""24"" Mirror=""true"" FrontEnd=""true"" /></NetworkAdapters>
    </SsvServer>
    <SsvServer Name=""127.0.0.1"" />
  </Servers>
</HAPair>");
            controller.SetConfiguration(file, Password);
            Assert.Equal(file, controller.Configuration.XmlConfigurationPath);
            Assert.Equal(new[] { "localhost", "127.0.0.1" }, new[] { controller.Configuration.Server1.Host, controller.Configuration.Server2.Host });
            Assert.Equal(new[] { UnattendedDepot.Installer, UnattendedDepot.Installer }, controller.Configuration.SSVPath);
            Assert.Equal(Password, controller.Configuration.RalnezoAdminPassword);

            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nCheck server one: ", stopped.Message);
            Assert.Equal("ServerOne^Validation", engine.SelectedStep.NameKey);
            engine.Exit();
        }

        [Fact]
        public async Task HAPairAdd_JoinsTheGroupThroughItsStorageService_ResumingAtTheStepThatFailed()
        {
            var address = ServiceAgentTests.FreeAddress();
            var engine = UnattendedDepot.Select<HAPairAddTestTemplate>();
            var template = (HAPairAddTestTemplate)engine.Template;
            var controller = new HAPairAddTemplateController(engine);
            controller.SetConfiguration(UnattendedDepot.File($@"<HAPairAdd InstallerPath=""{UnattendedDepot.Installer}"" SANsymphonyServerName=""{address}"">
  <SsvServer Name=""localhost"">
    <NetworkAdapters><NetworkAdapter PhysicalName=""ethernet 2"" IP=""10.0.0.5"" Mask=""24"" FrontEnd=""true"" /></NetworkAdapters>
  </SsvServer>
</HAPairAdd>"), Password);

            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nRead the server group: ", stopped.Message);
            var nic = Assert.Single(controller.Configuration.NicConfiguration[0]);
            Assert.Equal(new[] { "10.0.0.5", "255.255.255.0", "", "" }, new[] { nic.Ip, nic.Mask, nic.Dns, nic.Gateway });
            Assert.True(nic.IsFrontEnd);

            var service = new StorageServicesStandIn("ssv-group", new NetworkCredential("RalnezoAdmin", Password));
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                controller.SetContinue();
                await controller.Deploy();
            }
            Assert.Equal(new[] { "ValidateServer localhost", "ReadNetwork localhost", "ConfigureNetwork localhost", "Install localhost", "SetPassword localhost", "SetPortRoles localhost" }, template.Ran);
            Assert.Equal(new[] { "ssv-group", "localhost" }, service.Servers.Select(s => s.HostName));
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }
    }
}
