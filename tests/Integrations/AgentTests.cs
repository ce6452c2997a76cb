using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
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

        /// <summary>
        /// The program's App.config registers the Roslyn CodeDom provider for "cs", which AgentCompiler asks
        /// for, so the agent's C# 7 sources compile on .NET Framework. The provider needs Windows (kernel32)
        /// once created, so here the registration is read from the program's configuration and resolved.
        /// </summary>
        [Fact]
        public void ProgramConfigurationCompilesCSharpWithRoslyn()
        {
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vSphereVirtualSANWizard.exe.config"));
            var compiler = config.Root.Element("system.codedom").Element("compilers").Elements("compiler")
                .Single(c => c.Attribute("language").Value.Split(';').Contains("cs"));

            var provider = Type.GetType(compiler.Attribute("type").Value, true);
            Assert.Equal("Microsoft.CodeDom.Providers.DotNetCompilerPlatform.CSharpCodeProvider", provider.FullName);
            Assert.True(typeof(CodeDomProvider).IsAssignableFrom(provider));
            Assert.Contains("/langversion:7", compiler.Attribute("compilerOptions").Value);
        }

        private class StartedProcess : AgentProcess
        {
            public StartedProcess(int id) { Id = id; }
        }
    }
}
