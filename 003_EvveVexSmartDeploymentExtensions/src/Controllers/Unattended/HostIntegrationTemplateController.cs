/*
 * Turns a WIK XML configuration into a host-integration configuration and then drives the
 * unattended deployment steps. SetConfiguration builds one host entry per WIK host using the
 * credential in args[0]. It also builds a case-insensitively de-duplicated list of server groups
 * using the credential in args[1], plus a skip record for every host and server group pair the
 * host does not list. Deploy runs the EULA, host, executive and execution steps in a fixed order,
 * then every visible "Execution^" child step, then the deferred execution step in a loop. When the
 * deferred step faults, ValidateFailedActions decides whether the XML's SkipOnFail flags let
 * failed hosts or server groups be skipped and the step rerun, or whether Deploy throws. The retry
 * logic reads the XML configuration loaded by SetConfiguration, so that call has to come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using EvveVex.Integrations.Common.Pattern;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Common.Extensions;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.HostIntegration;
using EvveVex.SmartDeployment.Templates.HostIntegration.XmlTemplate;
using static EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate.Resources;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// HostIntegration Template Controller
    /// </summary>
    public class HostIntegrationTemplateController : UnattendedTemplateController<HostIntegrationTemplate, HostIntegrationConfiguration, WIKXmlConfigurationTemplate>
    {
        /// <summary>
        /// Step keys naming nodes in the template's step tree; Deploy runs them in the order EULA,
        /// host, executive, execution.
        /// </summary>
        private const string HostStepKey = "Validation^Host";
        private const string ExecutiveStepKey = "Validation^Executive";
        private const string ExecutionStepKey = "Execution";
        
        /// <summary>
        /// Tags validated by the host step alongside the "Hosts" and "ServerGroups" tags.
        /// </summary>
        private const string HostsUniqueTag = "HostsUnique";
        private const string ServerGroupsUniqueTag = "ServerGroupsUnique";

        #region WIK Host Actions
        private const string CertificateActionName = "Certificate";
        private const string DistributeActionName = "Distribute";
        private const string RunActionName = "Run";
        private const string HotfixesActionName = "Hotfixes";
        private const string RebootActionName = "Reboot";
        #endregion

        #region Server Group Actions
        private const string DiscoveryActionName = "Discovery";
        private const string ISCSIInitiatorActionName = "iSCSIInitiator";
        private const string ISCSIConnectActionName = "iSCSIConnect";
        private const string RediscoveryActionName = "Rediscovery";
        private const string ClientActionName = "Client";
        #endregion

        /// <summary>
        /// Action names whose failure in the deferred step can be tolerated; matching is
        /// case-insensitive, and a failure of any action outside both lists makes Deploy throw.
        /// </summary>
        private readonly string[] _wikHostActionsCanSkip = { CertificateActionName, DistributeActionName, RunActionName, HotfixesActionName, RebootActionName };
        private readonly string[] _serverGroupActionsCanSkip = { DiscoveryActionName, ISCSIInitiatorActionName, ISCSIConnectActionName, RediscoveryActionName, ClientActionName };

        /// <param name="engineController">The <see cref="EngineController" /> instance.</param>
        public HostIntegrationTemplateController(EngineController engineController)
            : base(engineController)
        {
            // The WIK schema is the only XML schema accepted by this controller.
            XmlConfigurationSchemas = new[]
            {
                WIKXmlConfigurationSchema
            };

            // Maps each step key to the tags checked for that step; SetConfiguration appends one
            // component tag per host to the executive entry.
            ValidationTags = new Dictionary<string, string[]>
            {
                { EulaStepKey, new[] { EulaStepKey } },
                { HostStepKey, new[] { "Hosts", HostsUniqueTag, "ServerGroups", ServerGroupsUniqueTag } },
                { ExecutiveStepKey, new[] { "InstallerPath" } },
            };
        }

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            // Runs first because the rest of the method reads XmlConfiguration and Configuration.
            base.SetConfiguration(xmlConfigurationPath, args);

            var wikConfiguration = (WIKXmlConfigurationTemplate)XmlConfiguration;

            // An unattended run treats the EULA as accepted.
            Configuration.EulaAccepted = true;

            // A null or empty installer path in the XML leaves the existing InstallerPath
            // unchanged.
            if (!string.IsNullOrEmpty(wikConfiguration.InstallerPath))
            {
                Configuration.InstallerPath = wikConfiguration.InstallerPath;
            }

            // The lists are cleared so that the configuration is rebuilt from the XML rather than
            // appended to.
            Configuration.Hosts.Clear();
            Configuration.ServerGroups.Clear();
            Configuration.SkipServerGroups.Clear();

            foreach (var wikHost in wikConfiguration.WIKHosts)
            {
                // Every host gets the same object cast from args[0]. SkipReboot is the inverse of
                // the XML Reboot flag.
                var host = new StorableHostIntegrationData()
                {
                    Host = wikHost.Name,
                    InstallMpio = wikHost.MultipathIO,
                    InstallProvider = wikHost.VssHardwareProvider,
                    Credential = (NetworkCredential)args[0],
                    SkipReboot = !wikHost.Reboot
                };

                Configuration.Hosts.Add(host);

                // A host with a null or empty server list adds no server groups here.
                if (wikHost.SANsymphonyServers != null && 
                    wikHost.SANsymphonyServers.Any())
                {
                    foreach (var ssv in wikHost.SANsymphonyServers)
                    {
                        // Server groups are de-duplicated across all hosts, ignoring case; if two
                        // hosts list "SG1" and "sg1", only one entry is kept, with the spelling
                        // seen first.
                        if (Configuration.ServerGroups.Any(sg => sg.Host.Equals(ssv.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            continue;
                        }

                        // Server groups use the credential from args[1], which differs from the
                        // host credential.
                        var serverGroup = new StorableRegistrationData()
                        {
                            Host = ssv.Name, 
                            Credential = (NetworkCredential)args[1]
                        };

                        Configuration.ServerGroups.Add(serverGroup);
                    }
                }
            }

            // Registration is enabled only when at least one server group was collected.
            Configuration.Registration = Configuration.ServerGroups.Any();

            // Skip server group execution if necessary
            foreach (var wikHost in wikConfiguration.WIKHosts)
            {
                foreach (var serverGroup in Configuration.ServerGroups)
                {
                    // For example, if host A lists SG1 and host B lists SG2, the skip pairs (A,
                    // SG2) and (B, SG1) are added; a host with a null list is paired with every
                    // server group.
                    if (wikHost.SANsymphonyServers == null || !wikHost.SANsymphonyServers.Any(s => s.Name.Equals(serverGroup.Host, StringComparison.OrdinalIgnoreCase)))
                    {
                        Configuration.SkipServerGroups.Add(new StorableHostServerGroupData { Host = wikHost.Name, ServerGroup = serverGroup.Host });
                    }
                }
            }

            // Set executive components
            var validationTags = new List<string>(ValidationTags[ExecutiveStepKey]);
            
            // Appends one "<hash>.Component" tag per host, built from the host object's
            // GetHashCode, to the executive step's existing tags.
            foreach (var host in Configuration.Hosts)
            {
                validationTags.Add($"{host.GetHashCode()}.Component");
            }

            ValidationTags[ExecutiveStepKey] = validationTags.ToArray();
        }

        /// <summary>
        /// Runs the deployment.
        /// </summary>
        public override async Task Deploy()
        {
            // EULA step
            StepHandling(await RunStepUnattended(EulaStepKey, nameof(EulaStepKey)));

            // Host step
            StepHandling(await RunStepUnattended(HostStepKey, nameof(HostStepKey)));

            // Executive step
            StepHandling(await RunStepUnattended(ExecutiveStepKey, nameof(ExecutiveStepKey)));

            // Execution step
            StepHandling(await RunStepUnattended(ExecutionStepKey, nameof(ExecutionStepKey)));

            // Runs after the fixed execution step, which is the parent of the "Execution^" nodes.
            await ExecutionSteps();

            // Deferred execution step
            bool repeat;

            // The loop repeats only when every failure was skippable and at least one skip was
            // applied; a null or non-faulted result ends it.
            do
            {
                // Each pass reruns the whole deferred step with the skip flags set by the previous
                // pass.
                var deferredResult = await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey));
                repeat = false;

                if (deferredResult != null && deferredResult.IsFaulted)
                {
                    // A true result means the configuration was changed to skip the failing hosts
                    // or server groups.
                    repeat = ValidateFailedActions(deferredResult);

                    if (!repeat)
                    {
                        // The exception message is built from the faulted result.
                        throw new Exception(StepRunResult.ConstructMessage(deferredResult));
                    }
                }
            }
            while (repeat);
        }

        /// <summary>
        /// Gets the execution steps and runs them.
        /// </summary>
        private async Task ExecutionSteps()
        {
            // Walks every node of the template's step tree in the order AllNodes yields them,
            // skipping steps marked NoPage.
            foreach (var leaf in Template.Steps.AllNodes)
            {
                if (leaf.NameKey.StartsWith("Execution^") &&
                    !leaf.Data.NoPage)
                {
                    StepHandling(await RunStepUnattended(leaf.NameKey, nameof(ExecutionSteps)));
                }
            }
        }

        /// <summary>
        /// Validates the failed actions that can be skipped.
        /// </summary>
        /// <param name="result">The <see cref="StepRunResult" />.</param>
        /// <returns>True if step is to be reran.</returns>
        private bool ValidateFailedActions(StepRunResult result)
        {
            // Stays false unless at least one failed action leads to a skip, so the caller throws
            // in that case.
            var repeat = false;

            // Only actions with a Failed result are considered.
            var failedActions = result.Actions.Where(a => a.Result == OperationActionResult.Failed).ToArray();

            // If any failed action is not skippable, nothing changes and false is returned; an
            // empty failure list passes this check but still returns false.
            if (failedActions.All(a => _wikHostActionsCanSkip.Contains(a.Name, StringComparer.OrdinalIgnoreCase) ||
                                       _serverGroupActionsCanSkip.Contains(a.Name, StringComparer.OrdinalIgnoreCase)))
            {
                var wikConfiguration = (WIKXmlConfigurationTemplate)XmlConfiguration;

                // WIK Hosts
                var wikHostActions = failedActions.Where(a => _wikHostActionsCanSkip.Contains(a.Name, StringComparer.OrdinalIgnoreCase)).ToArray();
                
                for (var i = 0; i < wikHostActions.Length; i++)
                {
                    var action = wikHostActions[i];

                    // Finds the step-action map entry whose second item wraps this action; First
                    // throws InvalidOperationException if there is none.
                    var map = EngineController.Engine.StepActionDriver.StepActionMap.First(a => a.Item2.Data.Equals(action));

                    // The first tag value on the mapped step identifies the host.
                    var hostName = map.Item1.Data.TagData()[0];

                    // The WIK host's SkipOnFail flag decides whether the matching configured host
                    // is marked Skip for the rerun.
                    if (wikConfiguration.WIKHosts.First(h => h.Name.Equals(hostName, StringComparison.OrdinalIgnoreCase)).SkipOnFail)
                    {
                        // Skip host
                        Configuration.Hosts.First(h => h.Host.Equals(hostName, StringComparison.OrdinalIgnoreCase)).Skip = true;

                        repeat = true;
                    }
                }

                // Server Groups
                var serverGroupActions = failedActions.Where(a => _serverGroupActionsCanSkip.Contains(a.Name, StringComparer.OrdinalIgnoreCase)).ToArray();
                
                for (var i = 0; i < serverGroupActions.Length; i++)
                {
                    var action = serverGroupActions[i];

                    var map = EngineController.Engine.StepActionDriver.StepActionMap.First(a => a.Item2.Data.Equals(action));

                    // For server group actions, tag value 0 holds the host and tag value 1 holds
                    // the server group.
                    var hostName = map.Item1.Data.TagData()[0];
                    var serverGroupName = map.Item1.Data.TagData()[1];

                    var host = wikConfiguration.WIKHosts.First(h => h.Name.Equals(hostName, StringComparison.OrdinalIgnoreCase));
                    var serverGroup = host.SANsymphonyServers.First(s => s.Name.Equals(serverGroupName, StringComparison.OrdinalIgnoreCase));

                    // Either the host's or the server group's SkipOnFail flag is enough to skip
                    // this pair.
                    if (host.SkipOnFail || serverGroup.SkipOnFail)
                    {
                        // Prevents a duplicate skip pair; a rerun is requested whether or not the
                        // pair was new.
                        if (!Configuration.GetSkipServerGroup(hostName).Contains(serverGroupName, StringComparer.OrdinalIgnoreCase))
                        {
                            // Skip Server Group
                            Configuration.SkipServerGroups.Add(new StorableHostServerGroupData { Host = hostName, ServerGroup = serverGroupName });                            
                        }

                        repeat = true;
                    }
                }
            }

            return repeat;
        }
    }
}
