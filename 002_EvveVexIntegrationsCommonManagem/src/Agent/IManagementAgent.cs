using System;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Interface for management agent.
    /// </summary>
    internal interface IManagementAgent : IDisposable
    {
        /// <summary>
        /// Runs a process.
        /// </summary>
        /// <param name="startInfo">The start info.</param>
        /// <returns>Process ID.</returns>
        int RunProcess(AgentProcessStartInfo startInfo);
    }
}
