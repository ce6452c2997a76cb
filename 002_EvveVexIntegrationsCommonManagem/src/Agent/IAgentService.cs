/*
 * Declares a WCF service contract whose four operations take start info or an integer process ID;
 * StartProcess and GetProcess return AgentProcessData.
 */
using System.ServiceModel;

namespace EvveVex.Integrations.Common.Management.Agent
{
    [ServiceContractAttribute]
    internal interface IAgentService
    {
        [OperationContractAttribute]
        AgentProcessData StartProcess(AgentProcessStartInfoData startInfo);

        [OperationContractAttribute]
        AgentProcessData GetProcess(int processId);

        [OperationContractAttribute]
        void KillProcess(int processId);

        [OperationContractAttribute]
        void ClearProcess(int processId);
    }
}
