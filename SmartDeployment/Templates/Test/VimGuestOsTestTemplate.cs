using EvveVex.SmartDeployment.Templates.GuestOs;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// The guest-OS template as is: its step reaches no host.
    /// </summary>
    public class VimGuestOsTestTemplate : VimGuestOsTemplate
    {
    }
}
