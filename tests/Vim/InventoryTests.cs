/*
 * Checks the vCenter inventory readers against a FakeVCenter filled with managed objects. Each
 * test adds objects with their parent path and property values, opens a connection, and runs the
 * program's DatacenterRetriever or CustomFieldsManager over it. Host and Datastore build the
 * property sets the retriever reads, so a test varies only connection state, maintenance mode,
 * datastore type, UUID and accessibility. The assertions pin which hosts, datastores and VMs pass
 * the retriever's filters, how a datacenter filter drops another datacenter's hosts, and that a
 * saved configuration reads back in host order.
 */
namespace EvveVex.Tests.Vim
{
    using System.Linq;
    using System.Reflection;
    using vSphereVirtualSANWizard;
    using Vim25Api;
    using Xunit;
    using static FakeVCenter;

    public class InventoryTests
    {
        /// <summary>
        /// Property set of a HostSystem. Datastores become a list of Datastore references by ID,
        /// the statuses are fixed at green overall and yellow config, and the host is always
        /// powered on, so only the connection state and the maintenance flag vary between hosts.
        /// </summary>
        private static (string, string)[] Host(string name, string connection, bool maintenance, params string[] datastores) => new[]
        {
            ("name", Val("xsd:string", name)),
            ("datastore", Val("ArrayOfManagedObjectReference", string.Concat(datastores.Select(d => $"<ManagedObjectReference type=\"Datastore\">{d}</ManagedObjectReference>")))),
            ("overallStatus", Val("ManagedEntityStatus", "green")),
            ("configStatus", Val("ManagedEntityStatus", "yellow")),
            ("runtime.connectionState", Val("HostSystemConnectionState", connection)),
            ("runtime.powerState", Val("HostSystemPowerState", "poweredOn")),
            ("runtime.inMaintenanceMode", Val("xsd:boolean", maintenance ? "true" : "false")),
        };

        /// <summary>
        /// Property set of a Datastore. Info carries a vmfs block only when a UUID is given, so a
        /// null UUID with NasDatastoreInfo makes a non-VMFS store. Info reports 1 byte free while
        /// summary reports 700 of 900, which lets a test tell which source the free space came
        /// from.
        /// </summary>
        private static (string, string)[] Datastore(string name, string infoType, string uuid, bool accessible) => new[]
        {
            ("info", Val(infoType, $"<name>{name}</name><freeSpace>1</freeSpace><maxVirtualDiskCapacity>1</maxVirtualDiskCapacity>" +
                                   (uuid == null ? "" : $"<vmfs><type>VMFS</type><name>{name}</name><capacity>900</capacity><blockSizeMb>1</blockSizeMb><uuid>{uuid}</uuid><local>true</local></vmfs>"))),
            ("summary", Val("DatastoreSummary", $"<name>{name}</name><capacity>900</capacity><freeSpace>700</freeSpace><accessible>{(accessible ? "true" : "false")}</accessible><type>VMFS</type>")),
        };

        [Fact]
        public void RetrieverListsDatacentersReachableHostsTheirOwnVmfsDatastoresAndVmNames()
        {
            using (var vc = new FakeVCenter())
            {
                // Parent path shared by every object in this test: the root folder, then the
                // datacenter.
                var dc = new[] { "group-d1", "datacenter-2" };
                vc.Add("Datacenter", "datacenter-2", null, ("name", Val("xsd:string", "DC1")));
                // esx1 sees one datastore of each case: local VMFS, VMFS shared with esx4, NFS,
                // and inaccessible VMFS.
                vc.Add("HostSystem", "host-10", dc, Host("esx1", "connected", false, "ds-1", "ds-2", "ds-3", "ds-4"));
                // esx2 is connected but in maintenance, and esx3 is disconnected.
                vc.Add("HostSystem", "host-11", dc, Host("esx2", "connected", true, "ds-5"));
                vc.Add("HostSystem", "host-12", dc, Host("esx3", "disconnected", false, "ds-5"));
                vc.Add("HostSystem", "host-13", dc, Host("esx4", "connected", false, "ds-2"));
                vc.Add("Datastore", "ds-1", dc, Datastore("local1", "VmfsDatastoreInfo", "u-1", true));
                vc.Add("Datastore", "ds-2", dc, Datastore("shared", "VmfsDatastoreInfo", "u-2", true));
                vc.Add("Datastore", "ds-3", dc, Datastore("nfs", "NasDatastoreInfo", null, true));
                vc.Add("Datastore", "ds-4", dc, Datastore("offline", "VmfsDatastoreInfo", "u-4", false));
                vc.Add("Datastore", "ds-5", dc, Datastore("local2", "VmfsDatastoreInfo", "u-5", true));
                vc.Add("VirtualMachine", "vm-1", dc, ("name", Val("xsd:string", "node1")), ("config", Val("VirtualMachineConfigInfo", "<name>node1</name><template>false</template>")));
                // A template VM, which the datacenter's VM names are expected to leave out.
                vc.Add("VirtualMachine", "vm-2", dc, ("name", Val("xsd:string", "tmpl")), ("config", Val("VirtualMachineConfigInfo", "<name>tmpl</name><template>true</template>")));
                var connection = vc.Connection();
                var retriever = new DatacenterRetriever(connection.VimService, vc.SupportLib(connection), null, null);

                retriever.QueryMasterDatacenterData();

                var datacenter = Assert.Single(retriever.Datacenters.Values);
                Assert.Equal("DC1", datacenter.Name);
                // Expected healthy although the config status is yellow.
                Assert.True(datacenter.Health.IsHealthy);
                Assert.Equal(new[] { "node1" }, datacenter.VirtualMachineNames);
                // Only connected hosts out of maintenance remain: esx2 (maintenance) and esx3
                // (disconnected) are dropped.
                Assert.Equal(new[] { "esx1", "esx4" }, retriever.HostInventory.Select(h => h.Name));
                // Of esx1's four datastores only local1 counts as its own storage: shared is also
                // on esx4, nfs has no vmfs block and offline is not accessible.
                var local = Assert.Single(retriever.HostInventory[0].Storage.Datastores);
                Assert.Equal("local1", local.name);
                // 700 comes from the summary, not from the info's 1.
                Assert.Equal(700, local.freeSpace);
                // The pool's datastore choices also take the shared VMFS store, but still not the
                // NFS or the inaccessible one.
                Assert.Equal(new[] { "local1", "shared" }, retriever.HostInventory[0].PoolExpertConfig.Datastores.Select(d => d.name));
                // esx4's only datastore is shared with esx1, so it has no datastore of its own.
                Assert.Empty(retriever.HostInventory[1].Storage.Datastores);
                Assert.Equal("host-10", retriever.HostInventory[0].Reference.Value);
            }
        }

        [Fact]
        public void ChoosingADatacenterWithoutReachableHostsLeavesNoHostOfAnother()
        {
            using (var vc = new FakeVCenter())
            {
                vc.Add("Datacenter", "datacenter-2", null, ("name", Val("xsd:string", "DC1")));
                vc.Add("Datacenter", "datacenter-3", null, ("name", Val("xsd:string", "DC2")));
                vc.Add("HostSystem", "host-10", new[] { "group-d1", "datacenter-2" }, Host("esx1", "connected", false));
                // DC2's only host is disconnected, so after the query only esx1 of DC1 is in the
                // inventory.
                vc.Add("HostSystem", "host-11", new[] { "group-d1", "datacenter-3" }, Host("esx2", "disconnected", false));
                var connection = vc.Connection();
                var retriever = new DatacenterRetriever(connection.VimService, vc.SupportLib(connection), null, null);
                retriever.QueryMasterDatacenterData();
                Assert.Single(retriever.HostInventory);

                // The datacenter filter QueryAdditionalInfo starts with.
                typeof(DatacenterRetriever).GetMethod("FilterOutBySelectedDC", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(retriever, new object[] { "DC2" });

                // Filtering to DC2 removes DC1 together with its host, leaving the inventory empty
                // rather than keeping esx1.
                Assert.Equal("DC2", Assert.Single(retriever.Datacenters.Values).Name);
                Assert.Empty(retriever.HostInventory);
            }
        }

        [Fact]
        public void SavedConfigurationLoadsBackWithThePreviousNodes()
        {
            using (var vc = new FakeVCenter())
            {
                vc.Add("Datacenter", "datacenter-2", null, ("name", Val("xsd:string", "DC1")));
                var connection = vc.Connection();
                var lib = vc.SupportLib(connection);
                var dcRef = new ManagedObjectReference { type = "Datacenter", Value = "datacenter-2" };
                var datacenter = new DatacenterEntity(dcRef, "DC1");
                // Builds a one-host configuration targeting host-<host> with VM name vm and
                // datastore ds-<host>, plus the AutoCreatePool flag, so a section value can be
                // checked after the round trip.
                DeploymentConfiguration Config(string host, string vm)
                {
                    var entity = new HostEntity(datacenter, new ManagedObjectReference { type = "HostSystem", Value = "host-" + host }, host) { IsDeploymentTarget = true, VmName = vm };
                    entity.Storage.TargetDatastore = new VmfsDatastoreInfo { name = "ds-" + host };
                    var config = new DeploymentConfiguration { Inventory = new[] { entity } };
                    config.GetSection<VmConfigurationSection>().AutoCreatePool = true;
                    return config;
                }
                var manager = new CustomFieldsManager(connection.VimService, lib, dcRef, null);
                // Nothing has been saved yet on this datacenter.
                Assert.False(manager.ConfigurationExists());

                // Saved in reverse order; the load below expects the hosts ordered esx1, esx2.
                manager.SaveConfiguration(Config("esx2", "DCS-esx2"), Config("esx1", "DCS-esx1"));

                // A second manager over the same datacenter reads what the first stored on the
                // fake server.
                var reread = new CustomFieldsManager(connection.VimService, lib, dcRef, null);
                Assert.True(reread.ConfigurationExists());
                var loaded = reread.LoadConfiguration();
                Assert.Equal(new[] { "esx1", "esx2" }, loaded.TargetHosts.Select(h => h.Name));
                Assert.Equal(new[] { "DCS-esx1", "DCS-esx2" }, loaded.TargetHosts.Select(h => h.VmName));
                // Index 1 is esx2 after ordering, so its datastore must stay matched to its host.
                Assert.Equal("ds-esx2", loaded.TargetHosts[1].Storage.TargetDatastore.name);
                Assert.Equal("datacenter-2", loaded.TargetHosts[0].Datacenter.Reference.Value);
                Assert.True(loaded.GetSection<VmConfigurationSection>().AutoCreatePool);
                // The custom field definition is requested once for the whole save, not once per
                // configuration.
                Assert.Single(vc.SoapRequests("AddCustomFieldDef"));
            }
        }
    }
}
