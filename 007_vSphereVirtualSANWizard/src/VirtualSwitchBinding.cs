/*
 * Records a switch name with its bound port group and physical NIC names; both lists start empty
 * rather than null.
 */
using System.Collections.Generic;

namespace vSphereVirtualSANWizard
{
	public class VirtualSwitchBinding
	{
		public VirtualSwitchBinding()
		{
			PortGroups = new List<string>();
			PhysicalNics = new List<string>();
		}

		public string SwitchName { get; set; }
		public List<string> PortGroups { get; set; }
		public List<string> PhysicalNics { get; set; }
	}
}
