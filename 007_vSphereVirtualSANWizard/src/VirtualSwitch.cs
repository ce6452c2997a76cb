/*
 * Network entity with flags marking management use and read-only state.
 */
namespace vSphereVirtualSANWizard
{
	public class VirtualSwitch : NetworkEntity
	{
		public VirtualSwitch() : base() { }

		public bool IsManagement { get; set; }
		public bool ReadOnly { get; set; }

	}
}
