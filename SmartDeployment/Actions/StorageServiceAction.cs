using System;
using System.Linq;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Common.Entity;
using ServiceAgent = EvveVex.NonEventingServiceAgent.NonEventingServiceAgent;

namespace EvveVex.SmartDeployment.Actions
{
    /// <summary>
    /// An action done through the storage service of the server at <see cref="RemoteAction{TResult}.ComputerName"/>,
    /// as <see cref="RemoteAction{TResult}.Credential"/>.
    /// </summary>
    public abstract class StorageServiceAction<TResult> : RemoteAction<TResult> where TResult : ActionResult, new()
    {
        protected sealed override void Run(TResult result)
        {
            var agent = new ServiceAgent();
            agent.ConnectToServer(ComputerName, Credential);
            try
            {
                Run(agent.Service, result);
            }
            finally
            {
                agent.Disconnect();
            }
        }

        protected abstract void Run(IStorageServices service, TResult result);

        /// <summary>
        /// The disk pool of the group's server that has the name (short or qualified).
        /// </summary>
        protected static DiskPoolData FindPool(IStorageServices service, string serverName)
        {
            var server = service.GetServers().FirstOrDefault(s => IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(s.HostName, serverName))
                ?? throw new InvalidOperationException($"'{serverName}' is not a server of the server group.");
            return service.GetDiskPools().FirstOrDefault(p => p.ServerId == server.Id)
                ?? throw new InvalidOperationException($"Server '{serverName}' has no disk pool.");
        }
    }
}
