using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.GuestOs;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// The Hyper-V guest-OS deployment with no host: its cluster, hypervisors and VMs are pretended, and each
    /// thing the template would have a host do is recorded in Ran.
    /// </summary>
    public class HypervGuestOsDeploymentTestTemplate : HypervGuestOsDeploymentTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            HostFreeHyperv.Set(this, Ran);
        }
    }

    /// <summary>
    /// The Hyper-V guest-OS scalability with no host: the deployment found has one server (SSY1 on HV1).
    /// </summary>
    public class HypervGuestOsScalabilityTestTemplate : HypervGuestOsScalabilityTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            HostFreeHyperv.Set(this, Ran);
            SetMethod("Discover", (parent, e) =>
            {
                Ran.Add($"Discover {Configuration.InitialConnectionHost}");
                SetDiscovered(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "SSY1", HostFreeHyperv.Hypervisors[0] } });
                return OperationActionResult.Success;
            });
        }
    }

    /// <summary>
    /// Methods that stand for the Hyper-V templates' host work: a cluster of the hypervisors HV1 and HV2, each
    /// with one free disk and the switch SAN.
    /// </summary>
    internal static class HostFreeHyperv
    {
        public static readonly string[] Hypervisors = { "HV1", "HV2" };

        public static void Set<T>(HypervGuestOsTemplate<T> template, List<string> ran)
            where T : HypervGuestOsConfiguration<T>, new()
        {
            var configuration = template.Configuration;
            OperationActionResult Record(string what)
            {
                ran.Add(what);
                return OperationActionResult.Success;
            }
            template.SetMethod("Connect", (parent, e) =>
            {
                template.FoundHypervisors = configuration.InitialHypervisors.Length > 0 ? configuration.InitialHypervisors : Hypervisors;
                return Record($"Connect {configuration.ClusterConnectionHost}");
            });
            template.SetMethod("Query", (parent, e) =>
            {
                template.SetQueried(template.FoundHypervisors.ToDictionary(h => h, h => Tuple.Create(new[] { h + "-disk1" }, new[] { "SAN" })));
                return Record("Query " + string.Join(",", template.FoundHypervisors));
            });
            template.SetMethod("CreateVirtualMachines", (parent, e) => template.ForEachTask(task =>
            {
                task.VirtualMachineId = Guid.NewGuid().ToString().ToUpperInvariant();
                Record($"Create {task.ComputerName} on {task.Hypervisor} with {string.Join(",", task.Storage)}");
            }));
            template.SetMethod("StartVirtualMachines", (parent, e) => template.ForEachTask(task => Record($"Start {task.ComputerName}")));
            template.SetMethod("ConfigureGuests", (parent, e) => template.ForEachTask(task => Record($"Configure {task.ComputerName}")));
            template.SetMethod("CreateServerGroup", (parent, e) => Record($"Group {template.GroupServer}: {string.Join(",", configuration.Tasks.Select(t => t.ComputerName))}"));
            template.SetMethod("InstallIntegration", (parent, e) => Record("Integrate " + string.Join(",", configuration.Hypervisors)));
        }
    }
}
