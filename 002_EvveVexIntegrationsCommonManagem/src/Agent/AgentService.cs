using System.ServiceModel;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Exceptions reach the client as faults that carry their details.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    internal class AgentService : IAgentService
    {
        public AgentProcessData StartProcess(AgentProcessStartInfoData startInfo)
        {
            // Example: AppPath "tool.exe" with Arguments null gives "tool.exe ", which TrimEnd
            // cuts to "tool.exe". Quoting paths with spaces is up to the caller.
            var startInfoData = string.Format("{0} {1}", startInfo.AppPath, startInfo.Arguments).TrimEnd();
            // With Impersonate set, the process runs under the calling client's Windows identity.
            // The client must allow impersonation (see ManagementAgent.Create).
            AgentProcess agentProcess = !startInfo.Impersonate
                 ? AgentProcess.StartProcess(startInfoData)
                 : AgentProcess.StartProcess(startInfoData, ServiceSecurityContext.Current.WindowsIdentity.AccessToken);
            AgentProcessSet.Add(agentProcess);
            return ToProcessData(agentProcess);
        }

        public AgentProcessData GetProcess(int processId)
        {
            var agentProcess = AgentProcessSet.Get(processId);
            // Locking the instance serialises status reads, kill and dispose on the same process
            // across concurrent calls.
            lock (agentProcess)
            {
                return ToProcessData(agentProcess);
            }
        }

        public void KillProcess(int processId)
        {
            var agentProcess = AgentProcessSet.Get(processId);
            lock (agentProcess)
            {
                agentProcess.Kill();
            }
        }

        public void ClearProcess(int processId)
        {
            // Removed from the set before disposing, so no other call can fetch a disposed
            // process.
            var agentProcess = AgentProcessSet.Remove(processId);
            if (agentProcess != null)
            {
                lock (agentProcess)
                {
                    agentProcess.Dispose();
                }
            }
        }

        private static AgentProcessData ToProcessData(AgentProcess process)
        {
            var result = new AgentProcessData { Id = process.Id };
            if (process.HasExited)
            {
                result.HasExited = true;
                result.ExitCode = process.ExitCode;
            }
            return result;
        }
    }
}
