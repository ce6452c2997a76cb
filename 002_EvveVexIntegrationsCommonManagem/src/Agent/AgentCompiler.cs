using System.CodeDom.Compiler;
using EvveVex.Integrations.Common.Properties;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Builds the agent service executable at run time from C# sources stored as resources, and
    /// returns the path of the file produced.
    /// </summary>
    internal class AgentCompiler
    {
        private readonly string[] _referencedAssemblies =
        {
            "System.dll", "System.Core.dll", "System.ServiceProcess.dll", "System.ServiceModel.dll", "System.Runtime.Serialization.dll", "System.Management.dll"
        };

        private readonly string[] _sourceCode = {
            Resources.__SystemCore_CodeRef,
            Resources.__AgentHost_CodeRef,
            Resources.__AgentService_CodeRef,
            Resources.__AgentProcess_CodeRef,
            Resources.__AgentProcessSet_CodeRef,
            Resources.__IAgentService_CodeRef,
            Resources.__AgentProcessData_CodeRef,
            Resources.__AgentProcessStartInfoData_CodeRef
        };

        public string GetAgentService()
        {
            var compilerParams = new CompilerParameters
            {
                GenerateExecutable = true
            };
            // Every assembly the embedded sources use must be listed here. A missing reference
            // makes compilation fail and the method throw.
            compilerParams.ReferencedAssemblies.AddRange(_referencedAssemblies);
            CompilerResults compilerResults;
            using (var codeProvider = CodeDomProvider.CreateProvider("cs"))
            {
                compilerResults = codeProvider.CompileAssemblyFromSource(compilerParams, _sourceCode);
            }
            // Any compiler error is reported only as an IntegrationException. The diagnostics are
            // left in compilerResults.Errors.
            if (compilerResults.Errors.HasErrors)
            {
                throw new IntegrationException();
            }
            return compilerResults.PathToAssembly;
        }
    }
}
