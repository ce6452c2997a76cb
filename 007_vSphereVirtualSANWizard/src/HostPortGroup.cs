/*
 * Port group entity that records its switch name and prints it after the base text, as
 * 'HostPortGroup->pg on sw'.
 */
namespace vSphereVirtualSANWizard
{
    public class HostPortGroup : NetworkEntity
    {
        public HostPortGroup()
        {
        }

        public string Switch { get; set; }

        public override string ToString()
        {
            return base.ToString() + " on " + Switch;
        }
    }
}
