namespace vSphereVirtualSANWizard.PBM.Data
{
    /// <summary>
    /// Registration details a VASA provider publishes: its host name and certificate (PEM text).
    /// </summary>
    public class ProviderRegInfo
    {
        public string Fqdn { get; set; }

        public string CertString { get; set; }
    }

    /// <summary>
    /// A storage provider registered with vCenter's storage monitoring service.
    /// </summary>
    public class SmsProvider
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string UniqueId { get; set; }

        public string Version { get; set; }
    }

    public class VasaProvider : SmsProvider
    {
        public string ProviderId { get; set; }

        public string Url { get; set; }

        public string Certificate { get; set; }
    }
}
