using System;
using System.Collections.Generic;
using EvveVex.SmartDeployment.Templates.Tin;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// The TIN deployment on ESX with no host: it holds the image [datastore1] tin.iso and the port group VM
    /// Network; what the template would have the host do is recorded in Ran.
    /// </summary>
    public class TinEsxDeploymentTestTemplate : TinEsxDeploymentTemplate
    {
        public readonly List<string> Ran = new List<string>();

        protected override string ValidateEnvironment() => Record($"Validate {Configuration.EsxConnectionHost}");

        protected override string PrepareEnvironment() => Record($"Prepare {Configuration.EsxConnectionHost}");

        protected override Tuple<string[], string[]> Query()
        {
            Record($"Query {Configuration.EsxConnectionHost}");
            return Tuple.Create(new[] { "[datastore1] tin.iso" }, new[] { "VM Network" });
        }

        protected override string CreateVirtualMachine()
        {
            Record($"Create {Configuration.VmName} from {Configuration.SelectedInventoryItem} on {Configuration.SelectedNetwork}");
            return "vm-1";
        }

        protected override void StartVirtualMachine() => Record($"Start {Configuration.VirtualMachineId}");

        private string Record(string what)
        {
            Ran.Add(what);
            return what;
        }
    }

    /// <summary>
    /// The TIN deployment on this machine's Hyper-V with no Hyper-V: it holds the image tin.iso in the data root
    /// and the switch SAN.
    /// </summary>
    public class TinHypervDeploymentTestTemplate : TinHypervDeploymentTemplate
    {
        public readonly List<string> Ran = new List<string>();

        protected override string ValidateEnvironment() => Record("Validate");

        protected override string PrepareEnvironment() => Record($"Prepare {Configuration.DataRoot}");

        protected override Tuple<string[], string[]> Query()
        {
            Record("Query");
            return Tuple.Create(new[] { System.IO.Path.Combine(Configuration.DataRoot, "tin.iso") }, new[] { "SAN" });
        }

        protected override string CreateVirtualMachine()
        {
            Record($"Create {Configuration.VmName} from {Configuration.SelectedInventoryItem} on {Configuration.SelectedNetwork}");
            return "8A7C";
        }

        protected override void StartVirtualMachine() => Record($"Start {Configuration.VirtualMachineId}");

        private string Record(string what)
        {
            Ran.Add(what);
            return what;
        }
    }
}
