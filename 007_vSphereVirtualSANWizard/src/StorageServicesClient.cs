/*
 * Drives a storage-server group through setup over the service agent: it creates disk pools from
 * free physical disks, connects mirror iSCSI ports between servers, registers hypervisor hosts as
 * clients, creates virtual disk templates and serves disks to clients. Every call goes through the
 * shared service agent, and the optional list of already configured host IDs decides whether a
 * step acts on the whole group or only on servers being added. CreatePools waits for disks and
 * then for pool capacity before designating map stores. Most host, template and backup steps catch
 * failures and log them, while pool creation, port connection and version checks throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using EvveVex.Executive;
using EvveVex.NonEventingServiceAgent;
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow;
using ServerHostData = EvveVex.Executive.ServerHostData;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Holds no cached server state: every method queries the service again, so results reflect the
    /// group at the time of each call.
    /// </summary>
    public class StorageServicesClient
    {
        /// <summary>
        /// The agent whose Service member carries every remote call made by this class.
        /// </summary>
        private readonly NonEventingServiceAgent _serviceAgent;
        /// <summary>
        /// Null or empty means a brand-new group; otherwise it lists the server IDs already
        /// configured, and those servers are left out of the add-node steps.
        /// </summary>
        private string[] _configuredHostIds;

        /// <summary>
        /// Leaves the configured host list null, so IsNewGroup is true and every step treats all
        /// servers as new.
        /// </summary>
        public StorageServicesClient(NonEventingServiceAgent serviceAgent)
        {
            _serviceAgent = serviceAgent;
        }

        /// <summary>
        /// With a non-empty list, pool creation, port connection, backup folders and host
        /// registration act only on servers whose IDs are not in it.
        /// </summary>
        public StorageServicesClient(NonEventingServiceAgent serviceAgent, string[] configuredHostIds)
        {
            _serviceAgent = serviceAgent;
            _configuredHostIds = configuredHostIds;
        }

        /// <summary>
        /// Creates one disk pool per host from disks that are neither partitioned nor in use, using
        /// per-host settings from poolSection, then designates each pool as its server's map store.
        /// </summary>
        public void CreatePools(ObservableCollectionThreadSafe<DeploymentTask> deploymentTask, PoolSettingConfigurationSection poolSection)
        {
            var servers = _serviceAgent.Service.GetServers();
            // Sets how many hosts must expose free disks. For example, with 3 servers of which 2
            // are configured, disks are expected on exactly 1 host.
            var serversCount = IsNewGroup() ? servers.Length : servers.Length - _configuredHostIds.Length;

            // Disks choosing predicate
            Func<PhysicalDiskData, bool> choosingPredicate = d => !d.Partitioned && !d.InUse;

            // Disks grouped by host ID
            ILookup<string, PhysicalDiskData> disksByHostId = null;

            // Set as true in case enough number of disks was found
            bool placeholderDisksIsFound = false;

            // Five tries with a 10 second wait after each failed one, including the last, so the
            // method gives up after about 50 seconds.
            const int attemptCount = 5;

            var attemptWaitTime = TimeSpan.FromSeconds(10);

            //Dictionary to Get the IpHostname for finding Device And Tier Type 
            Dictionary<string, string> hostNameIps = new Dictionary<string, string>();

            // Builds a map from server ID to the deployment's host name, which is the key into
            // poolSection.HostStorageSettings. Dictionary.Add throws if two deployment tasks match
            // the same server.
            foreach (var deployment in deploymentTask)
            {
                // A server ID is recorded only when its host name matches the deployment's server;
                // unmatched deployments are skipped.
                string serverId = servers.Where(x => IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(x.HostName, deployment.Server)).Select(y => y.Id).FirstOrDefault();
                if (serverId != null)
                {
                    hostNameIps.Add(serverId, deployment.Hostname);
                }
            }

            // Trying to detect placeholder disks for a specified number of times
            for (int attempt = 0; !placeholderDisksIsFound && attempt < attemptCount; attempt++)
            {
                // The disk list is fetched again on each attempt, so disks that appear during the
                // waits are picked up.
                var placeholderDisks = _serviceAgent.Service.GetPhysicalDisks().Where(choosingPredicate);

                if (!IsNewGroup())
                {
                    // When adding nodes, disks on already configured hosts are ignored, since
                    // those hosts already have pools.
                    placeholderDisks = placeholderDisks.Where(d => !_configuredHostIds.Contains(d.HostId));
                }

                // Groups disks by their HostId. Later steps treat that key as a server ID,
                // matching it against hostNameIps and passing it to pool creation.
                disksByHostId = placeholderDisks.ToLookup(d => d.HostId);

                // Success needs the number of distinct hosts with free disks to equal serversCount
                // exactly. Disk counts per host play no part.
                placeholderDisksIsFound = disksByHostId.Count == serversCount;

                // Waiting for disks if needed
                if (!placeholderDisksIsFound)
                {
                    Log.LogError($"Cannot detect physical disk(s). Retrying in {attemptWaitTime.TotalSeconds} seconds.");

                    Thread.Sleep(attemptWaitTime);
                }
            }

            // If some of disks was not detected - throw exception
            if (!placeholderDisksIsFound)
            {
                throw new InvalidOperationException("Physical disk(s) not found.");
            }

            //Load Tier and Device name logic
            var diskPools = new List<DiskPoolData>();
            // Hosts with no entry in hostNameIps are logged and skipped, so diskPools can end up
            // with fewer pools than there are hosts.
            foreach (var disks in disksByHostId)
            {
                var maxTierNumber = 1;
                // The default allocation unit is 128 << 20 bytes, which is 128 MiB.
                DataSize chunkSize = (DataSize)(128 << 20); // default size
                List<int> physicalTiersSelected = new List<int>();
                HostStorageSettings ipHostdetails = null;

                //Get Storage settings for the disks of a known host, otherwise skip the host
                if (hostNameIps.ContainsKey(disks.Key))
                {
                    var ip = "";
                    hostNameIps.TryGetValue(disks.Key, out ip);
                    Log.LogInfo("Esxi HostName: " + ip + " ");
                    poolSection.HostStorageSettings.TryGetValue(ip, out ipHostdetails);
                    if (ipHostdetails != null)
                    {
                        // SauSize is read as a number of megabytes. uint.Parse throws on text that
                        // isn't a number, and that stops the whole method. For example, "256"
                        // becomes 256 * 1024 * 1024 = 268435456 bytes.
                        uint chunkSizeInMB = uint.Parse(ipHostdetails.SauSize);
                        chunkSize = (DataSize)(chunkSizeInMB * 1024 * 1024);
                        maxTierNumber = ipHostdetails.MaxTier;
                    }

                    var diskUuids = disks.Select(d => d.UniqueIdentifier);
                    foreach (string diskUuid in diskUuids)
                    {
                        // A disk's tier comes from the first configured storage device whose
                        // DevicePath contains the disk's unique identifier. When the host has no
                        // settings, the null-conditional chain yields null.
                        var physicalTier = ipHostdetails?.StorageDevices.FirstOrDefault(x => x.DevicePath.Contains(diskUuid))?.Tier;
                        // Disks without a configured tier get the middle tier, rounded up. For
                        // example, MaxTier 3 gives ceil(1.5) = 2, and the default MaxTier 1 gives
                        // 1.
                        var temptier = physicalTier.HasValue ? physicalTier.Value : (int)Math.Ceiling(maxTierNumber / 2.0);
                        // The tier list is built in the same order as the disk IDs passed to
                        // CreatePoolEx, so position i in both arrays refers to the same disk.
                        physicalTiersSelected.Add(temptier);
                    }

                    var poolAlias = _serviceAgent.Service.GetNextPoolAlias(disks.Key);

                    var blockSize = (DataSize)(512);

                    Log.LogInfo(string.Format("Creating Pool On Host: {0} with Block size: {1} and Sau: {2} and Max Tier is : {3} ", disks.Key, blockSize, chunkSize, maxTierNumber));
                    disks.Select(d => d.Id).ToList().ForEach(x => Log.LogInfo("HostId is " + x));
                    Log.LogInfo("Physical Disk Tier selected are : " + String.Join(", ", physicalTiersSelected));
                    // The chunk size is passed as a count of 512-byte blocks. For example, the 128
                    // MiB default gives 134217728 / 512 = 262144 blocks.
                    var pool = CreatePoolEx(disks.Key, (uint)blockSize, (uint)(chunkSize / blockSize), poolAlias, null,
                        disks.Select(d => d.Id).ToArray(), physicalTiersSelected.ToArray(), maxTierNumber, 0);

                    diskPools.Add(pool);
                }
                else
                {
                    Log.LogError("Error host not found. Skipping pool creation for device " + disks.Key);
                }
            }

            // Polls pool performance every 5 seconds until each new pool reports more available
            // bytes than its chunk size. After 300 seconds it stops waiting and carries on anyway.
            var timeoutSW = Stopwatch.StartNew();

            while (timeoutSW.Elapsed < TimeSpan.FromSeconds(300)) // 5 minutes of soft timeout
            {
                var performance = _serviceAgent.Service
                    .GetPerformanceByType(PerformanceType.DiskPool)
                    .ToDictionary(p => p.ObjectId, p => (DiskPoolPerformance)p.PerformanceData);

                if (diskPools.All(p => (DataSize)performance[p.Id].BytesAvailable > p.ChunkSize))
                {
                    break; // Capacity detected
                }

                Thread.Sleep(TimeSpan.FromSeconds(5)); // Wait interval
            }

            // Map store designation runs after the capacity wait, whether that wait ended by
            // detection or by timeout.
            foreach (var pool in diskPools)
            {
                _serviceAgent.Service.DesignateMapStore(pool.ServerId, pool.Id);
            }
        }

        /// <summary>
        /// With one server the name is "SC-" plus its host name. With two, the names are sorted
        /// first so the result doesn't depend on argument order. For example, hosts "b" and "a"
        /// give "SC-a-b".
        /// </summary>
        private string GenerateSCName(ServerHostData server1, ServerHostData server2 = null)
        {
            if (server2 == null)
            {
                return "SC-" + server1.HostName;
            }

            var names = new[] { server1.HostName, server2.HostName }.OrderBy(n => n).ToArray();
            return "SC-" + names[0] + "-" + names[1];
        }

        /// <summary>
        /// Serves one virtual disk to each client in turn and returns only the clients that were
        /// served. Clients that keep failing are logged and left out, and no exception is thrown
        /// for them.
        /// </summary>
        public IReadOnlyCollection<ClientHostData> ServeDisk(string diskId, IReadOnlyCollection<ClientHostData> clients)
        {
            if (clients == null) throw new ArgumentNullException(nameof(clients));

            Log.LogInfo($"{nameof(ServeDisk)} Call: {nameof(diskId)}={diskId} {nameof(clients)} count={clients.Count}.");

            var servedClients = new List<ClientHostData>();

            foreach (var client in clients)
            {
                int attempt = 0;
                var servedDisk = false;
                // The loop runs while attempt <= 5 after the increment, so a client gets up to six
                // tries. A 30 second sleep follows every failed try, including the last one, and a
                // success breaks out before the sleep.
                do
                {
                    attempt++;

                    try
                    {
                        Log.LogInfo($"Serving virtual disk to ESX host {client.HostName}.");

                        // The default LUN value is passed, and the LUN choice is left to the
                        // service.
                        _serviceAgent.Service.ServeVirtualDisksToHost(client.Id, new[] { diskId }, true, default(EvveVex.Executive.Scsi.LUN));
                        servedClients.Add(client);
                        servedDisk = true;
                        break; // No exception thrown - that is all
                    }
                    catch (Exception ex) // Serving failed - retry after a pause
                    {
                        Log.LogInfo($"ServeDisk Error: {ex.Message} {ex.StackTrace}.");

                    }

                    Thread.Sleep(30000);
                } while (attempt <= 5);

                if (!servedDisk)
                {
                    Log.LogError($"Cannot serve disk ServeDisk to {client.HostName}.");
                }
                else
                {
                    Log.LogInfo($"Serving virtual disk to ESX host {client.HostName} is successful.");
                }
            }
            Log.LogInfo("ServeDisk Done.");

            return servedClients;
        }

        /// <summary>
        /// Creates a mirrored template for each unordered pair of servers, or a single-disk
        /// template when there is only one server. A template is skipped if its alias already
        /// exists.
        /// </summary>
        public void CreateTemplates()
        {
            Log.LogInfo("CreateTemplates()");
            // Any failure is logged and swallowed, so one failing pair or a server without a pool
            // ends template creation for all remaining pairs.
            try
            {
                var servers = _serviceAgent.Service.GetServers();
                // The existing templates are read once, before the loops. Each pair yields a
                // distinct alias, so templates created in this call never need to be checked.
                var virtualDistTemplates = _serviceAgent.Service.GetVirtualDiskTemplates();

                Log.LogInfo(string.Format("CreateTemplates() serverscount: {0}", servers.Count()));
                if (servers.Length > 1) // Only if we have more than 1 server
                {
                    var serverCount = servers.Length;
                    var diskPools = _serviceAgent.Service.GetDiskPools();
                    // Visits each pair i < j once. For example, 3 servers give the pairs (0,1),
                    // (0,2) and (1,2), which makes 3 templates.
                    for (int i = 0; i < serverCount - 1; i++)
                    {
                        for (int j = i + 1; j < serverCount; j++)
                        {
                            var server1 = servers[i];
                            var server2 = servers[j];
                            Log.LogInfo(string.Format("CreateTemplates() Creating template for server. {0}-{1} {2} {3}", i, j, server1.HostName, server2.HostName));

                            // Uses the first pool found on each server. First throws if a server
                            // has no pool, and the outer catch handles that.
                            var firstDiskPool = diskPools.First(p => p.ServerId.Equals(server1.Id));
                            var secondDiskPool = diskPools.First(p => p.ServerId.Equals(server2.Id));

                            // The first server's pool also serves as the default snapshot pool.
                            // Alias and VirtualDiskAlias are both the sorted pair name.
                            var virtulaDistTemplate = new VirtualDiskTemplateData()
                            {
                                Alias = GenerateSCName(server1, server2),
                                DefaultSnapshotPoolId = firstDiskPool.Id,
                                FirstDiskPoolId = firstDiskPool.Id,
                                SecondDiskPoolId = secondDiskPool.Id,
                                VirtualDiskType = VirtualDiskType.Mirrored,
                                VirtualDiskAlias = GenerateSCName(server1, server2),
                                UseRedundantMirrorMappings = true,
                                WriteThroughEnabled = true
                            };
                            if (virtualDistTemplates.Any(t => t.Alias == virtulaDistTemplate.Alias))
                            {
                                Log.LogInfo("CreateTemplates() Template already exists: " + virtulaDistTemplate.Alias);
                            }
                            else
                            {
                                _serviceAgent.Service.CreateVirtualDiskTemplate(virtulaDistTemplate);
                                Log.LogInfo("CreateTemplates() Template created: " + virtulaDistTemplate.Alias);
                            }
                        }
                    }

                }
                else // Only 1 host: template single.
                {
                    // This branch also runs with zero servers, where servers[0] throws and the
                    // outer catch logs it.
                    Log.LogInfo("CreateTemplates() Creating template for server. " + servers[0].HostName);
                    // Takes the first pool the service returns, without filtering by server.
                    var diskPool = _serviceAgent.Service.GetDiskPools().First();
                    var virtulaDistTemplate = new VirtualDiskTemplateData()
                    {
                        Alias = GenerateSCName(servers[0]),
                        DefaultSnapshotPoolId = diskPool.Id,
                        FirstDiskPoolId = diskPool.Id,
                        VirtualDiskType = VirtualDiskType.Single,
                        VirtualDiskAlias = GenerateSCName(servers[0]),
                        UseRedundantMirrorMappings = true,
                        WriteThroughEnabled = true
                    };

                    if (virtualDistTemplates.Any(t => t.Alias == virtulaDistTemplate.Alias))
                    {
                        Log.LogInfo("CreateTemplates() Template allready exist: " + virtulaDistTemplate.Alias);
                    }
                    else
                    {
                        _serviceAgent.Service.CreateVirtualDiskTemplate(virtulaDistTemplate);
                        Log.LogInfo("CreateTemplates() Template created: " + virtulaDistTemplate.Alias);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogError("CreateTemplates() Error " + ex.Message + " " + ex.StackTrace);
            }
            Log.LogInfo("CreateTemplates() Done");
        }

        /// <summary>
        /// Creates the user with empty strings for the other two arguments, then assigns each role
        /// whose ID matches either of the two fixed identifiers. Roles not returned by GetRoles are
        /// not assigned.
        /// </summary>
        public void AddNewUser(string UserName)
        {
            Log.LogInfo("AddNewUser " + UserName);
            var user = _serviceAgent.Service.CreateUser(UserName, "", "");
            var roles = _serviceAgent.Service.GetRoles();
            foreach (var role in roles)
            {
                if (role.Id == "{E1077253-9FD3-4460-A39A-7A13AF1E885E}" || role.Id == "{DAD4B92D-BFC8-4628-A313-51D8B2F57083}")
                {
                    _serviceAgent.Service.AssignRole(user.Id, role.Id);
                }
            }
            Log.LogInfo("AddNewUser " + UserName + " Done");
        }

        /// <summary>
        /// Connects each pair of servers in both directions, so each side gets an initiator session
        /// to the other's mirror ports. Exceptions from ConnectServerPorts, such as a missing
        /// initiator port, are not caught here.
        /// </summary>
        public void ConnectPorts()
        {
            var servers = _serviceAgent.Service.GetServers();
            var allPorts = _serviceAgent.Service.GetPorts();

            // New group - all ports
            if (IsNewGroup())
            {
                for (int i = 0; i < servers.Length - 1; i++)
                {
                    for (int j = i + 1; j < servers.Length; j++)
                    {
                        ConnectServerPorts(servers[i], servers[j], allPorts);
                        ConnectServerPorts(servers[j], servers[i], allPorts);
                    }
                }
            }
            else // Add to group - selective ports
            {
                for (int i = 0; i < servers.Length - 1; i++)
                {
                    for (int j = i + 1; j < servers.Length; j++)
                    {
                        // When adding nodes, only pairs where both servers are already configured
                        // are skipped. Any pair with at least one new server is connected.
                        if (_configuredHostIds.Contains(servers[i].Id) && _configuredHostIds.Contains(servers[j].Id))
                        {
                            continue;
                        }

                        ConnectServerPorts(servers[i], servers[j], allPorts);
                        ConnectServerPorts(servers[j], servers[i], allPorts);
                    }
                }
            }
        }

        /// <summary>
        /// Single throws unless exactly one server group is flagged as ours.
        /// </summary>
        public string GetOurGroupID()
        {
            var ourGroup = _serviceAgent.Service.GetServerGroups().Single(g => g.OurGroup);
            return ourGroup?.Id;
        }

        /// <summary>
        /// Failures, including there being no flagged group for First to find, are logged as errors
        /// and not thrown.
        /// </summary>
        public void SetSystemManagedMirroring(bool enabled)
        {
            Log.LogInfo("Enabling System Managed Mirroring.");
            try
            {
                var ourGroup = _serviceAgent.Service.GetServerGroups().First(g => g.OurGroup);
                _serviceAgent.Service.ToggleServerGroupSystemManagedMirroringEnabled(ourGroup.Id, enabled);
            }
            catch (Exception ex)
            {
                Log.LogError("Cannot enable to System Managed Mirroring. Error: " + ex.Message + ".");
            }
        }

        /// <summary>
        /// Accepts only an absolute file URI on the local machine, such as a local drive path. A
        /// network share path has a remote host, so IsLoopback rejects it. The original string is
        /// sent, not the parsed URI.
        /// </summary>
        public void SetBackupFolder(string backupFolder)
        {
            // File URI validation
            if (!Uri.TryCreate(backupFolder, UriKind.Absolute, out Uri uri) || !uri.IsFile || !uri.IsLoopback)
            {
                throw new ArgumentException(null, nameof(backupFolder));
            }

            try
            {
                // New groups get the folder on every server. Add-node runs set it only on servers
                // not yet configured.
                var opServers = IsNewGroup() ? _serviceAgent.Service.GetServers() : _serviceAgent.Service.GetServers().Where(s => !_configuredHostIds.Contains(s.Id));

                // A failure on one server ends the loop, and the remaining servers are left
                // unchanged.
                foreach (var server in opServers)
                {
                    _serviceAgent.Service.SetBackupStorageFolder(server.Id, backupFolder);
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning("Backup folder creation failed with error: " + ex.Message + ".");
            }
        }

        /// <summary>
        /// Registers the hypervisor manager connection, waits for its hosts to appear as clients,
        /// then links each storage server to its hypervisor host. A failure after validation is
        /// logged and the hosts linked so far are returned.
        /// </summary>
        public IReadOnlyCollection<ClientHostData> CreateHosts(string vCenterEndpoint, string username, string password, Dictionary<string, string> pairs)
        {
            if (string.IsNullOrWhiteSpace(vCenterEndpoint))
            {
                throw new ArgumentException(nameof(vCenterEndpoint));
            }

            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentException(nameof(username));
            }

            if (pairs == null)
            {
                throw new ArgumentNullException(nameof(pairs));
            }

            if (pairs.Count == 0)
            {
                throw new ArgumentException(nameof(pairs));
            }

            List<ClientHostData> result = new List<ClientHostData>();

            try
            {
                var hypervisors = _serviceAgent.Service.GetClients().OfType<VimHostData>().ToArray();
                var servers = _serviceAgent.Service.GetServers();

                // RALNEZO-66698 - Unregister current vCenter and register with new credentials
                var binding = new ConnectionBinding()
                {
                    Endpoint = vCenterEndpoint,
                    Username = username,
                    Password = password
                };
                if (!IsNewGroup())
                {
                    // Unregister the vcenter and register with new credentials for addnode scenario.
                    try
                    {
                        VimHostData temp = null;
                        // In add-node runs, finds the hypervisor linked to the first configured
                        // server and unregisters its connector, so the new credentials replace the
                        // old ones.
                        temp = hypervisors.FirstOrDefault(hypervisor => hypervisor.Id == servers.Single(server => server.Id == _configuredHostIds[0]).HypervisorHostId);
                        if (temp != null)
                            _serviceAgent.Service.UnregisterVimConnector(((VimClientHostData)temp).ConnectorId);
                    }
                    catch (Exception ex)
                    {
                        Log.LogWarning("Cannot unregister VIM connector. Exception: " + ex.Message);
                    }
                }

                try
                {
                    _serviceAgent.Service.RegisterVimConnector(binding, false, true, false);
                }
                catch (Exception ex)
                {
                    Log.LogWarning(
                        "Cannot register VIM connector. Paths from ESX hosts to SANsymphony nodes will not be configured automatically. Exception: " +
                        ex.Message);
                    // Without a registered connector no host can be linked, so an empty list is
                    // returned at once.
                    return result;
                }


                // When adding nodes, the expected count includes the hypervisors of configured
                // servers. For example, 2 pairs plus 3 configured servers means 5 hypervisors must
                // be visible.
                int addNodeHypervisorCount = IsNewGroup() ? 0 : _configuredHostIds.Count();
                var registrationTimer = Stopwatch.StartNew();

                //RALNEZO-76365 - Wait Upto 180 seconds for the Esxi host to be discovered.
                while (registrationTimer.Elapsed <= TimeSpan.FromSeconds(180))
                {
                    //In Azure hybrid cloud scenario, the getHypervisors would take some time. 
                    hypervisors = _serviceAgent.Service.GetClients().OfType<VimHostData>().ToArray();

                    // The client list is re-read about every 30 seconds for roughly 180 seconds,
                    // and polling stops as soon as enough hypervisors are visible.
                    if (hypervisors.Length >= (pairs.Count + addNodeHypervisorCount))
                    {
                        break;
                    }
                    Thread.Sleep(TimeSpan.FromSeconds(30));
                }


                if (hypervisors.Length < (pairs.Count + addNodeHypervisorCount))
                {
                    // This exception lands in the outer catch below, so callers get an empty
                    // result and a warning, not a throw.
                    throw new Exception(string.Format(Properties.Resources.MSG_CREATEHOSTS_HOST_NOT_FOUND, (pairs.Count + addNodeHypervisorCount), hypervisors.Length));
                }

                // Assign created Hypervisors to Storage
                foreach (var pair in pairs)
                {
                    // Each key must equal exactly one server's host name up to the first dot,
                    // compared case-sensitively. For example, the key "node1" matches "node1.lab".
                    // Single throws on zero or several matches.
                    var server = servers.Single(s => s.HostName.Split('.')[0] == pair.Key);
                    // Each value must equal exactly one hypervisor host name in full.
                    var hypervisor = hypervisors.Single(h => h.HostName == pair.Value);
                    result.Add(hypervisor);

                    _serviceAgent.Service.SetHypervisorHost(server.Id, hypervisor.Id);

                    //Make sure the client path policy is updated for VMware, not left at the default
                    _serviceAgent.Service.SetClientProperties(hypervisor.Id, hypervisor.HostName, hypervisor.Description,
                        hypervisor.Type, PathPolicy.ALUAForVMware, new[] { server.Id });
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning("vCenter registration failed with the error: " + ex.Message + ".");
            }

            return result;
        }

        /// <summary>
        /// Creates the hosts detected on vSphere and assigns them their respective iSCSI ports.
        /// </summary>
        /// <param name="pairs">The pairs of Server IDs and hostname / list of iSCSI initiator addresses to create.</param>
        /// <returns>The clients that were created.</returns>
        /// <exception cref="ArgumentNullException" />
        /// <exception cref="ArgumentException" />
        public IReadOnlyCollection<ClientHostData> CreateHosts(Dictionary<string, Tuple<string, string[]>> pairs)
        {
            if (pairs == null)
            {
                throw new ArgumentNullException(nameof(pairs));
            }

            // Null keys, tuples, names or initiator entries are rejected up front, before any
            // service call.
            if (pairs.Keys.Any(k => k == null) || pairs.Values.Any(v => v == null || v.Item1 == null || v.Item2 == null || v.Item2.Any(h => h == null)))
            {
                throw new ArgumentException(null, nameof(pairs));
            }

            var clients = new List<ClientHostData>();

            // Failures inside are logged as a warning, and the clients processed so far are
            // returned.
            try
            {
                var servers = _serviceAgent.Service.GetServers();
                var hosts = _serviceAgent.Service.GetClients();
                // Ports and clients are read once, and every pair is matched against these lists.
                var scsiPorts = _serviceAgent.Service.GetPorts();

                Log.LogInfo("Registering ESXi clients.");

                foreach (var pair in pairs)
                {
                    // Find the server.
                    var server = servers.Single(s => pair.Key.Equals(s.HostName.Split('.')[0], StringComparison.OrdinalIgnoreCase));

                    // Find the specified host, using the iSCSI port identifiers.
                    // WARNING: If the selected port is free, the host will not be reused. A new host will be registered instead.
                    var idPortMappings = pair.Value;
                    ClientHostData clientHost = null;
                    // Reuses the client owning the first listed initiator that already has a host.
                    // Single throws if that host ID matches no client, or several.
                    foreach (var hba in idPortMappings.Item2)
                    {
                        var port = scsiPorts.FirstOrDefault(p => hba.Equals(p.PortName, StringComparison.OrdinalIgnoreCase));
                        if (!string.IsNullOrEmpty(port?.HostId))
                        {
                            clientHost = hosts.Single(h => port.HostId.Equals(h.Id, StringComparison.OrdinalIgnoreCase));
                            break;
                        }
                    }

                    // Register the client host if it was missing.
                    if (clientHost == null)
                    {
                        clientHost = new ClientHostData()
                        {
                            HostName = idPortMappings.Item1,
                            Type = ClientMachineType.Other,
                            PathPolicy = PathPolicy.ALUAForVMware,
                            AluaSupport = true,
                            MpioCapable = true
                        };
                        Logging.PrintObject($"Registering '{idPortMappings.Item1}'.", clientHost);
                        // Registration returns the stored client, whose ID is used for the port
                        // steps below.
                        clientHost = _serviceAgent.Service.RegisterClientEx(clientHost, new[] { server.Id });
                    }
                    else
                    {
                        Log.LogInfo($"'{idPortMappings.Item1}' already registered as '{clientHost.HostName}'. Updating client properties.");
                        _serviceAgent.Service.SetClientProperties(
                            clientHost.Id,
                            clientHost.HostName,
                            clientHost.Description,
                            clientHost.Type,
                            PathPolicy.ALUAForVMware,
                            new[] { server.Id });
                    }

                    // Add the iSCSI hostname address to the list of clients.
                    // Should there be some issue with connecting, it will be skipped through
                    // a (server) compensation action.
                    clients.Add(clientHost);

                    // Assign iSCSI ports to the hypervisor.
                    Log.LogInfo($"Assigning ports to '{clientHost.HostName}'.");
                    // Each initiator is handled in one of three ways. Unknown names are registered
                    // as virtual iSCSI initiator ports for this client. Unowned ports are assigned
                    // to it. Ports owned by any client are only logged.
                    foreach (var hba in idPortMappings.Item2)
                    {
                        var port = scsiPorts.FirstOrDefault(p => hba.Equals(p.PortName, StringComparison.OrdinalIgnoreCase));
                        if (port == null)
                        {
                            // Port not registered. This may happen in case the engine discovery
                            // did not detect it, and then it was manually added to this node.
                            const EvveVex.Executive.Scsi.ScsiPortType portType = EvveVex.Executive.Scsi.ScsiPortType.Virtual_iSCSI_Initiator;
                            var unregisteredPort = new ScsiPortData()
                            {
                                HostId = clientHost.Id,
                                PortType = portType,
                                PortName = hba,
                                PortMode = EvveVex.Executive.Scsi.ScsiMode.Initiator
                            };
                            Logging.PrintObject($"Assigning (manually) port '{hba}' to client '{clientHost.HostName}'.", unregisteredPort);
                            _serviceAgent.Service.RegisterPort(unregisteredPort);
                        }
                        else if (string.IsNullOrEmpty(port.HostId))
                        {
                            // Assign the port to the client host.
                            Logging.PrintObject($"Assigning port '{hba}' to client '{clientHost.HostName}'.", port);
                            _serviceAgent.Service.AssignPort(clientHost.Id, port.Id);
                        }
                        else
                        {
                            Logging.PrintObject($"Port '{hba}' already assigned to client '{port.HostId}'.", port);
                        }
                    }

                    // Assign hypervisor to the server
                    _serviceAgent.Service.SetHypervisorHost(server.Id, clientHost.Id);
                }
            }
            catch (Exception ex)
            {
                Log.LogWarning("Esxi registration failed with the error: " + ex.Message + ".");
            }

            return clients;
        }

        public string[] GetHostIds()
        {
            return _serviceAgent.Service.GetServers().Select(s => s.Id).ToArray();
        }

        public string[] GetConfiguredHostIds()
        {
            // Returns the stored array itself, which is null when the first constructor was used.
            return _configuredHostIds;
        }

        /// <summary>
        /// Connects one initiator server to each mirror-role iSCSI target port on another server.
        /// Each target port gets up to five attempts, 10 seconds apart, and ports that still fail
        /// are logged and skipped.
        /// </summary>
        public void ConnectServerPorts(ServerHostData initiatorServer, ServerHostData targetServer, ScsiPortData[] ports)
        {
            // Uses only the first matching initiator port on the initiator server. If there is
            // none, the method throws, before any target is tried.
            var initiatorPort = ports.OfType<ServerMSiScsiInitiatorData>()
                .FirstOrDefault(p => p.HostId == initiatorServer.Id);

            if (initiatorPort == null)
            {
                throw new Exception("iSCSI initiator port not found on " + initiatorServer.Caption);
            }

            var targetPorts = ports.OfType<ServeriScsiPortData>().Where(p => p.HostId == targetServer.Id);

            foreach (var targetPort in targetPorts)
            {
                var targetRole = targetPort.ServerPortProperties.Role;
                // Ports without the Mirror role flag are not connected.
                if (!targetRole.HasFlag(EvveVex.Executive.Scsi.PortRole.Mirror))
                {
                    continue;
                }

                // Only the first configured portal of each target port is used. An empty portal
                // list throws, and nothing in this method catches it.
                var portalAddress = targetPort.PortConfigInfo.PortalsConfig[0];
                bool isPortalCreated = false; // Is the initiator port connected to target iSCSI portal?
                TimeSpan connWaitTime = TimeSpan.FromSeconds(10); // Time to wait
                int attempt = 0;

                // Trying to connect
                while (!isPortalCreated && attempt < 5)
                {
                    try
                    {
                        // Adding the portal returns sessions, and each one is logged into after a
                        // one-second pause. The attempt counts as done only when all logins
                        // succeed.
                        var sessions = _serviceAgent.Service.AddTargetPortal(
                            initiatorPort.Id,
                            (string)portalAddress.Address,
                            portalAddress.TcpPort);

                        Thread.Sleep(1000);

                        foreach (var session in sessions)
                        {
                            _serviceAgent.Service.LoginTarget(session.Id);
                        }

                        isPortalCreated = true;
                    }
                    catch (Exception ex)
                    {
                        Log.LogError("Cannot connect initiator " + initiatorPort.PortName + " and target "
                                + targetPort.PortName + ". Exception message: " + ex.Message + ".");
                    }

                    // Waiting for connection if needed
                    if (!isPortalCreated)
                    {
                        Log.LogError($"Cannot connect initiator {initiatorPort.PortName} and target {targetPort.PortName}. Retrying connection in {connWaitTime.TotalSeconds} seconds.");

                        Thread.Sleep(connWaitTime);
                    }

                    attempt++;
                }

                // If connection cannot be established - log and skip
                if (!isPortalCreated)
                {
                    Log.LogError($"Cannot connect initiator {initiatorPort.PortName} and target {targetPort.PortName}. Skipping.");
                }
            }
        }

        /// <summary>
        /// Returns the single product build shared by the servers in our group. Mixed builds throw,
        /// and so does a group with no servers, because zero distinct versions is not one.
        /// </summary>
        public Version GetServerGroupVersion()
        {
            var ourGroup = _serviceAgent.Service.GetServerGroups().Single(g => g.OurGroup);

            var servers = _serviceAgent.Service.GetServers().Where(s => s.GroupId == ourGroup.Id);

            // Version.Parse throws if a ProductBuild string is not a valid version.
            var versions = servers.Select(s => Version.Parse(s.ProductBuild)).ToArray();

            if (versions.Distinct().Count() != 1)
            {
                throw new Exception(Properties.Resources.MSG_MIXED_VERSIONS_NOT_SUPPORTED);
            }

            return versions.First();
        }

        /// <summary>
        /// Starts pool creation and then blocks on its completion by operation ID, so the returned
        /// pool already exists. The last argument of the start call is fixed to false.
        /// </summary>
        private DiskPoolData CreatePoolEx(string serverId, uint blockSize, uint chunkSize, string poolAlias, string description, string[] physicalDiskIds, int[] physicalDiskTiers, int maxTierNumber, int tierReservedPct)
        {
            var operation = _serviceAgent.Service.StartCreatePoolEx(serverId, blockSize, chunkSize, poolAlias,
                description, physicalDiskIds, physicalDiskTiers, maxTierNumber, tierReservedPct, false);

            var pool = _serviceAgent.Service.CompleteCreatePoolEx(operation.Id);
            return pool;
        }

        /// <summary>
        /// Every branch between all servers and only new servers depends on this check, and an
        /// empty array counts the same as null.
        /// </summary>
        private bool IsNewGroup()
        {
            return _configuredHostIds == null || !_configuredHostIds.Any();
        }
    }
}
