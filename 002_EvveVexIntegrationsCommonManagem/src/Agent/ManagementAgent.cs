using System;
using System.Diagnostics;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using EvveVex.Integrations.Common.Properties;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// WCF client for the agent service of one host and session.
    /// </summary>
    internal class ManagementAgent : ClientBase<IAgentService>, IManagementAgent
    {
        protected ManagementAgent(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public static IManagementAgent Create(string host, string sessionId, NetworkCredential credential = null, bool allowImpersonation = false)
        {
            // An empty host means the agent on this machine.
            if (string.IsNullOrWhiteSpace(host))
            {
                host = "localhost";
            }

            var endpointUri = AgentHost.GetDefaultUri(host, sessionId);
            var agentService = new ManagementAgent(new NetTcpBinding(), new EndpointAddress(endpointUri));
            if (credential != null)
            {
                // Without a credential, the calling thread's Windows identity is used.
                agentService.ClientCredentials.Windows.ClientCredential = credential;
            }
            if (allowImpersonation)
            {
                // Required for start requests with Impersonate set, because the service uses the
                // client's token to start the process.
                agentService.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            }

            agentService.Open();
            return agentService;
        }

        /// <summary>
        /// Starts the process remotely, then polls once a second until it exits or Timeout passes.
        /// Returns the exit code.
        /// </summary>
        public int RunProcess(AgentProcessStartInfo startInfo)
        {
            var agentProcess = Channel.StartProcess(
                new AgentProcessStartInfoData {
                    AppPath = startInfo.AppPath,
                    Arguments = startInfo.Arguments,
                    Impersonate = startInfo.Impersonate
                });

            try
            {
                //poll
                var sw = Stopwatch.StartNew();
                // Timeout.InfiniteTimeSpan waits without limit. The elapsed time is checked before
                // each one-second sleep, so the wait can exceed Timeout by about one poll.
                while (!agentProcess.HasExited && (startInfo.Timeout == Timeout.InfiniteTimeSpan || sw.Elapsed < startInfo.Timeout))
                {
                    Thread.Sleep(1000);
                    agentProcess = Channel.GetProcess(agentProcess.Id);
                }

                //kill process on timeout
                if (!agentProcess.HasExited)
                {
                    // The kill is best effort. A failure is ignored so that the timeout exception
                    // below is still thrown.
                    if (startInfo.KillOnTimeout)
                    {
                        try
                        {
                            Channel.KillProcess(agentProcess.Id);
                        }
                        catch
                        {
                        }
                    }
                    // Thrown whether or not the process was killed.
                    throw new TimeoutException(string.Format(Resources.AgentProcessTimedOutMessageFormat, startInfo.AppPath, Endpoint.Address.Uri.Host));
                }

                return agentProcess.ExitCode;
            }
            finally
            {
                // Always removes the agent-side entry so its handle is released, even after a
                // timeout or error. Errors here are ignored so they do not replace the result or
                // the original exception.
                try
                {
                    Channel.ClearProcess(agentProcess.Id);
                }
                catch
                {
                }
            }
        }
    }
}
