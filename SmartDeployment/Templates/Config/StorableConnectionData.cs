using System.Net;

namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A machine to connect to and the account to connect with.
    /// </summary>
    public class StorableConnectionData
    {
        public string Host { get; set; }

        public NetworkCredential Credential { get; set; }

        /// <summary>
        /// The host, as the unattended controllers name a server in their messages.
        /// </summary>
        public override string ToString()
        {
            return Host;
        }
    }
}
