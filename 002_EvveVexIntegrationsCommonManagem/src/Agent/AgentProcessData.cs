using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Reply sent to the client. ExitCode means something only when HasExited is true.
    /// </summary>
    [DataContract]
    internal class AgentProcessData
    {
        [DataMember]
        public int ExitCode { get; set; }

        [DataMember]
        public bool HasExited { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ProcessName { get; set; }
    }
}
