using System.Net;

namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A server group to register hosts with, reached through one of its servers.
    /// </summary>
    public class StorableRegistrationData
    {
        public string Host { get; set; }

        public NetworkCredential Credential { get; set; }
    }
}
