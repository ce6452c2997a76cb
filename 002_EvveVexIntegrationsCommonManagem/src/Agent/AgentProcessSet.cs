using System.Collections.Generic;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Process-wide registry of started processes keyed by process id, shared by all service calls
    /// under one lock.
    /// </summary>
    internal class AgentProcessSet
    {
        protected static object Sync = new object();
        protected static Dictionary<int, AgentProcess> Processes = new Dictionary<int, AgentProcess>();

        public static void Add(AgentProcess process)
        {
            lock (Sync)
            {
                // Adding an id that is already present throws ArgumentException.
                Processes.Add(process.Id, process);
            }
        }

        public static AgentProcess Get(int id)
        {
            lock (Sync)
            {
                // An unknown id throws KeyNotFoundException, which reaches the client as a fault.
                return Processes[id];
            }
        }

        public static AgentProcess Remove(int id)
        {
            lock (Sync)
            {
                // An unknown id returns null, so ClearProcess may be called more than once.
                if (Processes.TryGetValue(id, out AgentProcess agentProcess))
                {
                    Processes.Remove(id);
                }
                return agentProcess;
            }
        }
    }
}
