using System;
using System.Linq;
using EvveVex.SmartDeployment.Actions;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.VasaProvider
{
    public class VasaProviderConfiguration : VasaProviderBaseConfiguration<VasaProviderConfiguration>
    {
    }

    public class VasaProviderNodeConfiguration : VasaProviderBaseConfiguration<VasaProviderNodeConfiguration>
    {
    }

    /// <summary>
    /// Installs the storage provider on the storage server NodeConnection names, which its
    /// installer registers with vCenter: the server is checked to be one of its group's, the
    /// installer copied to it and run there with the provider's password and vCenter's login.
    /// </summary>
    public abstract class VasaProviderInstallTemplate<T> : VasaProviderBaseTemplate<T>
        where T : VasaProviderBaseConfiguration<T>, new()
    {
        /// <summary>
        /// The host names of the node's group's servers, as StorageArray read them.
        /// </summary>
        protected string[] GroupServers { get; private set; } = new string[0];

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("AcceptEula", (parent, e) => Configuration.EulaAccepted ? OperationActionResult.Success : throw new InvalidOperationException("The license agreement is not accepted."));
            SetMethod("QueryStorageArray", (parent, e) =>
            {
                var node = Configuration.NodeConnection.Host;
                GroupServers = DeploymentSteps.OnStorageService(node, Credential, service => service.GetServers().Select(s => s.HostName).ToArray());
                if (!GroupServers.Any(s => DeploymentSteps.IsHost(s, node)))
                {
                    throw new InvalidOperationException($"{node} is not a server of its server group.");
                }
                parent.Details = $"Server group of {string.Join(", ", GroupServers)}.";
                return OperationActionResult.Success;
            });
            SetMethod("CheckInstaller", (parent, e) =>
            {
                parent.Details = $"Version {DeploymentSteps.InstallerVersion(Configuration.InstallerPath)}.";
                return OperationActionResult.Success;
            });
        }

        protected override string NodeHost(string tag)
        {
            return Configuration.NodeConnection.Host.Split(':')[0];
        }

        protected override string[] InstallerProperties()
        {
            return new[]
            {
                RemoteInstaller.Property("PASSWORD", Configuration.RalnezoVasaPassword),
                RemoteInstaller.Property("VCENTER", Configuration.VimConnection.Host),
                RemoteInstaller.Property("VCENTERUSER", Configuration.VimConnection.Credential?.UserName),
                RemoteInstaller.Property("VCENTERPASSWORD", Configuration.VimConnection.Credential?.Password)
            };
        }
    }

    /// <summary>
    /// The group's first storage provider (VasaProviderTemplate.layout).
    /// </summary>
    public class VasaProviderTemplate : VasaProviderInstallTemplate<VasaProviderConfiguration>
    {
        public override string[] Meta => new[] { "Storage provider" };
    }

    /// <summary>
    /// One more node of the group's storage provider (VasaProviderNodeTemplate.layout): its
    /// installer joins the node that vCenter has the group's provider registered at.
    /// </summary>
    public class VasaProviderNodeTemplate : VasaProviderInstallTemplate<VasaProviderNodeConfiguration>
    {
        /// <summary>
        /// The group's server that runs the registered provider.
        /// </summary>
        private string _existingNode;

        public override string[] Meta => new[] { "Storage provider node" };

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("FindProvider", (parent, e) =>
            {
                _existingNode = RegisteredProviders
                    .Where(p => Uri.TryCreate(p.url, UriKind.Absolute, out _))
                    .Select(p => GroupServers.FirstOrDefault(s => IPHostVerificationPrerequisite.CheckIfHostNamesAreSame(s, new Uri(p.url).Host)))
                    .FirstOrDefault(s => s != null && !DeploymentSteps.IsHost(s, Configuration.NodeConnection.Host))
                    ?? throw new InvalidOperationException($"vCenter has no storage provider of the server group of {Configuration.NodeConnection.Host} registered.");
                parent.Details = $"The storage provider runs on {_existingNode}.";
                return OperationActionResult.Success;
            });
        }

        protected override string[] InstallerProperties()
        {
            return base.InstallerProperties().Concat(new[] { RemoteInstaller.Property("EXISTINGNODE", _existingNode) }).ToArray();
        }
    }
}
