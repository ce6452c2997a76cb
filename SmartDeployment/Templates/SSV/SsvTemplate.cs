using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EvveVex.Executive;
using EvveVex.Executive.iSCSI;
using EvveVex.Executive.Scsi;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Helpers;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace EvveVex.SmartDeployment.Templates.SSV
{
    /// <summary>
    /// The storage-server deployments: Windows servers (index 0 and 1, "ServerOne" and "ServerTwo"
    /// in the step and action names) get their network adapters set, the software, the RalnezoAdmin
    /// account and the roles of their ports, then form a server group or join one, and get cache
    /// and a virtual disk. The servers are reached as the caller; their storage service, once
    /// installed, as RalnezoAdmin. The earlier steps check and plan; DeferredExecution does the work.
    /// </summary>
    public abstract class SsvTemplate<TConfiguration> : DeploymentTemplate<TConfiguration>
        where TConfiguration : BaseOs.Configuration, new()
    {
        private const string ServerTwo = "ServerTwo";

        /// <summary>
        /// A new pool's block size in bytes, and its allocation unit (chunk) in bytes.
        /// </summary>
        private const uint BlockSize = 512;
        private const uint ChunkSize = 128 << 20;

        /// <summary>
        /// Server one joins the existing group of Server2; else server one's group takes server two in.
        /// </summary>
        protected virtual bool JoinsExistingGroup => false;

        public override void SetMethods()
        {
            SetWork("ResolveServer", action => $"{Host(action)}: {string.Join(", ", Dns.GetHostAddresses(Host(action)).Select(a => a.ToString()))}");
            SetWork("ValidateServer", ValidateServer);
            SetWork("DiscoverNetwork", DiscoverNetwork);
            SetWork("CheckAdapter", CheckAdapter);
            SetWork("CheckInstaller", action => $"Version {DeploymentSteps.InstallerVersion(Configuration.SSVPath[Index(action)])}.");
            SetWork("PlanInstallation", action => $"{(Configuration.VirtualizationOnly[Index(action)] ? "The virtualization components" : "The software")} from {Configuration.SSVPath[Index(action)]}.");
            SetWork("CheckPassword", action => Validator.CheckPassword(Configuration.RalnezoAdminPassword, out var message) ? $"The password of {BaseOs.Configuration.RalnezoAdminUserName}." : throw new ArgumentException(message));
            SetWork("CheckCache", CheckCache);
            SetWork("PlanServerGroup", action => $"{Configuration.Server1.Host} forms the server group" + (Configuration.Server2 == null ? "." : $"; {Configuration.Server2.Host} joins it."));
            SetWork("ConnectServerGroup", ConnectServerGroup);
            SetWork("PlanPortRoles", action => string.Join("; ", Configuration.NicConfiguration[Index(action)].Select(n => $"{n.PhysicalName}: {Roles(n.IsMirror, n.IsFrontEnd)}")
                .Concat(Configuration.FcConfiguration[Index(action)].Select(f => $"{f.PhysicalName}: {Roles(f.IsMirror, f.IsFrontEnd)}"))));
            SetWork("PlanVirtualDisk", action => $"{Configuration.VD.StorageDiskName}, {Configuration.VD.StorageDiskSize} GB{(Configuration.VD.EnableDedupe ? ", deduplicated" : "")}.");
            SetDeferredWork("ConfigureNetwork", ConfigureNetwork);
            SetDeferredWork("Install", action => DeploymentSteps.Install(Host(action), null, Configuration.SSVPath[Index(action)], Configuration.VirtualizationOnly[Index(action)] ? new[] { RemoteInstaller.Property("VIRTUALIZATIONONLY", 1) } : new string[0])
                ? Restart(Host(action)) : "Installed.");
            SetDeferredWork("SetPassword", SetPassword);
            SetDeferredWork("SetPortRoles", SetPortRoles);
            SetDeferredWork("SetCacheSize", action => OnStorageService(Host(action), service =>
            {
                service.SetServerCacheSize(ServerOf(service, Host(action)).Id, new DataSize(Configuration.CacheSize[Index(action)] + "GB"));
                return $"{Configuration.CacheSize[Index(action)]} GB of cache.";
            }));
            SetDeferredWork("JoinServerGroup", JoinServerGroup);
            SetWork("CheckPool", action => OnStorageService(GroupHost, service =>
            {
                var server = ServerOf(service, DiskHost);
                var pool = service.GetDiskPools().FirstOrDefault(p => p.ServerId == server.Id);
                var free = FreeDisks(service, server.Id);
                if (pool == null && free.Length == 0)
                {
                    throw new InvalidOperationException($"{server.HostName} has no disk pool and no free physical disk.");
                }
                return pool != null ? $"Disk pool {pool.Alias} of {server.HostName}." : $"A disk pool of the {free.Length} free physical disks of {server.HostName}.";
            }));
            SetDeferredWork("CreateVirtualDisk", CreateVirtualDisk);
        }

        /// <summary>
        /// The server an action works on: server two's when the action is below a step or action of server two.
        /// </summary>
        protected int Index(Action action)
        {
            return NodeOf(action).Item2.Path.ToString().Contains(ServerTwo) ? 1 : 0;
        }

        protected string Host(Action action)
        {
            return Host(Index(action));
        }

        protected string Host(int index)
        {
            return (index == 0 ? Configuration.Server1 : Configuration.Server2)?.Host;
        }

        /// <summary>
        /// The server whose storage service runs the group.
        /// </summary>
        protected string GroupHost => JoinsExistingGroup ? Configuration.Server2.Host : Configuration.Server1?.Host ?? "localhost";

        /// <summary>
        /// The server the virtual disk is made on.
        /// </summary>
        protected string DiskHost => Configuration.Server1?.Host ?? GroupHost;

        /// <summary>
        /// Runs work on the storage service of the host's server group.
        /// </summary>
        protected string OnStorageService(string host, Func<IStorageServices, string> work)
        {
            return DeploymentSteps.OnStorageService(host, RalnezoAdmin, work);
        }

        /// <summary>
        /// The account of the servers' storage service: RalnezoAdmin once a password is set, else the caller.
        /// </summary>
        private NetworkCredential RalnezoAdmin => Configuration.RalnezoAdminPassword == null ? null : Configuration.RalnezoAdminCredential;

        protected static ServerHostData ServerOf(IStorageServices service, string host)
        {
            return service.GetServers().FirstOrDefault(s => DeploymentSteps.IsHost(s.HostName, host))
                ?? throw new InvalidOperationException($"{host} is not a server of the group.");
        }

        private string ValidateServer(Action action)
        {
            var host = Host(action);
            DeploymentSteps.CheckConnection(host, null);
            using (var service = new HostService(host, (NetworkCredential)null))
            {
                if (!service.IsServer || !service.Is64Bit)
                {
                    throw new InvalidOperationException($"{host} does not run a 64-bit Windows Server.");
                }
                return $"{host}: Windows {service.Version}.";
            }
        }

        /// <summary>
        /// Reads the server's network adapters and fibre channel ports, and adds a step for each
        /// adapter below the networking step.
        /// </summary>
        private string DiscoverNetwork(Action action)
        {
            var index = Index(action);
            ReadNetwork(index);
            var networking = NodeOf(action).Item1;
            foreach (var nic in Configuration.NicConfiguration[index])
            {
                var step = AddStep(networking, nic.DeviceId, new Step { Caption = nic.PhysicalName });
                if (!StepActionMap.GetActions(step).Any())
                {
                    AddAction(step, null, new OperationAction { Name = "CheckAdapter", Title = nic.PhysicalName, Caption = $"Check the address of {nic.PhysicalName}" });
                }
            }
            return $"{Configuration.NicConfiguration[index].Length} network adapters, {Configuration.FcConfiguration[index].Length} fibre channel ports.";
        }

        /// <summary>
        /// Reads the server's network adapters and fibre channel ports into the configuration. The
        /// adapter the server is reached through keeps its address.
        /// </summary>
        protected virtual void ReadNetwork(int index)
        {
            var host = Host(index);
            var reachedAt = Dns.GetHostAddresses(host);
            var nics = new List<NicConfiguration>();
            using (var service = new HostService(host, (NetworkCredential)null))
            {
                foreach (var adapter in service.GetInstances<Win32_NetworkAdapter>("PhysicalAdapter = TRUE AND NetConnectionID IS NOT NULL").ToList())
                {
                    using (adapter)
                    {
                        var ip = service.GetNetIpConfiguration(adapter.InterfaceIndex);
                        var addresses = ip?.IPv4Addresses ?? new IPAddress[0];
                        var nic = new NicConfiguration
                        {
                            DeviceId = adapter.DeviceId,
                            PhysicalName = adapter.NetConnectionId,
                            AllowDhcpChange = !addresses.Any(reachedAt.Contains),
                            DhcpEnabled = ip?.Dhcp == true,
                            Ip = addresses.FirstOrDefault()?.ToString(),
                            Mask = ip?.IPv4PrefixLengths?.FirstOrDefault().ToString(),
                            Gateway = ip?.DefaultGateways?.FirstOrDefault(g => g.AddressFamily == AddressFamily.InterNetwork)?.ToString(),
                            Dns = ip?.DnsServers?.FirstOrDefault(d => d.AddressFamily == AddressFamily.InterNetwork)?.ToString()
                        };
                        nic.Normalize();
                        nics.Add(nic);
                    }
                }
                Configuration.FcConfiguration[index] = service.FcPorts.Select(p => new FcConfiguration { PhysicalName = p.PortName }).ToArray();
            }
            Configuration.NicConfiguration[index] = nics.ToArray();
        }

        /// <summary>
        /// A static address may be given to one adapter of the servers only.
        /// </summary>
        private string CheckAdapter(Action action)
        {
            var step = NodeOf(action).Item1;
            var nic = Configuration.NicConfiguration[Index(action)].First(n => n.DeviceId == step.Name);
            if (nic.DhcpEnabled)
            {
                return "Addressed by DHCP.";
            }
            if (Configuration.NicConfiguration.SelectMany(n => n).Count(n => !n.DhcpEnabled && n.Ip == nic.Ip) > 1)
            {
                throw new InvalidOperationException($"The address {nic.Ip} of {nic.PhysicalName} is given to another adapter too.");
            }
            return $"{nic.Ip}/{nic.Mask}.";
        }

        private string CheckCache(Action action)
        {
            var cache = ulong.Parse(Configuration.CacheSize[Index(action)] ?? "0") << 30;
            using (var service = new HostService(Host(action), (NetworkCredential)null))
            using (var computer = service.GetComputerSystem())
            {
                var memory = Convert.ToUInt64(computer.DataItem["TotalPhysicalMemory"]);
                if (cache >= memory)
                {
                    throw new InvalidOperationException($"{Host(action)} has {memory >> 30} GB of memory, too little for {cache >> 30} GB of cache.");
                }
                return $"{cache >> 30} GB of {memory >> 30} GB of memory.";
            }
        }

        /// <summary>
        /// Reads the group the server is to join, through its server Server2.
        /// </summary>
        private string ConnectServerGroup(Action action)
        {
            return OnStorageService(Configuration.Server2.Host, service =>
            {
                var group = service.GetServerGroups().First(g => g.OurGroup);
                return $"Server group {group.Alias ?? group.Id}: {string.Join(", ", service.GetServers().Select(s => s.HostName))}.";
            });
        }

        private string ConfigureNetwork(Action action)
        {
            var host = Host(action);
            var nics = Configuration.NicConfiguration[Index(action)].Where(n => n.AllowDhcpChange).ToList();
            foreach (var nic in nics)
            {
                var name = $"name=\"{nic.PhysicalName}\"";
                DeploymentSteps.Run(host, null, nic.DhcpEnabled
                    ? $"netsh.exe interface ipv4 set address {name} source=dhcp"
                    : $"netsh.exe interface ipv4 set address {name} static {nic.Ip} {nic.Mask} {nic.Gateway}".TrimEnd());
                DeploymentSteps.Run(host, null, nic.DhcpEnabled
                    ? $"netsh.exe interface ipv4 set dnsservers {name} source=dhcp"
                    : $"netsh.exe interface ipv4 set dnsservers {name} static {(string.IsNullOrEmpty(nic.Dns) ? "none" : nic.Dns + " primary")}");
            }
            return $"{nics.Count} network adapters set.";
        }

        /// <summary>
        /// Gives the RalnezoAdmin account the password, making it an administrator of the server if it is new.
        /// </summary>
        private string SetPassword(Action action)
        {
            var user = BaseOs.Configuration.RalnezoAdminUserName;
            var password = Configuration.RalnezoAdminPassword.Replace("\"", "\"\"");
            DeploymentSteps.Run(Host(action), null,
                $"cmd.exe /c (net user {user} \"{password}\" || net user {user} \"{password}\" /add) && (net localgroup Administrators {user} /add || ver >nul)");
            return $"{user} set.";
        }

        /// <summary>
        /// Sets the roles of the server's ports in its storage service: an iSCSI port by the
        /// adapter it runs on, a fibre channel port by its name.
        /// </summary>
        private string SetPortRoles(Action action)
        {
            var index = Index(action);
            return OnStorageService(Host(action), service =>
            {
                var server = ServerOf(service, Host(action));
                var count = 0;
                foreach (var port in service.GetPorts().OfType<ServerScsiPortData>().Where(p => p.HostId == server.Id))
                {
                    ServerPortPropertiesData properties;
                    if (port is ServeriScsiPortData iScsiPort)
                    {
                        var nic = Configuration.NicConfiguration[index].FirstOrDefault(n => string.Equals(n.PhysicalName, iScsiPort.IdInfo?.ConnectionName, StringComparison.OrdinalIgnoreCase));
                        if (nic == null)
                        {
                            continue;
                        }
                        properties = PortProperties(iScsiPort, Role(nic.IsMirror, nic.IsFrontEnd));
                    }
                    else
                    {
                        var fc = Configuration.FcConfiguration[index].FirstOrDefault(f => Wwn(f.PhysicalName) == Wwn(port.PortName));
                        if (fc == null)
                        {
                            continue;
                        }
                        properties = new ServerPortPropertiesData { Role = Role(fc.IsMirror, fc.IsFrontEnd), PortGroup = port.ServerPortProperties?.PortGroup };
                    }
                    service.SetServerPortProperties(port.Id, properties);
                    count++;
                }
                return $"Roles of {count} ports set.";
            });
        }

        private string JoinServerGroup(Action action)
        {
            var joining = (JoinsExistingGroup ? Configuration.Server1 : Configuration.Server2).Host;
            return OnStorageService(GroupHost, service =>
            {
                if (service.GetServers().Any(s => DeploymentSteps.IsHost(s.HostName, joining)))
                {
                    return $"{joining} is in the group already.";
                }
                service.AddServer(joining, true);
                return $"{joining} joined the group of {GroupHost}.";
            });
        }

        /// <summary>
        /// Makes the virtual disk on its server, in a pool of the server's free physical disks if
        /// the server has no pool yet, which deduplicates when asked.
        /// </summary>
        private string CreateVirtualDisk(Action action)
        {
            var server = OnStorageService(GroupHost, service =>
            {
                var host = ServerOf(service, DiskHost);
                if (!service.GetDiskPools().Any(p => p.ServerId == host.Id))
                {
                    var disks = FreeDisks(service, host.Id);
                    var operation = service.StartCreatePoolEx(host.Id, BlockSize, ChunkSize / BlockSize, service.GetNextPoolAlias(host.Id), null,
                        disks, disks.Select(d => 1).ToArray(), 1, 0, Configuration.VD.EnableDedupe);
                    service.CompleteCreatePoolEx(operation.Id);
                }
                return host.HostName;
            });
            var disk = DeploymentSteps.Succeeded(new DiskInstallAction
            {
                ComputerName = GroupHost,
                Credential = RalnezoAdmin,
                Name = Configuration.VD.StorageDiskName,
                Size = new DataSize(Configuration.VD.StorageDiskSize + "GB"),
                ServerName = server
            }.Execute());
            return $"{disk.DiskName} made on {server}.";
        }

        /// <summary>
        /// The server's physical disks that no pool uses and that hold no partition.
        /// </summary>
        private static string[] FreeDisks(IStorageServices service, string serverId)
        {
            return service.GetPhysicalDisks().Where(d => d.HostId == serverId && !d.InUse && !d.Partitioned).Select(d => d.Id).ToArray();
        }

        private static string Restart(string host)
        {
            DeploymentSteps.Reboot(host, null);
            return "Installed, and restarted.";
        }

        /// <summary>
        /// The port's settings as they are, with the role; auto login is turned off when asked.
        /// </summary>
        private ServeriScsiPortPropertiesData PortProperties(ServeriScsiPortData port, PortRole role)
        {
            var config = port.PortConfigInfo ?? new iScsiPortConfigInfo();
            return new ServeriScsiPortPropertiesData
            {
                Active = true,
                Alias = port.Alias,
                Authentication = config.Authentication,
                AutoLoginMode = Configuration.DisableAutoLogin ? "Disabled" : config.AutoLoginMode,
                DisablePortWhileStopped = config.DisablePortWhileStopped,
                Discovery = config.Discovery,
                InstanceName = config.InstanceName,
                ISID = config.ISID,
                MaxActiveICommands = config.MaxActiveICommands,
                MaxActiveTCommands = config.MaxActiveTCommands,
                NodeName = config.NodeName,
                IScsiPortalsConfig = config.PortalsConfig,
                RecoveryLevel = config.RecoveryLevel,
                ScsiMode = config.ScsiMode,
                Role = role,
                PortGroup = port.ServerPortProperties?.PortGroup,
                SessionParams = config.SessionParams,
                TPGT = config.TPGT
            };
        }

        private static PortRole Role(bool mirror, bool frontEnd)
        {
            return (mirror ? PortRole.Mirror : PortRole.None) | (frontEnd ? PortRole.Target : PortRole.None);
        }

        private static string Roles(bool mirror, bool frontEnd)
        {
            return Role(mirror, frontEnd).ToString();
        }

        /// <summary>
        /// A world wide name without its separators.
        /// </summary>
        private static string Wwn(string name)
        {
            return new string((name ?? "").Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }
    }
}
