using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// The vSphere guest-OS deployment as the depot offers it (VimGuestOsTemplate.layout). The program
    /// deploys the guest VMs itself; no controller drives this template.
    /// </summary>
    public class VimGuestOsTemplate : TemplateBase
    {
        public override string[] Meta => new[] { "vSphere guest OS deployment" };
    }
}
