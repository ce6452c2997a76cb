using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Extensions.Depot;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.GuestOs;
using EvveVex.SmartDeployment.Templates.ProxmoxGuestOS;
using EvveVex.SmartDeployment.Templates.Test;
using EvveVex.SmartDeployment.Templates.Tin;
using EvveVex.Tests.Vim;
using Proxmox;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// The Hyper-V, Proxmox and TIN deployments through 003's selection and template controllers.
    /// </summary>
    [Collection("Log")]
    public class GuestDeploymentTests
    {
        private const string Password = "Secret#1";

        /// <summary>
        /// xUnit creates a new instance for each test, so logging is redirected before every test;
        /// Collection("Log") keeps these tests from running in parallel with other classes in that
        /// collection.
        /// </summary>
        public GuestDeploymentTests()
        {
            Engines.LogToTemp();
        }

        /// <summary>
        /// Each row holds a depot, a factory for its selection controller, the type of template
        /// that discovery should preselect, and the caption of the engine's template before any
        /// selection; the factory returns object so the theory can call the controller through
        /// dynamic.
        /// </summary>
        public static IEnumerable<object[]> Selections => new[]
        {
            new object[] { new HypervTestTemplateDepot(), (Func<EngineController, object>)(e => new HypervTemplateSelectionController(e)), typeof(HypervGuestOsScalabilityTestTemplate), "Hyper-V Selection" },
            new object[] { new ProxmoxTemplateDepot(), (Func<EngineController, object>)(e => new ProxmoxTemplateSelectionController(e)), typeof(ProxmoxGuestOsDeploymentTemplate), "Proxmox Selection" },
            new object[] { new TinTestTemplateDepot(), (Func<EngineController, object>)(e => new TinTemplateSelectionController(e)), typeof(TinHypervDeploymentTestTemplate), "TIN Selection" }
        };

        /// <summary>
        /// One theory covers all three selection controllers: starting the engine loads the depot's
        /// selection template, discovery lists the depot's templates, an unknown id is refused, and
        /// the discovered id then switches the engine's template.
        /// </summary>
        [Theory]
        [MemberData(nameof(Selections))]
        public async Task SelectionController_DiscoversOptions_RefusesUnknownId_SelectsDefault(TemplateDepot depot, Func<EngineController, object> create, Type expected, string caption)
        {
            var engine = new EngineController(new WinEngine(depot));
            engine.Start();
            Assert.Equal(caption, engine.Template.Caption);
            dynamic selection = create(engine);

            StepRunResult discovered = await selection.DiscoverOptions();
            Assert.False(discovered.IsFaulted);
            // The ids are compared as sequences, so AvailableTemplates must keep the depot's order
            // as well as its contents.
            Assert.Equal(depot.Templates.Select(t => t.Id), ((TemplateMetadata[])selection.Configuration.AvailableTemplates).Select(t => t.Id));
            string chosen = selection.Configuration.TemplateId;
            Assert.Equal(expected.FullName, chosen);

            selection.Configuration.TemplateId = "nope";
            // The dynamic call returns dynamic, so the cast gives ThrowsAsync the Task it needs;
            // ThrowsAsync<Exception> matches only that exact type, not a subclass.
            var refused = await Assert.ThrowsAsync<Exception>(() => (Task<StepRunResult>)selection.Select());
            Assert.Equal("Select one of the available templates.", refused.Message);
            // A refused Select leaves the engine on its selection template.
            Assert.True(engine.IsSelectionTemplate);

            selection.Configuration.TemplateId = chosen;
            StepRunResult selected = await selection.Select();
            Assert.False(selected.IsFaulted);
            // IsType demands the exact template type, so a subclass would fail here.
            Assert.IsType(expected, engine.Template);
            engine.Exit();
        }

        /// <summary>
        /// Selects by writing the template's full name as TemplateId without calling
        /// DiscoverOptions first, and fails the test if Select faults; the caller owns the returned
        /// started engine and must Exit it.
        /// </summary>
        private static async Task<EngineController> Select(TemplateDepot depot, Func<EngineController, object> create, Type template)
        {
            var engine = new EngineController(new WinEngine(depot));
            engine.Start();
            dynamic selection = create(engine);
            selection.Configuration.TemplateId = template.FullName;
            StepRunResult result = await selection.Select();
            Assert.False(result.IsFaulted);
            return engine;
        }

        /// <summary>
        /// GetTempFileName creates an empty file and returns its path, and the text then replaces
        /// its contents; callers delete the file.
        /// </summary>
        private static string TempFile(string text)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public async Task HypervDeployment_RunsQueryXmlBuildAndDeploy_WithTheXmlsHostsAndSizes()
        {
            var engine = await Select(new HypervTestTemplateDepot(), e => new HypervTemplateSelectionController(e), typeof(HypervGuestOsDeploymentTestTemplate));
            var controller = new HypervGuestOsDeploymentTemplateController(engine);
            var template = (HypervGuestOsDeploymentTestTemplate)controller.Template;
            var iso = TempFile("image");
            // The XML asks for 6 CPUs, 16 GB of RAM and a 100 GB disk, places the VM SAN-A on host
            // HV1, and binds the Management network to switch SAN on HV1.
            var xml = TempFile("<ConfigurationTemplate><VM CPU=\"6\" RAM=\"16\" DiskSizeGB=\"100\" TimeZone=\"W. Europe Standard Time\" LanguagePackTag=\"de-DE\" />" +
                               "<Storages><StoreConfiguration HostName=\"HV1\" DatastoreName=\"x\" VmName=\"SAN-A\" /></Storages>" +
                               "<Network><Networks><NetworkBindingConfiguration Name=\"Management\" Type=\"Management\"><HostBindings>" +
                               "<NetworkHostBinding VirtualSwitch=\"SAN\" Host=\"HV1\" /></HostBindings></NetworkBindingConfiguration></Networks></Network></ConfigurationTemplate>");
            var c = controller.Configuration;
            (c.ClusterConnectionHost, c.ClusterConnectionUserName, c.SysprepIsoPath, c.XmlConfigurationPath) = ("cluster", "admin", iso, xml);

            // QueryData reads the XML; the host list comes from the storage entries, so only HV1
            // appears.
            Assert.False((await controller.QueryData()).IsFaulted);
            Assert.Equal(new[] { "HV1" }, c.Hypervisors);
            // Units are converted: RAM 16 becomes 16 × 1024 = 16384 MB, and disk 100 becomes 100
            // << 30 = 107374182400 bytes; the switch name SAN becomes NetworkSettingsTag.
            Assert.Equal((6, 16384L, 100L << 30, "de-DE", "SAN"), (c.CpuCount, c.RamSizeMb, c.DiskMaxSizeBytes, c.LanguagePackTag, c.NetworkSettingsTag));

            Assert.True(controller.CanEditConfiguration());
            // With both passwords unset, BuildWorkflow throws its validation message instead of
            // returning a faulted result.
            var invalid = await Assert.ThrowsAsync<Exception>(() => controller.BuildWorkflow());
            Assert.Equal("The password must have at least 8 characters.", invalid.Message);
            (c.AdministratorPassword, c.RalnezoAdminPassword) = (Password, Password);
            Assert.False((await controller.BuildWorkflow()).IsFaulted);
            // Once the workflow is built, the configuration is locked but VM resources stay
            // editable until Deploy.
            Assert.False(controller.CanEditConfiguration());
            Assert.True(controller.CanEditVmResources());

            var deployed = await controller.Deploy();
            Assert.False(deployed.IsFaulted);
            // The cluster query reports HV1 and HV2, but only HV1 is configured, so the single VM
            // is created, started, configured, grouped and integrated on HV1 alone.
            Assert.Equal(new[] { "Connect cluster", "Query HV1,HV2", "Create SAN-A on HV1 with HV1-disk1", "Start SAN-A", "Configure SAN-A", "Group SAN-A: SAN-A", "Integrate HV1" }, template.Ran);
            Assert.False(controller.CanEditVmResources());
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
            File.Delete(iso);
            File.Delete(xml);
        }

        [Fact]
        public async Task HypervScalability_DiscoversTheDeployment_AndAddsVmsOnlyOnOtherHypervisors()
        {
            var engine = await Select(new HypervTestTemplateDepot(), e => new HypervTemplateSelectionController(e), typeof(HypervGuestOsScalabilityTestTemplate));
            var controller = new HypervGuestOsScalabilityTemplateController(engine);
            var template = (HypervGuestOsScalabilityTestTemplate)controller.Template;
            var iso = TempFile("image");
            var commands = new List<string>();
            // The handler records the name of every command started, including those that go on to
            // throw, which the list asserted later relies on.
            controller.CommandStarting += (name, keys) => commands.Add(name);
            var c = controller.Configuration;
            (c.ClusterConnectionHost, c.ClusterConnectionUserName, c.SysprepIsoPath, c.AdministratorPassword, c.RalnezoAdminPassword) = ("cluster", "admin", iso, Password, Password);

            // Discover needs the initial connection host and throws without it.
            await Assert.ThrowsAsync<Exception>(() => controller.Discover());
            (c.InitialConnectionHost, c.InitialConnectionUserName) = ("SSY1", "admin");
            Assert.False((await controller.Discover()).IsFaulted);
            Assert.False((await controller.QueryData()).IsFaulted);
            // Of the queried HV1 and HV2, QueryData keeps only HV2, because HV1 already hosts the
            // discovered server.
            Assert.Equal(new[] { "HV2" }, c.Hypervisors);

            c.Hypervisors = new[] { "HV1", "HV2" };
            // BuildWorkflow checks the list again, so a list the user edits to include HV1 is
            // refused.
            var inUse = await Assert.ThrowsAsync<Exception>(() => controller.BuildWorkflow());
            Assert.Equal("Hypervisor 'HV1' already runs a server of the deployment.", inUse.Message);
            c.Hypervisors = new[] { "HV2" };
            Assert.False((await controller.BuildWorkflow()).IsFaulted);
            Assert.False((await controller.Deploy()).IsFaulted);

            // The new server SSY2 is created on HV2 only and joins the group of the discovered
            // SSY1.
            Assert.Equal(new[] { "Discover SSY1", "Connect cluster", "Query HV1,HV2", "Create SSY2 on HV2 with HV2-disk1", "Start SSY2", "Configure SSY2", "Group SSY1: SSY2", "Integrate HV2" }, template.Ran);
            // Discover and BuildWorkflow each appear twice because their first, throwing calls are
            // counted too.
            Assert.Equal(new[] { "Discover", "Discover", "QueryData", "BuildWorkflow", "BuildWorkflow", "Deploy" }, commands);
            Assert.True(controller.TemplateCompleted);
            engine.Exit();
            File.Delete(iso);
        }

        /// <summary>
        /// Each row pairs a TIN test template with the virtual machine id that its fake reports
        /// when it starts the VM.
        /// </summary>
        [Theory]
        [InlineData(typeof(TinHypervDeploymentTestTemplate), "8A7C")]
        [InlineData(typeof(TinEsxDeploymentTestTemplate), "vm-1")]
        public async Task TinDeployment_RunsEachStep_AndDeploysOnlyAnImageTheHypervisorHolds(Type type, string vm)
        {
            var engine = await Select(new TinTestTemplateDepot(), e => new TinTemplateSelectionController(e), type);
            // The ESX controller gets an ESX host and user in its configuration, which the Hyper-V
            // controller does not need; the cast gives both branches of the conditional the
            // interface type.
            ITinDeploymentTemplateController controller = type == typeof(TinEsxDeploymentTestTemplate)
                ? new TinEsxDeploymentTemplateController(engine) { Configuration = { EsxConnectionHost = "esx1", EsxConnectionUserName = "root" } }
                : (ITinDeploymentTemplateController)new TinHypervDeploymentTemplateController(engine);
            var c = controller.Configuration;

            Assert.False((await controller.ValidateEnvironment()).IsFaulted);
            Assert.False((await controller.PrepareEnvironment()).IsFaulted);
            Assert.False((await controller.QueryData()).IsFaulted);
            // QueryData selects the first network by default.
            Assert.Equal(c.Networks[0], c.SelectedNetwork);

            c.SelectedInventoryItem = "other.iso";
            // Deploy accepts only an item from Inventory; the refusal throws and leaves the
            // configuration editable.
            var refused = await Assert.ThrowsAsync<Exception>(() => controller.Deploy());
            Assert.Equal("Choose one of the hypervisor's images.", refused.Message);
            Assert.True(controller.CanEditConfiguration());
            c.SelectedInventoryItem = c.Inventory[0];
            Assert.False((await controller.Deploy()).IsFaulted);

            // The controller is typed by its interface, so the concrete test template's Ran log is
            // read through dynamic.
            var ran = (List<string>)((dynamic)engine.Template).Ran;
            // The fourth recorded step creates the TIN from the chosen image on the selected
            // network.
            Assert.Equal($"Create TIN from {c.Inventory[0]} on {c.SelectedNetwork}", ran[3]);
            Assert.Equal($"Start {vm}", ran.Last());
            // The id the start step used is stored back into the configuration.
            Assert.Equal(vm, c.VirtualMachineId);
            Assert.False(controller.CanEditConfiguration());
            Assert.True(controller.Me.TemplateCompleted);
            engine.Exit();
        }

        [Fact]
        public async Task TinEsx_QueryData_ReadsTheHostsIsoImagesAndPortGroups()
        {
            using (var esx = new FakeVCenter())
            {
                // The host's datastoreBrowser property points to browser-1, the object that the
                // datastore searches run on.
                esx.Add("HostSystem", "host-1", null, ("datastoreBrowser", "<val xsi:type=\"ManagedObjectReference\" type=\"HostDatastoreBrowser\">browser-1</val>"));
                esx.Add("Datastore", "datastore-1", null, ("name", FakeVCenter.Val("xsd:string", "datastore1")));
                esx.Add("Datastore", "datastore-2", null, ("name", FakeVCenter.Val("xsd:string", "nfs")));
                esx.Add("Network", "network-1", null, ("name", FakeVCenter.Val("xsd:string", "VM Network")));
                // One task is prepared per datastore, holding the search result: datastore1 lists
                // two .iso files and nfs lists none.
                foreach (var (datastore, files) in new[] { ("datastore1", "<file><path>tin.iso</path></file><file><path>old.iso</path></file>"), ("nfs", "") })
                    esx.Add("Task", "task-" + datastore, null, ("info", FakeVCenter.Val("TaskInfo",
                        $"<key>t</key><state>success</state><result xsi:type=\"HostDatastoreBrowserSearchResults\"><folderPath>[{datastore}]</folderPath>{files}</result>")));
                // The reply strips the brackets from the requested datastorePath, so
                // "[datastore1]" maps to task-datastore1 and each search finds its own prepared
                // result.
                esx.Replies["SearchDatastore_Task"] = request => $"<returnval type=\"Task\">task-{((string)request.Element(FakeVCenter.Vim + "datastorePath")).Trim('[', ']')}</returnval>";

                var engine = await Select(new TinTemplateDepot(), e => new TinTemplateSelectionController(e), typeof(TinEsxDeploymentTemplate));
                var controller = new TinEsxDeploymentTemplateController(engine);
                var c = controller.Configuration;
                // Without a host, QueryData throws before it sends any request.
                var missing = await Assert.ThrowsAsync<Exception>(() => controller.QueryData());
                Assert.Equal("The ESX host is missing.", missing.Message);

                (c.EsxConnectionHost, c.EsxConnectionUserName, c.EsxConnectionPassword) = (esx.SdkUrl, "root", Password);
                var result = await controller.QueryData();

                // ConstructMessage turns a faulted result into the failure text.
                Assert.False(result.IsFaulted, StepRunResult.ConstructMessage(result));
                // Each inventory entry joins the folder path and the file path, for example
                // "[datastore1] tin.iso"; the empty nfs result adds nothing.
                Assert.Equal(new[] { "[datastore1] tin.iso", "[datastore1] old.iso" }, c.Inventory);
                Assert.Equal(new[] { "VM Network" }, c.Networks);
                Assert.Equal("VM Network", c.SelectedNetwork);
                // Exactly one login is made, with the configured user name and password.
                var login = Assert.Single(esx.SoapRequests("Login"));
                Assert.Equal(("root", Password), ((string)login.Element(FakeVCenter.Vim + "userName"), (string)login.Element(FakeVCenter.Vim + "password")));
                // Every datastore search is limited to the pattern *.iso.
                Assert.All(esx.SoapRequests("SearchDatastore_Task"), s => Assert.Equal("*.iso", (string)s.Element(FakeVCenter.Vim + "searchSpec").Element(FakeVCenter.Vim + "matchPattern")));
                engine.Exit();
            }
        }

        [Fact]
        public async Task ProxmoxDeployment_QueriesTheCluster_AndBuildsOneVmPerNodeWithFreeNames()
        {
            var cluster = new ProxmoxStandIn();
            cluster.Users["root@pam"] = Password;
            foreach (var name in new[] { "pve1", "pve2", "pve3" })
            {
                var node = cluster.AddNode(name);
                // pve3 is offline, so it should drop out of the hypervisor list.
                node.Online = name != "pve3";
                // Each node has an image storage, an ISO storage, a free disk sdb and a disk sda
                // already used by LVM.
                node.Storages.Add(new ProxmoxStandIn.Storage { Id = "local-lvm", Content = "images,rootdir" });
                node.Storages.Add(new ProxmoxStandIn.Storage { Id = "local", Content = "iso" });
                node.Disks.Add(new ProxmoxStandIn.Disk { DevPath = "/dev/sdb", ByIdLink = $"/dev/disk/by-id/ata-{name}-b" });
                node.Disks.Add(new ProxmoxStandIn.Disk { DevPath = "/dev/sda", ByIdLink = $"/dev/disk/by-id/ata-{name}-a", Used = "LVM" });
                node.Bridges.Add("vmbr0");
            }
            // An existing VM named SSY2 on pve1 collides with the default computer name.
            var existing = new ProxmoxStandIn.Vm { Id = 100, Node = "pve1" };
            existing.Config["name"] = "SSY2";
            cluster.Vms.Add(existing);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (cluster.Start(port))
            {
                var engine = await Select(new ProxmoxTemplateDepot(), e => new ProxmoxTemplateSelectionController(e), typeof(ProxmoxGuestOsDeploymentTemplate));
                var controller = new ProxmoxGuestOsDeploymentTemplateController(engine);
                var c = controller.Configuration;
                var missing = await Assert.ThrowsAsync<Exception>(() => controller.QueryData());
                Assert.Equal("The cluster host is missing.", missing.Message);

                (c.ClusterConnectionHost, c.ClusterConnectionUserName, c.ClusterConnectionPassword) = ($"http://127.0.0.1:{port}", "root", "wrong");
                // A wrong password does not throw: QueryData returns a faulted result whose first
                // action holds the HTTP error of the ticket request.
                var refused = await controller.QueryData();
                Assert.True(refused.IsFaulted);
                Assert.Equal("POST access/ticket: 401 authentication failure", refused.Actions[0].Details.Text);

                c.ClusterConnectionPassword = Password;
                Assert.False((await controller.QueryData()).IsFaulted);
                // Only the online nodes pve1 and pve2 are listed.
                Assert.Equal(new[] { "pve1", "pve2" }, c.Hypervisors);
                // For pve1 this keeps the storage holding images and the unused disk's by-id link,
                // and leaves out the ISO-only storage and the LVM disk.
                Assert.Equal(new[] { "local-lvm", "/dev/disk/by-id/ata-pve1-b" }, c.AvailableStorage["pve1"]);
                Assert.Equal("vmbr0", c.NetworkSettingsTag);

                (c.SysprepIsoPath, c.AdministratorPassword, c.RalnezoAdminPassword) = ("local:iso/ssy.iso", Password, Password);
                // The name clash comes back as a faulted result, not an exception, unlike the
                // missing host.
                var taken = await controller.BuildWorkflow();
                Assert.True(taken.IsFaulted);
                Assert.Equal("The cluster already has virtual machines named SSY2.", taken.Actions[0].Details.Text);

                // The computer name is numbered per online node, giving SAN1 on pve1 and SAN2 on
                // pve2.
                c.ComputerName = "SAN";
                Assert.False((await controller.BuildWorkflow()).IsFaulted);
                Assert.Equal(new[] { "SAN1 on pve1: local-lvm /dev/disk/by-id/ata-pve1-b", "SAN2 on pve2: local-lvm /dev/disk/by-id/ata-pve2-b" },
                    c.Tasks.Select(t => $"{t.ComputerName} on {t.Hypervisor}: {string.Join(" ", t.Storage)}"));
                // Building the workflow assigns no VM ids.
                Assert.All(c.Tasks, t => Assert.Null(t.VirtualMachineId));
                Assert.False(controller.CanEditConfiguration());
                // The cluster's VM list request is the query that the name-clash check depends on.
                Assert.Contains("GET /api2/json/cluster/resources?type=vm", cluster.Requests);
                engine.Exit();
            }
        }
    }
}
