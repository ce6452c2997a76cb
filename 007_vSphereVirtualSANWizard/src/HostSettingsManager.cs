/*
 * Applies host-level settings through the vSphere API: advanced options, power policy, NTP time
 * sync, round-robin path rules, maintenance mode and reboot. The configuration manager references
 * are each looked up from the host once and cached. Round-robin rule changes go through a separate
 * SOAP service, keyed by a per-host method-executer property that is fetched on every call. Reboot
 * chains several steps: entering maintenance mode, a reboot task, polling until the host stops and
 * then resumes answering, and exiting maintenance mode. It blocks for many minutes.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using EvveVex.SmartDeployment.Engine.Common;
using vSphereVirtualSANWizard.PBM;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public class HostSettingsManager : HostManager
    {
        public VimSoapService VimSoapService { get; }
        public const string DiskMaxIOSize_Key = "Disk.DiskMaxIOSize";
        public const long DiskMaxIOSize_Value = 512;
        public const string DisableAtsHeartbeat_Key = "VMFS3.UseATSForHBOnVMFS5";

        public HostSettingsManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib,
            ManagedObjectReference host, VimSoapService vimSoapService, EvveVex.Sms.SmsPortTypeClient smsService) : base(vimService, vimSupportLib, host, smsService)
        {
            VimSoapService = vimSoapService;
        }

        private ManagedObjectReference _advancedOption;
        public ManagedObjectReference AdvancedOption
        {
            get
            {
                if (_advancedOption == null)
                {
                    // Fetched on first access and reused afterwards. The date-time, service,
                    // firewall and kernel module references below follow the same pattern.
                    _advancedOption = VimSupportLib.GetMoRefProp(Host, "configManager.advancedOption");
                }
                return _advancedOption;
            }
        }

        private ManagedObjectReference _kernelModuleSystem;
        public ManagedObjectReference KernelModuleSystem
        {
            get
            {
                if (_kernelModuleSystem == null)
                {
                    _kernelModuleSystem = VimSupportLib.GetMoRefProp(Host, "configManager.kernelModuleSystem");
                }
                return _kernelModuleSystem;
            }
        }

        private ManagedObjectReference _dateTimeSystem;
        public ManagedObjectReference DateTimeSystem
        {
            get
            {
                if (_dateTimeSystem == null)
                {
                    _dateTimeSystem = VimSupportLib.GetMoRefProp(Host, "configManager.dateTimeSystem");
                }
                return _dateTimeSystem;
            }
        }

        private ManagedObjectReference _serviceSystem;
        public ManagedObjectReference ServiceSystem
        {
            get
            {
                if (_serviceSystem == null)
                {
                    _serviceSystem = VimSupportLib.GetMoRefProp(Host, "configManager.serviceSystem");
                }
                return _serviceSystem;
            }
        }

        private ManagedObjectReference _firewallSystem;
        public ManagedObjectReference FirewallSystem
        {
            get
            {
                if (_firewallSystem == null)
                {
                    _firewallSystem = VimSupportLib.GetMoRefProp(Host, "configManager.firewallSystem");
                }
                return _firewallSystem;
            }
        }

        /// <summary>
        /// Sends a single option in one update call. The value goes out with its runtime type,
        /// which is long in both callers here (512 and 0L).
        /// </summary>
        public void SetAdvancedSetting(string key, object value)
        {
            VimService.UpdateOptions(AdvancedOption, new OptionValue[] { new OptionValue { key = key, value = value } });
        }

        /// <summary>
        /// Returns the first matching option's value, or null when the query yields null or an
        /// empty array.
        /// </summary>
        public object GetAdvancedSetting(string key)
        {
            OptionValue[] retrieved = VimService.QueryOptions(AdvancedOption, key);
            return retrieved?.FirstOrDefault()?.value;
        }

        public void SetDiskMaxIoSize()
        {
            SetAdvancedSetting(DiskMaxIOSize_Key, DiskMaxIOSize_Value);
        }

        public void DisableAtsHeartbeat()
        {
            SetAdvancedSetting(DisableAtsHeartbeat_Key, 0L);
        }

        public void SetHighPerformancePowerPolicy()
        {
            ManagedObjectReference powerSystem = VimSupportLib.GetMoRefProp(Host, "configManager.powerSystem");

            // Picks the policy with short name 'static' from those the host reports. If the
            // reported array itself is null, FirstOrDefault throws ArgumentNullException.
            HostPowerPolicy p = ((HostPowerPolicy[])VimSupportLib.GetDynamicProperty(Host, "config.powerSystemCapability.availablePolicy"))
                .FirstOrDefault(pInner => pInner.shortName == "static");

            if (p == null) throw new InvalidOperationException("High performance power policy not found");

            // The policy is applied by its numeric key, not by its name.
            VimService.ConfigurePowerPolicy(powerSystem, p.key);
        }

        /// <summary>
        /// Uses the host's managed object id to fetch the method-executer property that the SOAP
        /// rule call needs. The three sibling rule methods follow the same two steps.
        /// </summary>
        public void SetRoundRobinRuleIops10()
        {
            string hostId = Host.Value;
            string hmeHostProperty = VimSoapService.RetrieveManagedMethodExecuter(hostId);
            VimSoapService.AddRoundRobinAluaRuleIops10(hmeHostProperty);
        }

        public void SetRoundRobinRuleOnRetryErrors()
        {
            string hostId = Host.Value;
            string hmeHostProperty = VimSoapService.RetrieveManagedMethodExecuter(hostId);
            VimSoapService.AddRoundRobinAluaRuleOnRetryErrors(hmeHostProperty);
        }

        public void RemoveRoundRobinRuleNoIops()
        {
            string hostId = Host.Value;
            string hmeHostProperty = VimSoapService.RetrieveManagedMethodExecuter(hostId);
            VimSoapService.RemoveRoundRobinAluaRuleNoIops(hmeHostProperty);
        }

        public void RemoveRoundRobinRuleIops10()
        {
            string hostId = Host.Value;
            string hmeHostProperty = VimSoapService.RetrieveManagedMethodExecuter(hostId);
            VimSoapService.RemoveRoundRobinAluaRuleIops10(hmeHostProperty);
        }

        /// <summary>
        /// Returns true when the reboot completes or is skipped by the config flag, by no change
        /// being needed, or by a non-ESXi product. Returns false only when virtual machines block
        /// it, and other failures throw. The skips are checked in that order, with VMs last.
        /// </summary>
        public bool Reboot(bool isRebootNecessary)
        {
            if (Properties.Settings.Default.PreventRebootEsx)
            {
                Log.LogInfo("PreventRebootEsx is true in app.config. Reboot of host " + Name + " skipped.");
                return true;
            }

            if (!isRebootNecessary)
            {
                Log.LogInfo("No parameters were changed that would require reboot of " + Name + ". Reboot skipped.");
                return true;
            }

            string product = (string)VimSupportLib.GetDynamicProperty(Host, "config.product.name");
            if (product != "VMware ESXi")
            {
                Log.LogWarning("Cannot reboot " + Name + " because it is product " + product + ". Can only reboot product VMware ESXi. Reboot skipped.");
                return true;
            }

            if (HasVirtualMachines())
            {
                Log.LogWarning("Cannot reboot " + Name + " because it contains virtual machines. Reboot skipped.");
                return false;
            }

            // Checked only after every skip, so a host that lacks reboot support but needs no
            // reboot still returns true.
            bool rebootSupported = (bool)VimSupportLib.GetDynamicProperty(Host, "capability.rebootSupported");
            if (!rebootSupported) throw new Exception("Host " + Name + " does not support reboot");

            // Maintenance mode, with full vSAN data evacuation, is entered before the reboot task.
            // It is skipped when the host is already in it.
            EnterMaintenanceMode();

            Log.LogInfo("Reboot of host " + Name + " initiated");
            ManagedObjectReference task = VimService.RebootHost_Task(Host, false);

            // WaitForTask yields a result string, and anything other than 'success' aborts with an
            // exception.
            string rebootTaskResult = VimSupportLib.WaitForTask(task);
            if (!"success".Equals(rebootTaskResult)) throw new Exception("Cannot shutdown host " + Name + ": " + rebootTaskResult);

            Log.LogInfo("Waiting for shut down of host " + Name);
            // Polls every 5 seconds for up to 600 seconds (120 checks) until uptime queries fail,
            // meaning the host stopped answering.
            WaitForCondition(600, () => !IsResponding(), () =>
            {
                throw new Exception("Host " + Name + " was send to reboot but it did not shutdown.");
            });

            Log.LogInfo("Waiting for start of host " + Name);
            // Waits up to another 600 seconds for the host to answer again. This timeout throws
            // AbortingException, whereas the shutdown timeout throws a plain Exception.
            WaitForCondition(600, () => IsResponding(), () =>
            {
                throw new AbortingException("Host " + Name + " was sent to reboot but it did not start after shutdown.");
            });

            // Fixed pauses surround the maintenance exit. With both polls timing out, the method
            // can block about 21.5 minutes (600+600+30+60 seconds) besides the task waits.
            Thread.Sleep(30 * 1000);
            ExitMaintenanceMode();

            Thread.Sleep(60 * 1000);

            return true;
        }

        private bool HasVirtualMachines()
        {
            // Lists VirtualMachine entities under the host, fetching only their names. Any count
            // above zero counts as having VMs.
            var virtualMachines = VimSupportLib.getEntitiesInContainerByType(Host, "VirtualMachine", new[] { "name" });
            return virtualMachines.Count > 0;
        }

        /// <summary>
        /// Any successful uptime call counts as responding. Only FaultException means not
        /// responding; other exceptions propagate to the caller.
        /// </summary>
        private bool IsResponding()
        {
            try
            {
                long uptime = VimService.RetrieveHardwareUptime(Host);
                return true;
            }
            catch (FaultException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns at once if the host is already in maintenance mode. Otherwise it uses a
        /// 600-second timeout and asks vSAN to evacuate all data before entering.
        /// </summary>
        public void EnterMaintenanceMode()
        {
            HostRuntimeInfo runtimeinfo = (HostRuntimeInfo)VimSupportLib.GetDynamicProperty(Host, "runtime");
            if (runtimeinfo.inMaintenanceMode) return;
            Log.LogInfo("Host " + Name + " entering maintenance mode");
            ManagedObjectReference task = VimService.EnterMaintenanceMode_Task(Host, 600, false, new HostMaintenanceSpec {vsanMode = new VsanHostDecommissionMode {objectAction = "evacuateAllData"}});
            string enterMaintenanceModeTaskResult = VimSupportLib.WaitForTask(task);
            if (!"success".Equals(enterMaintenanceModeTaskResult))
                throw new Exception("Host " + Name + " cannot enter maintenance mode: " +
                                    enterMaintenanceModeTaskResult);
            Log.LogInfo("Host " + Name + " entered maintenance mode");
        }

        /// <summary>
        /// Does nothing when the host is not in maintenance mode. Otherwise it waits on the exit
        /// task with a 600-second timeout.
        /// </summary>
        public void ExitMaintenanceMode()
        {
            HostRuntimeInfo runtimeinfo = (HostRuntimeInfo)VimSupportLib.GetDynamicProperty(Host, "runtime");
            if (!runtimeinfo.inMaintenanceMode) return;
            Log.LogInfo("Host " + Name + " exiting maintenance mode");
            ManagedObjectReference task = VimService.ExitMaintenanceMode_Task(Host, 600);
            string exitMaintenanceModeTaskResult = VimSupportLib.WaitForTask(task);
            if (!"success".Equals(exitMaintenanceModeTaskResult))
                throw new Exception("Host " + Name + " cannot exit maintenance mode: " + exitMaintenanceModeTaskResult);
            Log.LogInfo("Host " + Name + " exited maintenance mode");
        }

        /// <summary>
        /// Sets the NTP server if one is given, turns ntpd's policy 'on', enables its firewall
        /// rulesets and restarts it. It then rereads the server list to check the change. Single
        /// throws when zero or several services have key 'ntpd' (case-insensitive).
        /// </summary>
        public void ConfigureTimeSync(string server)
        {
            HostServiceInfo servicesInfo = (HostServiceInfo)VimSupportLib.GetDynamicProperty(ServiceSystem, "serviceInfo");
            HostService ntpService = servicesInfo.service.Single(s => "ntpd".Equals(s.key, StringComparison.OrdinalIgnoreCase));
            Logging.PrintObject("'" + ntpService.key + "' service on " + Name + ":", ntpService);

            HostDateTimeInfo dateTimeInfo = (HostDateTimeInfo)VimSupportLib.GetDynamicProperty(DateTimeSystem, "dateTimeInfo");
            string[] servers = dateTimeInfo.ntpConfig.server;
            Logging.PrintArray("NTP servers on " + Name, servers);

            if (string.IsNullOrEmpty(server))
            {
                Log.LogInfo("New NTP server is not defined. Skip setting NTP server");
            }
            else
            {
                Log.LogInfo("Updating time configuration on " + Name + ". Setting NTP server to '" + server + "'.");
                // Replaces the whole server list with only this one server.
                HostDateTimeConfig parameter = new HostDateTimeConfig
                {
                    ntpConfig = new HostNtpConfig { server = new[] { server }, }
                };
                VimService.UpdateDateTimeConfig(DateTimeSystem, parameter);
            }

            // The policy is updated only when it is not already 'on', so a repeated run skips this
            // call.
            if (!"on".Equals(ntpService.policy, StringComparison.OrdinalIgnoreCase))
            {
                Log.LogInfo("Updating '" + ntpService.key + "' service policy to 'on' on " + Name);
                VimService.UpdateServicePolicy(ServiceSystem, ntpService.key, "on");
            }

            // Every ruleset the service lists is enabled, whether or not it was already enabled.
            foreach (string ruleset in ntpService.ruleset)
            {
                Log.LogInfo("Enabling '" + ruleset + "' firewall ruleset on " + Name);
                VimService.EnableRuleset(FirewallSystem, ruleset);
                Log.LogInfo("Firewall ruleset '" + ruleset + "' enabled on " + Name);
            }

            Log.LogInfo("Restarting '" + ntpService.key + "' service on " + Name);
            // The restart happens even when no server was given.
            VimService.RestartService(ServiceSystem, ntpService.key);

            dateTimeInfo = (HostDateTimeInfo)VimSupportLib.GetDynamicProperty(DateTimeSystem, "dateTimeInfo");
            servers = dateTimeInfo.ntpConfig.server;
            Logging.PrintArray("NTP servers on " + Name + " after restarting '" + ntpService.key + "' service", servers);

            // A mismatch is only logged, never thrown. The error appears when a server was
            // requested but the reread list is null, empty or lacks it.
            if (!string.IsNullOrEmpty(server) && !(servers != null && servers.Length != 0 && servers.Contains(server)))
            {
                Log.LogError("NTP servers has not been set after restarting '" + ntpService.key + "' service");
            }
        }

        /// <summary>
        /// Checks the condition and then sleeps 5 seconds, for timeoutSeconds/5 rounds, so 600
        /// gives 120 checks. If no check succeeds, timeOut runs; a timeout below 5 runs it without
        /// checking at all.
        /// </summary>
        private void WaitForCondition(int timeoutSeconds, Func<bool> condition, Action timeOut)
        {
            for (int i = 0; i < timeoutSeconds / 5; i++)
            {
                if (condition()) return;
                Thread.Sleep(TimeSpan.FromSeconds(5));
            }
            timeOut();
        }


        /// <summary>
        /// Returns only the NTP servers, read fresh from the date-time system.
        /// </summary>
        public HostSettings GetHostSettings()
        {
            HostDateTimeInfo dateTimeInfo = (HostDateTimeInfo)VimSupportLib.GetDynamicProperty(DateTimeSystem, "dateTimeInfo");
            return new HostSettings
            {
                NtpServers = dateTimeInfo.ntpConfig.server
            };
        }
    }
}
