/*
 * Checks that a remote machine can be reached, in two parts that each flag can skip. First it
 * opens a WMI connection and reads the computer system. Then it looks for the ADMIN$ share, as
 * Credential when one is given. Either failure throws, and ActionBase turns that into a Failed
 * result.
 */
using System.IO;
using EvveVex.Integrations.Common.Authentication;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Validation
{
    /// <summary>
    /// Checks that the machine answers WMI and that its administrative share can be reached.
    /// </summary>
    public class ConnectionPrerequisite : RemoteAction<ActionResult>
    {
        public bool DontCheckSmb { get; set; }

        public bool DontCheckWmi { get; set; }

        protected override void Run(ActionResult result)
        {
            if (!DontCheckWmi)
            {
                // Only the success of the query matters, so the computer system object is disposed
                // unused.
                using (var host = ConnectHost())
                using (host.GetComputerSystem())
                {
                }
            }
            if (!DontCheckSmb)
            {
                var share = $@"\\{ComputerName}\ADMIN$";
                bool reachable;
                // With no credential, the share is checked as this process's own account.
                if (Credential == null)
                {
                    reachable = Directory.Exists(share);
                }
                else
                {
                    // A new-credentials logon: the account is used for the network only.
                    var user = Credential.ToDomainCredential();
                    using (new ImpersonationContext(user.UserName, user.Domain, user.Password))
                    {
                        reachable = Directory.Exists(share);
                    }
                }
                // Directory.Exists gives false rather than throwing on a missing path or denied
                // access, so false is turned into an error here.
                if (!reachable)
                {
                    throw new IOException($"{share} cannot be reached.");
                }
            }
        }
    }
}
