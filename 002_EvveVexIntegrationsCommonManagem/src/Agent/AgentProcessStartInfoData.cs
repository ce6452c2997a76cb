using System.Runtime.Serialization;
using System.ServiceModel.Channels;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Request from the client. The agent joins AppPath and Arguments with one space into a single
    /// command line.
    /// </summary>
    [DataContract]
    internal class AgentProcessStartInfoData
    {
        [DataMember]
        public string AppPath { get; set; }

        [DataMember]
        public string Arguments { get; set; }

        [DataMember]
        public bool Impersonate { get; set; }
    }
}
