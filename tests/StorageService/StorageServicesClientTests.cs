/*
 * Replays the storage-service calls of a deployment against a StorageServicesStandIn. Deploy
 * builds the task list, starts the group's service on a free loopback port when none is running,
 * connects the agent, joins servers through AddServer and returns a StorageServicesClient. Each
 * test then makes client calls and checks the service's collections directly. ExistingGroup sets
 * up a group first and records its host ids, which puts Deploy into add-node mode. In that mode
 * every task's server is joined, and the client is told which servers were already configured.
 * Dispose disconnects the agent and stops the host when they were created.
 */
namespace EvveVex.Tests.StorageService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using EvveVex.Executive;
    using EvveVex.Executive.Scsi;
    using EvveVex.NonEventingServiceAgent;
    using global::StorageService;
    using vSphereVirtualSANWizard;
    using Xunit;

    /// <summary>
    /// The storage-service calls DeploymentProgressWindow.DeploymentTask makes after the VMs are up, in
    /// its order and with the inputs it builds, through the agent and StorageServicesClient against the
    /// stand-in on loopback; each result is read back from the stand-in's state.
    /// </summary>
    public class StorageServicesClientTests : IDisposable
    {
        private static readonly NetworkCredential Administrator = new NetworkCredential("administrator", "Secret1");
        /// <summary>
        /// Each pair is an ESXi host name and the name of the VM deployed on it; the VM's server is
        /// reached as the VM name plus DnsSuffix.
        /// </summary>
        private static readonly (string esxi, string vm) Esx1 = ("esx1.lab.local", "ssv1");
        private static readonly (string esxi, string vm) Esx2 = ("esx2.lab.local", "ssv2");
        private const string DnsSuffix = ".lab.local";
        private const string VCenter = "vcenter.lab.local";

        private StorageServicesStandIn mService;
        private IDisposable mHost;
        private NonEventingServiceAgent mAgent;
        /// <summary>
        /// Host ids of servers configured before this deployment; empty for a new group, filled by
        /// ExistingGroup.
        /// </summary>
        private string[] mConfiguredHostIds = new string[0];
        /// <summary>
        /// The task list Deploy builds, which CreatePools and the vCenter CreateHosts receive.
        /// </summary>
        private ObservableCollectionThreadSafe<DeploymentTask> mTasks;

        public void Dispose()
        {
            // The null checks cover a test that ends before StartGroup has run.
            mAgent?.Disconnect();
            mHost?.Dispose();
        }

        /// <summary>
        /// Starts the service of the group's first server and connects to it.
        /// </summary>
        private void StartGroup(string server)
        {
            // Binding to port 0 picks a free loopback port, which is released for the service's
            // host to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            mService = new StorageServicesStandIn(server, Administrator);
            mHost = mService.Start(port);
            mAgent = new NonEventingServiceAgent();
            mAgent.ConnectToServer("127.0.0.1:" + port, Administrator);
        }

        /// <summary>
        /// The group of an earlier deployment, whose servers the add-node run reads as configured.
        /// </summary>
        private void ExistingGroup(string server)
        {
            StartGroup(server);
            // A client with no configured hosts reads the group's current host ids, which later
            // Deploy calls pass on as the configured set.
            mConfiguredHostIds = new StorageServicesClient(mAgent, null).GetHostIds();
        }

        /// <summary>
        /// The deployment tasks of CreateDeploymentTasks (DHCP management network), the servers joined
        /// as CreateServerGroup joins them (a new group's first server made it), and the client.
        /// </summary>
        private StorageServicesClient Deploy(params (string esxi, string vm)[] hosts)
        {
            mTasks = new ObservableCollectionThreadSafe<DeploymentTask>();
            foreach (var host in hosts)
            {
                mTasks.Add(new DeploymentTask
                {
                    Index = mTasks.Count,
                    Hostname = host.esxi,
                    Server = host.vm,
                    DeploymentJob = new DeploymentJob { Host = host.esxi, VmName = host.vm, HostNameOrAddress = host.vm + DnsSuffix }
                });
            }

            // For a new group, the first task's server name becomes the service's host name, so
            // that server is the group's first member.
            if (mService == null)
                StartGroup(mTasks[0].DeploymentJob.HostNameOrAddress);
            // A new group already contains its first server, so joining starts at index 1; in
            // add-node mode every deployed server is new and joining starts at 0. For example,
            // Deploy(Esx1, Esx2) on a new group calls AddServer only for ssv2.lab.local.
            var startIndex = mConfiguredHostIds.Any() ? 0 : 1;
            for (int i = startIndex; i < mTasks.Count; i++)
                mAgent.Service.AddServer(mTasks[i].DeploymentJob.HostNameOrAddress, nofo: true);
            // The client gets the configured host ids so it can tell earlier servers from new
            // ones, as the add-node pool test shows.
            return new StorageServicesClient(mAgent, mConfiguredHostIds);
        }

        private string ServerId(string vm)
        {
            // Servers are looked up by their full DNS name, the VM name plus DnsSuffix.
            return mService.Servers.Single(s => s.HostName == vm + DnsSuffix).Id;
        }

        private PhysicalDiskData AddDisk(string vm, string uuid, bool inUse = false, bool partitioned = false)
        {
            // Each disk's id is its uuid in braces and its size is 10 GB; inUse and partitioned
            // mark disks the pool test expects to stay out of pools.
            var disk = new PhysicalDiskData { Id = "{" + uuid + "}", HostId = ServerId(vm), UniqueIdentifier = uuid, Size = new DataSize("10GB"), InUse = inUse, Partitioned = partitioned };
            mService.PhysicalDisks.Add(disk);
            return disk;
        }

        /// <summary>
        /// RegistervCenter's hostsData: each VM name with its ESXi host and the host's iSCSI HBA.
        /// </summary>
        private static Dictionary<string, Tuple<string, string[]>> HostsData(params (string esxi, string vm)[] hosts)
        {
            // Keyed by VM name; each value pairs the ESXi host name with one initiator name
            // derived from the host's short name.
            return hosts.ToDictionary(h => h.vm, h => Tuple.Create(h.esxi, new[] { Iqn(h.esxi) }));
        }

        private static string Iqn(string esxi)
        {
            // Uses the text before the first dot, so esx1.lab.local yields a name ending in :esx1.
            return "iqn.1998-01.com.vmware:" + esxi.Split('.')[0];
        }

        // The server group.

        [Fact]
        public void JoinsEachDeployedServerToTheGroup()
        {
            var client = Deploy(Esx1, Esx2);

            // Both servers are joined in task order, and each carries the group's id.
            Assert.Equal(new[] { "ssv1.lab.local", "ssv2.lab.local" }, mService.Servers.Select(s => s.HostName));
            Assert.All(mService.Servers, s => Assert.Equal(mService.Group.Id, s.GroupId));
            // GetHostIds returns the server ids in the order the service lists the servers.
            Assert.Equal(mService.Servers.Select(s => s.Id), client.GetHostIds());
        }

        [Fact]
        public void NamesTheGroupAndKeepsItsDescription()
        {
            var client = Deploy(Esx1);
            // The description is set outside the client so the test can show it is sent back
            // unchanged.
            mService.Group.Description = "Made by the installer";

            // SetServerGroupProperties of the window.
            var group = mAgent.Service.GetServerGroups().Single(g => g.OurGroup);
            // Only the group flagged OurGroup is renamed; its current description is passed back
            // so the call keeps it.
            mAgent.Service.SetServerGroupProperties(group.Id, "Cluster A", group.Description);

            Assert.Equal("Cluster A", mService.Group.Alias);
            Assert.Equal("Made by the installer", mService.Group.Description);
            // GetOurGroupID resolves to that same group.
            Assert.Equal(mService.Group.Id, client.GetOurGroupID());
        }

        [Fact]
        public void AddsTheVasaUserWithTheTwoProductRolesOnly()
        {
            var client = Deploy(Esx1);
            // The roles present before the extra one is added are the product roles the new user
            // must get.
            var productRoles = mService.Roles.Select(r => r.Id).ToArray();
            // A role added after the product roles, which must not be granted.
            mService.Roles.Add(new RoleData { Id = "{0F3B3C55-1B8E-4D0C-9A51-3C1D2E4F5A6B}" });

            client.AddNewUser("ralnezoVasa");

            var user = Assert.Single(mService.Users);
            Assert.Equal("ralnezoVasa", user.Name);
            // The user is granted exactly the earlier roles, in their listed order, and not the
            // extra one.
            Assert.Equal(productRoles, mService.UserRoles.Where(r => r.UserId == user.Id).Select(r => r.RoleId));
        }

        // Disk pools.

        [Fact]
        public void CreatesAPoolOnEachServerFromItsFreeDisksAndMakesItTheMapStore()
        {
            var client = Deploy(Esx1, Esx2);
            // ssv1 gets one free disk, one in use and one partitioned; ssv2 gets two free disks.
            var free1 = AddDisk("ssv1", "naa.6000c291");
            AddDisk("ssv1", "naa.6000c292", inUse: true);
            AddDisk("ssv1", "naa.6000c293", partitioned: true);
            var free2 = AddDisk("ssv2", "naa.6000c294");
            var free3 = AddDisk("ssv2", "naa.6000c295");
            // Only Esx1 has storage settings, keyed by its ESXi host name: an SAU size of 256 and
            // the device naa.6000c291 at tier 1.
            var poolSection = new PoolSettingConfigurationSection
            {
                HostStorageSettings = new Dictionary<string, HostStorageSettings>
                {
                    [Esx1.esxi] = new HostStorageSettings
                    {
                        HostName = Esx1.esxi,
                        SauSize = "256",
                        MaxTier = 3,
                        StorageDevices = new List<StorageDeviceItem> { new StorageDeviceItem { DevicePath = "/vmfs/devices/disks/naa.6000c291", Tier = 1 } }
                    }
                }
            };

            // The tasks link each VM's server to its ESXi host, which is how ssv1's pool picks up
            // Esx1's settings.
            client.CreatePools(mTasks, poolSection);

            var pool1 = mService.Pools.Single(p => p.ServerId == ServerId("ssv1"));
            var pool2 = mService.Pools.Single(p => p.ServerId == ServerId("ssv2"));
            Assert.Equal(2, mService.Pools.Count);
            // Only ssv1's free disk goes into its pool; the in-use and partitioned disks stay out.
            Assert.Equal(new[] { free1.Id }, mService.PoolDisks[pool1.Id]);
            Assert.Equal(new[] { free2.Id, free3.Id }, mService.PoolDisks[pool2.Id]);
            // The SAU size 256 without a unit yields 256 MB chunks; ssv2 has no settings and gets
            // 128 MB.
            Assert.Equal(new DataSize("256MB"), pool1.ChunkSize);
            Assert.Equal(new DataSize("128MB"), pool2.ChunkSize);
            Assert.Equal("Disk pool 1", pool1.Alias);
            // Disks placed in a pool are marked in use.
            Assert.True(free1.InUse && free2.InUse && free3.InUse);
            // Each server's map store is set to its own new pool.
            Assert.Equal(pool1.Id, mService.MapStores[pool1.ServerId]);
            Assert.Equal(pool2.Id, mService.MapStores[pool2.ServerId]);
        }

        [Fact]
        public void AddingANodeCreatesAPoolOnTheNewServerOnly()
        {
            // ssv1 belongs to an earlier deployment, so Deploy(Esx2) runs in add-node mode and
            // joins ssv2 from index 0.
            ExistingGroup("ssv1" + DnsSuffix);
            var client = Deploy(Esx2);
            var configuredDisk = AddDisk("ssv1", "naa.6000c291");
            var newDisk = AddDisk("ssv2", "naa.6000c294");

            // No host has settings here, so the new pool takes the defaults.
            client.CreatePools(mTasks, new PoolSettingConfigurationSection { HostStorageSettings = new Dictionary<string, HostStorageSettings>() });

            var pool = Assert.Single(mService.Pools);
            Assert.Equal(ServerId("ssv2"), pool.ServerId);
            Assert.Equal(new[] { newDisk.Id }, mService.PoolDisks[pool.Id]);
            // The configured server's free disk is left alone, which depends on the configured
            // host ids given to the client.
            Assert.False(configuredDisk.InUse);
        }

        // ESXi hosts and the virtual disk served to them.

        [Fact]
        public void RegistersTheEsxiHostsWithTheirPortsAndServesThemTheVirtualDisk()
        {
            var client = Deploy(Esx1, Esx2);
            // Esx1's initiator logged in to a target before, so the service knows its port unassigned.
            mService.Ports.Add(new ScsiPortData { Id = "{B0A6C7E1-0000-4000-8000-000000000001}", PortName = Iqn(Esx1.esxi), PortMode = ScsiMode.Initiator });

            // Registers one client host per entry of the VM dictionary and returns them with their
            // ids.
            var hosts = client.CreateHosts(HostsData(Esx1, Esx2));
            // The virtual disk DiskInstallAction made on the first server.
            mService.VirtualDisks.Add(new VirtualDiskData { Id = "{5D3F1B7A-0000-4000-8000-000000000001}" });
            // ServeDisk returns the hosts it served the disk to, here all of them.
            var served = client.ServeDisk("{5D3F1B7A-0000-4000-8000-000000000001}", hosts);

            Assert.Equal(new[] { Esx1.esxi, Esx2.esxi }, mService.Clients.Select(c => c.HostName));
            Assert.Equal(mService.Clients.Select(c => c.Id), hosts.Select(h => h.Id));
            Assert.Equal(hosts, served);
            foreach (var esxi in mService.Clients)
            {
                // Each ESXi client is matched to the server of the VM that runs on it.
                var server = mService.Servers.Single(s => s.HostName == (esxi.HostName == Esx1.esxi ? "ssv1" : "ssv2") + DnsSuffix);
                // Each client gets the ALUA policy for VMware, is linked to its server in both
                // directions, owns its initiator port and is mapped to the virtual disk.
                Assert.Equal(PathPolicy.ALUAForVMware, esxi.PathPolicy);
                Assert.Equal(new[] { server.Id }, mService.ClientServers[esxi.Id]);
                Assert.Equal(esxi.Id, server.HypervisorHostId);
                Assert.Equal(esxi.Id, mService.Ports.Single(p => p.PortName == Iqn(esxi.HostName)).HostId);
                Assert.Contains(Tuple.Create(esxi.Id, "{5D3F1B7A-0000-4000-8000-000000000001}"), mService.Mappings);
            }
        }

        [Fact]
        public void ReusesTheHostOwningAnHbaAndStopsAtAServerNotInTheGroup()
        {
            var client = Deploy(Esx1);
            // A client registered earlier under a short name already owns the port of Esx1's
            // initiator.
            var known = new ClientHostData { Id = "{C11E47A0-0000-4000-8000-000000000001}", HostName = "esx1", Type = ClientMachineType.Other };
            mService.Clients.Add(known);
            mService.Ports.Add(new ScsiPortData { Id = "{B0A6C7E1-0000-4000-8000-000000000001}", HostId = known.Id, PortName = Iqn(Esx1.esxi), PortMode = ScsiMode.Initiator });

            // The second entry names ssv9, which is not a group server; only the reused host comes
            // back.
            var hosts = client.CreateHosts(HostsData(Esx1, ("esx9.lab.local", "ssv9")));

            Assert.Equal(known.Id, Assert.Single(hosts).Id);
            // The existing host object is reused: its name is kept, its path policy is set, it
            // becomes ssv1's hypervisor host and no port is added.
            Assert.Same(known, Assert.Single(mService.Clients));
            Assert.Equal("esx1", known.HostName);
            Assert.Equal(PathPolicy.ALUAForVMware, known.PathPolicy);
            Assert.Equal(known.Id, mService.Servers[0].HypervisorHostId);
            Assert.Single(mService.Ports);
        }

        // The vCenter connector.

        [Fact]
        public void RegistersTheVCenterAndMakesItsHostsTheServersHypervisors()
        {
            var client = Deploy(Esx1, Esx2);
            var registered = client.CreateHosts(HostsData(Esx1, Esx2));
            // The service will report both ESXi hosts for this vCenter.
            mService.VimHosts[VCenter] = new[] { Esx1.esxi, Esx2.esxi };

            // The map from VM names to ESXi host names lets the vCenter's hosts be matched to
            // servers.
            var hypervisors = client.CreateHosts(VCenter, "administrator@vsphere.local", "VcSecret1",
                mTasks.ToDictionary(t => t.DeploymentJob.VmName, t => t.Hostname));

            // Exactly one connector is registered, holding the vCenter credential given.
            var connector = Assert.Single(mService.Connectors);
            Assert.Equal("administrator@vsphere.local", connector.Binding.Username);
            Assert.Equal("VcSecret1", connector.Binding.Password);
            // The vCenter's hosts take over the ids of the client hosts registered before, and
            // every client is now a VimClientHostData bound to the connector.
            Assert.Equal(registered.Select(h => h.Id), hypervisors.Select(h => h.Id));
            Assert.All(mService.Clients, c => Assert.Equal(connector.Id, Assert.IsType<VimClientHostData>(c).ConnectorId));
            // Each server's hypervisor host is the vCenter host of its ESXi, and each such host
            // serves exactly that server.
            Assert.Equal(hypervisors.Select(h => h.Id), mService.Servers.Select(s => s.HypervisorHostId));
            Assert.Equal(mService.Servers.Select(s => new[] { s.Id }), hypervisors.Select(h => mService.ClientServers[h.Id]));
        }

        [Fact]
        public void AddingANodeRegistersTheVCenterAgainWithTheNewCredential()
        {
            ExistingGroup("ssv1" + DnsSuffix);
            mService.VimHosts[VCenter] = new[] { Esx1.esxi };
            // The earlier deployment's connector, with the old password, already made Esx1's host
            // ssv1's hypervisor.
            mService.RegisterVimConnector(new ConnectionBinding { Endpoint = VCenter, Username = "administrator@vsphere.local", Password = "Old1" }, false, true, false);
            mService.SetHypervisorHost(mService.Servers[0].Id, mService.Clients[0].Id);
            var client = Deploy(Esx2);
            // The vCenter now reports the new ESXi host as well.
            mService.VimHosts[VCenter] = new[] { Esx1.esxi, Esx2.esxi };

            var hypervisors = client.CreateHosts(VCenter, "administrator@vsphere.local", "New2",
                mTasks.ToDictionary(t => t.DeploymentJob.VmName, t => t.Hostname));

            // The existing connector is updated with the new password rather than a second
            // connector being added.
            Assert.Equal("New2", Assert.Single(mService.Connectors).Binding.Password);
            // Only the new server's hypervisor is returned, because ssv1 was already configured.
            var hypervisor = Assert.Single(hypervisors);
            Assert.Equal(Esx2.esxi, hypervisor.HostName);
            Assert.Equal(hypervisor.Id, mService.Servers.Single(s => s.Id == ServerId("ssv2")).HypervisorHostId);
        }
    }
}
