using System.Net;

namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A host to install the host integration on, with the components to install and whether to reboot or skip it.
    /// </summary>
    public class StorableHostIntegrationData
    {
        public string Host { get; set; }

        public NetworkCredential Credential { get; set; }

        public bool InstallMpio { get; set; }

        public bool InstallProvider { get; set; }

        public bool SkipReboot { get; set; }

        public bool Skip { get; set; }
    }
}
