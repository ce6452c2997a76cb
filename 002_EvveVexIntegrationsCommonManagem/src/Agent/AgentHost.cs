using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceProcess;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Windows service that hosts AgentService over net.tcp for one session.
    /// </summary>
    internal class AgentHost : ServiceBase
    {
        private static string _sessionId;

        private ServiceHost _serviceHost;

        public static void Main(string[] args)
        {
            // The session id is the first service argument and becomes part of the endpoint path.
            // With no arguments this throws before the service runs.
            _sessionId = args[0];
            using (var agentHost = new AgentHost())
            {
                Run(agentHost);
            }
        }

        public static Uri GetDefaultUri(string host, string sessionId)
        {
            return new Uri($"net.tcp://{host}:53974/{sessionId}/AgentService.svc");
        }

        protected override void OnStart(string[] args)
        {
            _serviceHost = new ServiceHost(typeof(AgentService));
            var uri = GetDefaultUri("localhost", _sessionId);
            _serviceHost.AddServiceEndpoint(typeof(IAgentService), new NetTcpBinding(), uri);
            _serviceHost.Open();
        }

        protected override void OnStop()
        {
            if (_serviceHost != null)
            {
                // Close errors are ignored so that stopping the service always completes.
                try
                {
                    _serviceHost.Close();
                    ((IDisposable)_serviceHost).Dispose();
                }
                catch
                {
                }
            }
        }
    }
}
