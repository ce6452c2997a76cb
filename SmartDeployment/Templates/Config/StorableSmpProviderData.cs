using System.Net;

namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A storage management provider node to update.
    /// </summary>
    public class StorableSmpProviderData
    {
        public string Host { get; set; }

        public NetworkCredential Credential { get; set; }
    }
}
