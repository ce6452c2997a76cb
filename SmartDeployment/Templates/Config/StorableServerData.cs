namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A server of the storage server group: its host, caption and DNS name, and whether it is this machine.
    /// </summary>
    public class StorableServerData
    {
        public string Host { get; set; }

        public string Caption { get; set; }

        public string DnsName { get; set; }

        public bool IsLocal { get; set; }
    }
}
