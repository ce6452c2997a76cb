using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Schema;
using EvveVex.Executive;
using EvveVex.Executive.iSCSI;
using EvveVex.Executive.Scsi;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.HostIntegration;
using EvveVex.SmartDeployment.Templates.SMP;
using EvveVex.SmartDeployment.Templates.Test;
using EvveVex.SmartDeployment.Templates.Update;
using EvveVex.SmartDeployment.Templates.VasaProvider;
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
            // xUnit builds a new instance for each test, so the log file is redirected before
            // every test.
            Engines.LogToTemp();
        }

        [Fact]
        public async Task HAPair_LoadsItsFile_RefusesABrokenOne_StopsAtTheFirstWindowsCheck()
        {
            var engine = UnattendedDepot.Select<HAPairTemplate>();
            var controller = new HAPairTemplateController(engine);
            var broken = UnattendedDepot.File("<HAPair><Servers><SsvServer Name=\"ssv1\" /></Servers></HAPair>");
            // A file the schema refuses throws XmlSchemaException; here the server element has no
            // NetworkAdapters content.
            var refused = Assert.Throws<XmlSchemaException>(() => controller.SetConfiguration(broken, Password));
            Assert.StartsWith("XML configuration validation errors:", refused.Message);
            Assert.Contains("The element 'Servers' has incomplete content", refused.Message);
            // The refused file leaves XmlConfigurationPath null, so a failed load does not
            // half-set the configuration.
            Assert.Null(controller.Configuration.XmlConfigurationPath);

            // Only the first server lists adapters; the file's single InstallerPath is copied to
            // both servers, as the SSVPath check below shows.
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

            // Deploy throws on the first failed step; the message's first line is the step's title
            // followed by ": ".
            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nCheck server one: ", stopped.Message);
            // After the failure the engine stays on that step, here the first server's validation.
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
            // The file names the adapter "ethernet 2", while ReadNetwork reports "Ethernet 2", and
            // the adapter still took the file's settings.
            var nic = Assert.Single(controller.Configuration.NicConfiguration[0]);
            Assert.Equal(new[] { "10.0.0.5", "255.255.255.0", "", "" }, new[] { nic.Ip, nic.Mask, nic.Dns, nic.Gateway });
            Assert.True(nic.IsFrontEnd);

            var service = new StorageServicesStandIn("ssv-group", new NetworkCredential("RalnezoAdmin", Password));
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                // SetContinue makes the second Deploy resume. ValidateServer and ReadNetwork
                // appear only once in Ran, so the steps before the failure are not repeated.
                controller.SetContinue();
                await controller.Deploy();
            }
            Assert.Equal(new[] { "ValidateServer localhost", "ReadNetwork localhost", "ConfigureNetwork localhost", "Install localhost", "SetPassword localhost", "SetPortRoles localhost" }, template.Ran);
            Assert.Equal(new[] { "ssv-group", "localhost" }, service.Servers.Select(s => s.HostName));
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public async Task SsvNetworking_RefusesAFileThatLeavesAServerAdapterOut_NamingTheServer()
        {
            var engine = UnattendedDepot.Select<HAPairAddTestTemplate>();
            var controller = new HAPairAddTemplateController(engine);
            // The server gives no adapters, so the "Ethernet 2" that ReadNetwork reports matches
            // nothing in the file.
            controller.SetConfiguration(UnattendedDepot.File($@"<HAPairAdd InstallerPath=""{UnattendedDepot.Installer}"" SANsymphonyServerName=""ssv1""><SsvServer Name=""localhost"" /></HAPairAdd>"), Password);

            // The refusal comes from Deploy, not from SetConfiguration, and its message names both
            // the server and the missing PhysicalName.
            var refused = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.Equal("XML configuration error. 'localhost'. Failed to find Network Adapter with PhysicalName=Ethernet 2", refused.Message);
            engine.Exit();
        }

        [Fact]
        public async Task VDiskAdd_MakesAPoolOfTheFreeDisksAndTheVirtualDiskThroughTheStorageService()
        {
            var address = ServiceAgentTests.FreeAddress();
            var engine = UnattendedDepot.Select<EvveVex.SmartDeployment.Templates.SSV.VDiskAdd.VDiskAddTemplate>();
            var controller = new VDiskAddTemplateController(engine);
            // No file is given; the alias "vd1" and size 100 come straight from the arguments.
            controller.SetConfiguration(null, "vd1", 100, true);
            controller.Configuration.Server1 = new EvveVex.SmartDeployment.Templates.Config.StorableConnectionData { Host = address };
            controller.Configuration.RalnezoAdminPassword = Password;

            var service = new StorageServicesStandIn("127.0.0.1", new NetworkCredential("RalnezoAdmin", Password));
            service.PhysicalDisks.Add(new PhysicalDiskData { Id = "{D1}", HostId = service.Servers[0].Id, Size = new DataSize("200GB") });
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                await controller.Deploy();
            }
            var pool = Assert.Single(service.Pools);
            Assert.Equal(new[] { "{D1}" }, service.PoolDisks[pool.Id]);
            var disk = Assert.Single(service.VirtualDisks);
            // The size argument 100 comes out as DataSize("100GB").
            Assert.Equal(new object[] { "vd1", new DataSize("100GB") }, new object[] { disk.Alias, disk.Size });
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public async Task HostIntegration_LoadsItsFile_RefusesABrokenOne_StopsAtTheFirstWindowsAction()
        {
            var engine = UnattendedDepot.Select<HostIntegrationTemplate>();
            var controller = new HostIntegrationTemplateController(engine);
            var credential = new NetworkCredential("administrator", Password);
            // A host without a Name attribute is refused by the schema before anything is stored.
            var refused = Assert.Throws<XmlSchemaException>(() => controller.SetConfiguration(UnattendedDepot.File("<WIK><WIKHosts><WikHost MultipathIO=\"true\" /></WIKHosts></WIK>"), credential, credential));
            Assert.Contains("The required attribute 'Name' is missing", refused.Message);

            controller.SetConfiguration(UnattendedDepot.File($@"<WIK InstallerPath=""{UnattendedDepot.Installer}""><WIKHosts><WikHost Name=""localhost"" MultipathIO=""true"" /></WIKHosts></WIK>"), credential, credential);
            var host = Assert.Single(controller.Configuration.Hosts);
            // From MultipathIO="true" alone, InstallMpio is true, InstallProvider false and
            // SkipReboot true. Both credential arguments are the same object here.
            Assert.Equal(new object[] { "localhost", true, false, true, credential }, new object[] { host.Host, host.InstallMpio, host.InstallProvider, host.SkipReboot, host.Credential });
            Assert.False(controller.Configuration.Registration);

            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nDistribute (Installation on localhost): ", stopped.Message);
            // The Certificate action records the unsigned installer in its Details, while the run
            // stops at Distribute. Distinct collapses repeated entries of one action, so Single
            // finds the one Certificate action.
            Assert.Equal("The installer is not signed.", engine.Template.StepActionMap.Select(p => p.Item2.Data).OfType<OperationAction>().Distinct().Single(a => a.Name == "Certificate").Details.Text);
            engine.Exit();
        }

        [Fact]
        public async Task HostIntegration_SkipsAFailedHostThatMaySkip_RegistersTheOtherWithItsGroup_ResumingAtDeferredExecution()
        {
            var address = ServiceAgentTests.FreeAddress();
            var engine = UnattendedDepot.Select<HostIntegrationTestTemplate>();
            var template = (HostIntegrationTestTemplate)engine.Template;
            var controller = new HostIntegrationTemplateController(engine);
            var group = new NetworkCredential("RalnezoAdmin", Password);
            // In this template Certificate throws for "localhost". That host has SkipOnFail, and
            // the other host asks for the provider and a reboot.
            controller.SetConfiguration(UnattendedDepot.File($@"<WIK InstallerPath=""{UnattendedDepot.Installer}"">
  <WIKHosts>
    <WikHost Name=""localhost"" MultipathIO=""true"" SkipOnFail=""true""><SANsymphonyServers><WikSanServer Name=""{address}"" /></SANsymphonyServers></WikHost>
    <WikHost Name=""127.0.0.1"" VssHardwareProvider=""true"" Reboot=""true""><SANsymphonyServers><WikSanServer Name=""{address}"" /></SANsymphonyServers></WikHost>
  </WIKHosts>
</WIK>"), new NetworkCredential("administrator", Password), group);

            // The group is not up: the host that may skip is skipped, the other's registration fails.
            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith($"Step Execution Failure\nDiscovery (Registration of 127.0.0.1 with the group of {address}): ", stopped.Message);
            // Only the host marked SkipOnFail was skipped after its Certificate failure.
            Assert.Equal(new[] { true, false }, controller.Configuration.Hosts.Select(h => h.Skip));

            var service = new StorageServicesStandIn("ssv1", group);
            service.Ports.Add(new ServeriScsiPortData
            {
                HostId = service.Servers[0].Id, PortName = "iqn.2000-08.com.evvevex:ssv1-fe", PortMode = ScsiMode.Target,
                ServerPortProperties = new ServerPortPropertiesData { Role = PortRole.Target },
                PortConfigInfo = new iScsiPortConfigInfo { PortalsConfig = new[] { new iScsiPortalConfig { Address = "10.0.0.9", TcpPort = 3260 } } }
            });
            var initiator = new ScsiPortData { Id = "{I1}", PortName = "iqn.1991-05.com.microsoft:127.0.0.1", PortMode = ScsiMode.Initiator };
            service.Ports.Add(initiator);
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                controller.SetContinue();
                await controller.Deploy();
            }
            // Ran is sorted ordinally, so the check does not depend on the order in which the
            // hosts finished. localhost appears only for Certificate, so the skipped host did no
            // further work.
            Assert.Equal(new[] { "Certificate 127.0.0.1", "Certificate localhost", "ConnectTargets 127.0.0.1 10.0.0.9", "Distribute 127.0.0.1", "Hotfixes 127.0.0.1", "Reboot 127.0.0.1", "Run 127.0.0.1" }, template.Ran.OrderBy(r => r, StringComparer.Ordinal));
            var client = Assert.Single(service.Clients);
            Assert.Equal("127.0.0.1", client.HostName);
            Assert.Equal(client.Id, initiator.HostId);
            engine.Exit();
        }

        [Fact]
        public async Task SmpUpdate_LoadsItsFile_RefusesABrokenOne_StopsAtTheFirstWindowsCheck()
        {
            var engine = UnattendedDepot.Select<SmpProviderUpdateTemplate>();
            var controller = new SMPUpdateTemplateController(engine);
            var credential = new NetworkCredential("administrator", Password);
            // An empty SMPHosts element is refused by the schema.
            var refused = Assert.Throws<XmlSchemaException>(() => controller.SetConfiguration(UnattendedDepot.File("<SMPUpdate><SMPHosts /></SMPUpdate>"), credential));
            Assert.Contains("The element 'SMPHosts' has incomplete content", refused.Message);

            controller.SetConfiguration(UnattendedDepot.File($@"<SMPUpdate InstallerPath=""{UnattendedDepot.Installer}""><SMPHosts><SmpHost Name=""localhost"" /></SMPHosts></SMPUpdate>"), credential);
            Assert.Equal(UnattendedDepot.Installer, controller.Configuration.InstallerPath);
            Assert.Equal("localhost", Assert.Single(controller.Configuration.Providers).Host);

            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            // The first check of the provider nodes stops the run.
            Assert.StartsWith("Step Execution Failure\nCheck the provider nodes: ", stopped.Message);
            engine.Exit();
        }

        [Fact]
        public async Task SmpStorageArray_RegistersTheNodeWithTheArray_ResumingAtTheStepThatFailed()
        {
            var address = ServiceAgentTests.FreeAddress();
            var engine = UnattendedDepot.Select<SmpStorageArrayTestTemplate>();
            var template = (SmpStorageArrayTestTemplate)engine.Template;
            var controller = new SMPStorageArrayTemplateController(engine);
            var array = new NetworkCredential("RalnezoAdmin", Password);
            // No file is given; the node "smp1" and the array address come from the arguments.
            controller.SetConfiguration(null, "smp1", new NetworkCredential("administrator", Password), address, array);

            // The array's address is not listening yet, so the connection step fails.
            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nConnect to the storage array: ", stopped.Message);

            var service = new StorageServicesStandIn("ssv1", array);
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                controller.SetContinue();
                await controller.Deploy();
            }
            // ValidateNode ran once, for the NodeConnection host "smp1", although Deploy ran
            // twice.
            Assert.Equal(new[] { "ValidateNode smp1" }, template.Ran);
            Assert.Equal("smp1", Assert.Single(service.Clients).HostName);
            Assert.Equal(new[] { service.Servers[0].Id }, service.ClientServers[service.Clients[0].Id]);
            engine.Exit();
        }

        [Fact]
        public async Task VasaProvider_LoadsItsFile_RefusesAnotherKind_ReadsTheGroup_StopsAtVCenter()
        {
            var address = ServiceAgentTests.FreeAddress();
            var node = new NetworkCredential("RalnezoAdmin", Password);
            var vCenter = new NetworkCredential("administrator@vsphere.local", Password);
            var engine = UnattendedDepot.Select<VasaProviderTemplate>();
            var controller = new VasaProviderTemplateController(engine);
            // A root element of another kind fails deserialization; the cause is carried in the
            // InvalidOperationException's inner exception.
            var refused = Assert.Throws<InvalidOperationException>(() => controller.SetConfiguration(UnattendedDepot.File("<HAPair />"), address, node, Password, UnattendedDepot.Installer, "127.0.0.1:1", vCenter));
            Assert.Contains("<HAPair xmlns=''> was not expected", refused.InnerException.Message);

            var file = UnattendedDepot.File("<XmlConfigurationTemplate />");
            controller.SetConfiguration(file, address, node, Password, UnattendedDepot.Installer, "127.0.0.1:1", vCenter);
            // EulaAccepted comes out true as well, though no argument sets it.
            Assert.Equal(new object[] { file, address, node, Password, UnattendedDepot.Installer, "127.0.0.1:1", vCenter, true },
                new object[] { controller.Configuration.XmlConfigurationPath, controller.Configuration.NodeConnection.Host, controller.Configuration.NodeConnection.Credential, controller.Configuration.RalnezoVasaPassword,
                    controller.Configuration.InstallerPath, controller.Configuration.VimConnection.Host, controller.Configuration.VimConnection.Credential, controller.Configuration.EulaAccepted });

            var service = new StorageServicesStandIn("127.0.0.1", node);
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
                Assert.StartsWith("Step Execution Failure\nConnect to vCenter: ", stopped.Message);
            }
            Assert.Equal("Server group of 127.0.0.1.", engine.Template.StepActionMap.GetActions(controller.Template.Steps["StorageArray"]).Select(a => (OperationAction)a.Data).Single().Details.Text);
            engine.Exit();
        }

        [Fact]
        public async Task VasaProviderNode_InstallsBesideTheRegisteredProvider_ResumingAtTheStepThatFailed()
        {
            var address = ServiceAgentTests.FreeAddress();
            var node = new NetworkCredential("RalnezoAdmin", Password);
            var engine = UnattendedDepot.Select<VasaProviderNodeTestTemplate>();
            var template = (VasaProviderNodeTestTemplate)engine.Template;
            var controller = new VasaProviderAddTemplateController(engine);
            // No file is given; "vc" becomes the VimConnection host.
            controller.SetConfiguration(null, address, node, Password, UnattendedDepot.Installer, "vc", new NetworkCredential("administrator@vsphere.local", Password));

            // Nothing listens at the address yet, so finding the server in its group fails.
            var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.StartsWith("Step Execution Failure\nFind the storage server in its group: ", stopped.Message);

            var service = new StorageServicesStandIn("127.0.0.1", node);
            // A second server "ssv2" joins the group; the test template's ConnectVim reports the
            // provider registered there.
            service.AddServer("ssv2", true);
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                controller.SetContinue();
                await controller.Deploy();
            }
            // The installer properties combine the passwords, the VIM host and user, and
            // EXISTINGNODE "ssv2", the group member where the provider is registered.
            var properties = $"PASSWORD=\"{Password}\" VCENTER=\"vc\" VCENTERUSER=\"administrator@vsphere.local\" VCENTERPASSWORD=\"{Password}\" EXISTINGNODE=\"ssv2\"";
            Assert.Equal(new[] { "ConnectVim vc", "Distribute 127.0.0.1 " + properties, "Install 127.0.0.1 " + properties }, template.Ran);
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public async Task Update_ReadsTheGroupThroughTheStorageService_StopsAtTheFirstWindowsAction()
        {
            var address = ServiceAgentTests.FreeAddress();
            var administrator = new NetworkCredential("administrator", Password);
            var engine = UnattendedDepot.Select<UpdateTemplate>();
            var controller = new EvveVex.SmartDeployment.Extensions.Controllers.Unattended.UpdateTemplateController(engine);
            var file = UnattendedDepot.File("<XmlConfigurationTemplate />");
            // The file, product type, address, credential, installer, password and the two delays
            // are stored as given.
            controller.SetConfiguration(file, "Standard", address, administrator, UnattendedDepot.Installer, Password, 60u, 120u);
            Assert.Equal(new object[] { file, "Standard", address, administrator, UnattendedDepot.Installer, Password, 60, 120 },
                new object[] { controller.Configuration.XmlConfigurationPath, controller.Configuration.ProductType, controller.Configuration.InitialServer.Host, controller.Configuration.InitialServer.Credential,
                    controller.Configuration.InstallerPath, controller.Configuration.RalnezoAdminPassword, controller.Configuration.WaitHostsDelay, controller.Configuration.WaitVirtualDisksDelay });

            var service = new StorageServicesStandIn("ssv1", administrator);
            service.AddServer("ssv2", true);
            using (service.Start(int.Parse(address.Split(':')[1])))
            {
                var stopped = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
                // The failing action's message includes the server name "ssv1".
                Assert.StartsWith("Step Execution Failure\nConfigure the RalnezoAdmin account: ssv1: ", stopped.Message);
            }
            // The server list comes from the group: the initial server first, then ssv2.
            Assert.Equal(new[] { "ssv1", "ssv2" }, controller.Configuration.Servers.Select(s => s.Host));
            // Execution steps are named per server as ExecutionStepName, "^", the host, "\0" and
            // then ExecutionPostfix; one exists for ssv2.
            Assert.NotNull(controller.Template.Steps.TryFindByNameKey(UpdateTemplate.ExecutionStepName + "^ssv2\0" + UpdateTemplate.ExecutionPostfix));
            engine.Exit();
        }

        [Fact]
        public async Task Update_ResumesAtTheStepWhoseCheckFailed()
        {
            var engine = UnattendedDepot.Select<UpdateTestTemplate>();
            var template = (UpdateTestTemplate)engine.Template;
            var controller = new EvveVex.SmartDeployment.Extensions.Controllers.Unattended.UpdateTemplateController(engine);
            // The administrator credential and the installer are null here.
            controller.SetConfiguration(null, "Standard", "ssv1", null, null, Password, 60u, 120u);

            var refused = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            // A null InstallerPath is reported as '' in the refusal.
            Assert.Equal("The installer '' does not exist.", refused.Message);

            // Setting the installer and calling SetContinue lets the second Deploy resume at the
            // step whose check failed.
            controller.Configuration.InstallerPath = UnattendedDepot.Installer;
            controller.SetContinue();
            await controller.Deploy();
            // Requests lists the full order of work; ConfigureRalnezoAdmin is the only entry
            // without a host.
            Assert.Equal(new[] { "Connect ssv1", "ConfigureRalnezoAdmin", "Distribute ssv1", "Run ssv1", "Reboot ssv1", "WaitServer ssv1", "WaitVirtualDisks ssv1", "UpdateVCP ssv1", "WriteTmyLog ssv1" }, template.Requests);
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
        }
    }
}
