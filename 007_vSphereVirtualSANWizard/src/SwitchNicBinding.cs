/*
 * Presents one virtual switch on one host and reads or sets the physical NIC bound to it. The NIC
 * is stored as a name inside the host's switch bindings, matched to the switch by case-insensitive
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Model;

namespace vSphereVirtualSANWizard
{
    public class SwitchNicBinding
    {
        private readonly HostNetworking _host;
        private readonly VirtualSwitch _switch;

        public SwitchNicBinding(HostNetworking host, VirtualSwitch vSwitch)
        {
            if (host == null)
            {
                throw new ArgumentNullException(nameof(host));
            }
            if (vSwitch == null)
            {
                throw new ArgumentNullException(nameof(vSwitch));
            }
            this._host = host;
            this._switch = vSwitch;
        }
        public string SwitchName => this._switch.Name;
        public bool IsReadOnly => this._switch.ReadOnly;
        public PhysicalNic Nic
        {
            get
            {
                IEnumerable<string> keys = GetBindings().SelectMany(b => b.PhysicalNics);
                // Returns the first of the host's NICs, in the host's own order, whose name
                // appears in any matching binding, ignoring case. Returns null when none matches.
                PhysicalNic nic = this._host.PhysicalNics.Where(n => keys.Contains(n.Name, StringComparer.OrdinalIgnoreCase))?.FirstOrDefault();
                return nic;
            }
            set
            {
                var bindings = GetBindings();
                // With no binding yet, one is created and added to the host so the assignment
                // persists.
                if (bindings.Length == 0)
                {
                    var binding = new VirtualSwitchBinding
                    {
                        SwitchName = this._switch.Name
                    };
                    this._host.SwitchBindings.Add(binding);
                    bindings = new[] { binding };
                }
                foreach (var binding in bindings)
                {
                    // Every matching binding ends up holding at most this one NIC name; assigning
                    // null leaves all of them empty.
                    binding.PhysicalNics.Clear();
                    if (value != null)
                    {
                        binding.PhysicalNics.Add(value.Name);
                    }
                }
            }
        }

        private VirtualSwitchBinding[] GetBindings()
        {
            // Null bindings and bindings without a switch name are skipped.
            var bindings = this._host.SwitchBindings.Where(b => b != null && b.SwitchName != null && b.SwitchName.Equals(this._switch.Name, StringComparison.OrdinalIgnoreCase));
            return bindings.ToArray();
        }
    }
}
