/*
 * Holds vCenter connection details; ToString formats them as 'address;user [url]' and leaves the
 * password out.
 */
namespace vSphereVirtualSANWizard
{
    using System.Management.Automation.Runspaces;

    public class VCenterLoginData
    {
        public string VcenterAddress { get; set; }

        public string SvcUrl { get; set; }

        public string VCenterUsername { get; set; }

        public string VCenterPassword { get; set; }

        public override string ToString()
        {
            return this.VcenterAddress + ";" + this.VCenterUsername + " [" + this.SvcUrl + "]";
        }
    }
}
