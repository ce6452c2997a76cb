using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Management.Agent;
using Xunit;

namespace EvveVex.Tests.Integrations
{
    public class AgentTests
    {
        /// <summary>
        /// The agent is compiled from the library's embedded sources, its own host opens the WCF service on
        /// net.tcp (loopback), and the client reaches it: StartProcess runs in the agent, where the native
        /// process start (kernel32) fails under Mono and comes back as a fault.
        /// </summary>
        [Fact]
        public void CompiledAgentServesManagementAgentOverNetTcp()
        {
            var exe = new AgentCompiler().GetAgentService();
            Assert.True(File.Exists(exe));

            var hostType = Assembly.LoadFrom(exe).GetType("EvveVex.Integrations.Common.Management.Agent.AgentHost", true);
            var sessionId = Guid.NewGuid().ToString("N");
            var host = Activator.CreateInstance(hostType, true);
            hostType.GetField("_sessionId", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, sessionId);
            hostType.GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { new string[0] });
            try
            {
                using (var agent = ManagementAgent.Create("127.0.0.1", sessionId))
                {
                    var fault = Assert.Throws<FaultException<ExceptionDetail>>(() =>
                        agent.RunProcess(new AgentProcessStartInfo { AppPath = "/bin/true", Timeout = TimeSpan.FromSeconds(5) }));
                    Assert.Contains("AgentProcess.StartProcess", fault.Detail.StackTrace);
                }
            }
            finally
            {
                hostType.GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, null);
                File.Delete(exe);
            }
        }

        /// <summary>
        /// KillOnTimeout ends the process through AgentProcess.Kill.
        /// </summary>
        [Fact]
        public void KillEndsTheProcess()
        {
            using (var process = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                new StartedProcess(process.Id).Kill();
                Assert.True(process.WaitForExit(10000));
            }
        }

        private class StartedProcess : AgentProcess
        {
            public StartedProcess(int id) { Id = id; }
        }
    }
}
