using System.IO;

namespace EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate
{
    /// <summary>
    /// The XML schemas the unattended deployments check their files against: the text of the
    /// &lt;name&gt;.xsd resource beside this class. The parts (adapter, fibre channel, servers, virtual
    /// disk) are global types that the schemas of the files (HAPair, HciNode, WIK...) name, so a
    /// file is checked against its own schema together with those of its parts.
    /// </summary>
    public static class Resources
    {
        public static string NetworkAdapterXmlConfigurationSchema => Read(nameof(NetworkAdapterXmlConfigurationSchema));

        public static string FibreChannelXmlConfigurationSchema => Read(nameof(FibreChannelXmlConfigurationSchema));

        public static string SsvServerXmlConfigurationSchema => Read(nameof(SsvServerXmlConfigurationSchema));

        public static string HciServerXmlConfigurationSchema => Read(nameof(HciServerXmlConfigurationSchema));

        public static string VirtualDiskXmlConfigurationSchema => Read(nameof(VirtualDiskXmlConfigurationSchema));

        public static string HAPairXmlConfigurationSchema => Read(nameof(HAPairXmlConfigurationSchema));

        public static string HAPairAddXmlConfigurationSchema => Read(nameof(HAPairAddXmlConfigurationSchema));

        public static string HciNodeXmlConfigurationSchema => Read(nameof(HciNodeXmlConfigurationSchema));

        public static string HciNodeAddXmlConfigurationSchema => Read(nameof(HciNodeAddXmlConfigurationSchema));

        public static string WIKXmlConfigurationSchema => Read(nameof(WIKXmlConfigurationSchema));

        public static string SMPUpdateXmlConfigurationSchema => Read(nameof(SMPUpdateXmlConfigurationSchema));

        private static string Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream($"{typeof(Resources).Namespace}.{name}.xsd"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
