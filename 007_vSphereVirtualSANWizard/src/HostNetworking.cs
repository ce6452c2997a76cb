/*
 * Groups a host's network configuration into port group, switch, physical NIC and switch binding
 * lists under the owning host entity.
 */
namespace vSphereVirtualSANWizard
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Management.Automation.Runspaces;

    public class HostNetworking
    {
        /// <summary>
        /// Leaves every list null and Parent unset; XmlSerializer needs this parameterless form.
        /// </summary>
        public HostNetworking()
        {

        }

        public HostNetworking(HostEntity host)
        {
            this.Parent = host;

            this.HostPortGroups = new List<HostPortGroup>();
            this.Switches = new List<VirtualSwitch>();
            this.PhysicalNics = new List<PhysicalNic>();
            this.SwitchBindings = new List<VirtualSwitchBinding>();
        }

        /// <summary>
        /// Not written to XML, and unset after deserialization, since the getter-only property
        /// cannot be assigned then.
        /// </summary>
        [XmlIgnore]
        public HostEntity Parent { get; }

        public List<HostPortGroup> HostPortGroups { get; set; }

        public List<VirtualSwitch> Switches { get; set; }

        public List<PhysicalNic> PhysicalNics { get; set; }

        public List<VirtualSwitchBinding> SwitchBindings { get; set; }
    }
}
