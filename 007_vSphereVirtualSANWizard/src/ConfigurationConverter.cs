/*
 * Converts between the in-memory DeploymentConfiguration and a flat storable form made of names,
 * identifiers, flags and IP address strings. ToStorable takes the datacenter from the first target
 * host and copies each target host with its datastore names. It then flattens the network
 * section's port groups and copies two flags from the VM section. FromStorable goes the other way:
 * it builds fresh entity objects, links every host to one new datacenter entity and marks each
 * host as a deployment target. It then rebuilds the port groups, restoring host ports only for
 * groups of type Target.
 */
using Vim25Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Converts configuration objects to and from storable objects.
    /// </summary>
    public class ConfigurationConverter
    {
        /// <summary>
        /// Converts a <see cref="DeploymentConfiguration"/> into a <see cref="StorableConfiguration"/>.
        /// </summary>
        /// <param name="configuration"><see cref="DeploymentConfiguration"/> object.</param>
        /// <returns></returns>
        public static StorableConfiguration ToStorable(DeploymentConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var storableConfig = new StorableConfiguration();
            var storableHosts = new List<StorableHost>();

            // Convert to StorableHost objects
            if (configuration.TargetHosts.Length > 0)
            {
                // Only the first host's datacenter is stored, and one datacenter is kept for all
                // hosts. With no target hosts, Datacenter stays unset, and FromStorable later
                // rejects the result.
                var datacenter = configuration.TargetHosts[0].Datacenter;
                storableConfig.Datacenter = new StorableDatacenter
                {
                    DatacenterId = datacenter.Reference,
                    Name = datacenter.Name
                };

                foreach (var host in configuration.TargetHosts)
                {
                    // Datastores keep only their names, so FromStorable gets back
                    // VmfsDatastoreInfo objects that hold nothing but a name.
                    var storableHost = new StorableHost
                    {
                        HostId = host.Reference,
                        Name = host.Name,
                        VmName = host.VmName,
                        VmNameOrAddress = host.VmNameOrAddress,
                        PortIndex = host.PortIndex,
                        Datastores = host.Storage.Datastores
                        .Select(ds => new StorableDatastore()
                        {
                            Name = ds.name
                        }).ToArray()
                    };
                    // A host with no target datastore leaves TargetDatastore unset in the storable
                    // host.
                    if (host.Storage.TargetDatastore != null)
                    {
                        storableHost.TargetDatastore = new StorableDatastore()
                        {
                            Name = host.Storage.TargetDatastore.name
                        };
                    }
                    storableHosts.Add(storableHost);
                }
            }
            storableConfig.Hosts = storableHosts.ToArray();

            // Store Port Group configuration
            var netConfig = configuration.GetSection<NetConfigurationSection>();
            var portGroups = new List<StorablePortGroup>();
            // With no virtual network, PortGroups ends up as an empty array rather than null.
            if (netConfig.VirtualNetwork != null)
            {
                foreach (var pg in netConfig.VirtualNetwork.PortGroups)
                {
                    // Serialize right away
                    var storable = new StorablePortGroup
                    {
                        Name = pg.Name,
                        Network = string.Format("{0}", pg.Network),
                        Cidr = pg.Cidr,
                        DefaultGateway = string.Format("{0}", pg.DefaultGateway),
                        UseDhcp = pg.UseDhcp,
                        GroupType = pg.GroupType
                    };
                    if (pg.DnsServers != null)
                    {
                        storable.DnsServers = pg.DnsServers.Select(ip => ip.ToString()).ToArray();
                    }
                    if (pg.Ports != null)
                    {
                        storable.Ports = pg.Ports.Select(ip => ip.ToString()).ToArray();
                    }
                    // Host ports are written only for ExtendedVmPortGroup instances; plain port
                    // groups have none to store.
                    if (pg is ExtendedVmPortGroup extPortGroup && extPortGroup.HostPorts != null)
                    {
                        storable.HostPorts = extPortGroup.HostPorts.Select(ip => ip.ToString()).ToArray();
                    }
                    storable.Compatibility = pg.Compatibility;
                    portGroups.Add(storable);

                    // An empty binding list leaves StaticIpBindings at its default instead of
                    // storing an empty array.
                    if (pg.StaticIpBindings.Any())
                    {
                        storable.StaticIpBindings = pg.StaticIpBindings.Select(b => new StorableStaticIpBinding
                        {
                            HostName = b.HostName,
                            StaticIp = b.StaticIp.ToString()
                        }).ToArray();
                    }
                }
            }
            storableConfig.PortGroups = portGroups.ToArray();
            // Both flags are read from the same VmConfigurationSection and are restored from it by
            // FromStorable.
            storableConfig.RegisterVCenterAsHost = configuration.GetSection<VmConfigurationSection>().RegisterVCenterAsHost;
            storableConfig.AutoCreatePool = configuration.GetSection<VmConfigurationSection>().AutoCreatePool;
            return storableConfig;
        }

        /// <summary>
        /// Creates a <see cref="DeploymentConfiguration"/> from a <see cref="StorableConfiguration"/>.
        /// </summary>
        /// <param name="configuration"><see cref="StorableConfiguration"/> object.</param>
        /// <returns></returns>
        public static DeploymentConfiguration FromStorable(StorableConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            // The datacenter is required. For example, a configuration saved with zero target
            // hosts has no datacenter and fails here.
            if (configuration.Datacenter == null)
            {
                throw new Exception(Properties.Resources.MSG_STORABLE_DATACENTER_NOT_FOUND);
            }

            // Create in-memory objects and use them to replace the deserialized ones
            var result = new DeploymentConfiguration();
            // A single DatacenterEntity is created, and every rebuilt host references that same
            // object.
            var datacenter = new DatacenterEntity(configuration.Datacenter.DatacenterId, configuration.Datacenter.Name);
            var inventory = new List<HostEntity>();

            if (configuration.Hosts != null)
            {
                foreach (var host in configuration.Hosts)
                {
                    var hostEntity = new HostEntity(datacenter, host.HostId, host.Name)
                    {
                        VmName = host.VmName,
                        VmNameOrAddress = host.VmNameOrAddress,
                        PortIndex = host.PortIndex,
                        IsDeploymentTarget = true //Only used for hosts ready to deployment targets, not for all hosts in an inventory.
                    };
                    if (host.Datastores != null)
                    {
                        // Names are appended to the new host's existing datastore list; every
                        // other VmfsDatastoreInfo field stays at its default.
                        hostEntity.Storage.Datastores.AddRange(host.Datastores.Select(ds => new VmfsDatastoreInfo
                        {
                            name = ds.Name
                        }));
                    }
                    if (host.TargetDatastore != null)
                    {
                        hostEntity.Storage.TargetDatastore = new VmfsDatastoreInfo { name = host.TargetDatastore.Name };
                    }
                    inventory.Add(hostEntity);
                }
            }
            // The rebuilt hosts go into Inventory. A null Hosts array gives an empty inventory.
            result.Inventory = inventory.ToArray();

            // Create virtual network
            var netConfig = result.GetSection<NetConfigurationSection>();
            var portGroups = new List<VmPortGroup>();
            if (configuration.PortGroups != null)
            {
                foreach (var pg in configuration.PortGroups)
                {
                    // Use the more capable version of the port group by default
                    VmPortGroup item = pg.GroupType == PortGroupType.Target ? new ExtendedVmPortGroup() : new VmPortGroup();
                    item.Name = pg.Name;
                    // Network and DefaultGateway use TryParse, so an empty or bad string leaves
                    // the property unset. DNS servers, ports, host ports and static IPs use
                    // IPAddress.Parse and throw a FormatException on text that is not an address.
                    if (IPAddress.TryParse(pg.Network, out var address))
                    {
                        item.Network = address;
                    }
                    item.Cidr = pg.Cidr;
                    if (IPAddress.TryParse(pg.DefaultGateway, out address))
                    {
                        item.DefaultGateway = address;
                    }
                    item.UseDhcp = pg.UseDhcp;
                    if (pg.DnsServers != null)
                    {
                        item.DnsServers = pg.DnsServers.Select(IPAddress.Parse).ToArray();
                    }
                    if (pg.Ports != null)
                    {
                        item.Ports = pg.Ports.Select(IPAddress.Parse).ToArray();
                    }
                    if (pg.HostPorts != null && item is ExtendedVmPortGroup extPortGroup)
                    {
                        extPortGroup.HostPorts = pg.HostPorts.Select(IPAddress.Parse).ToArray();
                    }
                    item.Compatibility = pg.Compatibility;
                    item.GroupType = pg.GroupType;
                    portGroups.Add(item);

                    if (pg.StaticIpBindings != null)
                    {
                        // Clearing first means the stored bindings replace whatever the new port
                        // group held, rather than adding to it.
                        item.StaticIpBindings.Clear();
                        item.StaticIpBindings.AddRange(pg.StaticIpBindings.Select(b => new StaticIpBinding
                        {
                            HostName = b.HostName,
                            StaticIp = IPAddress.Parse(b.StaticIp)
                        }));
                    }
                }
                // The virtual network is replaced only when PortGroups is non-null. An empty array
                // gives a network with no groups, while null leaves the section as created.
                netConfig.VirtualNetwork = new VirtualNetwork(portGroups.ToArray());
            }
            // The two VM flags are copied back last, after hosts and network are rebuilt.
            result.GetSection<VmConfigurationSection>().RegisterVCenterAsHost = configuration.RegisterVCenterAsHost;
            result.GetSection<VmConfigurationSection>().AutoCreatePool = configuration.AutoCreatePool;
            return result;
        }
    }
}
