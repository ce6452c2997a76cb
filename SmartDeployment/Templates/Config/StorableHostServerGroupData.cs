namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A server group that a host skips.
    /// </summary>
    public class StorableHostServerGroupData
    {
        public string Host { get; set; }

        public string ServerGroup { get; set; }
    }
}
