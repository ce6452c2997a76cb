using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.VasaProvider;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// The storage provider's update with no host: vCenter is not asked, the one node is the storage
    /// server given, and the copies and runs of the installer are recorded in Requests.
    /// </summary>
    public class VasaProviderUpdateTestTemplate : VasaProviderUpdateTemplate
    {
        public List<string> Requests { get; } = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("ConnectVim", (parent, e) =>
            {
                Requests.Add("ConnectVim " + Configuration.VimConnection.Host);
                return OperationActionResult.Success;
            });
            SetMethod("QueryProviders", (parent, e) =>
            {
                Requests.Add("QueryProviders " + Configuration.NodeConnection.Host);
                Configuration.VasaNodes = new[] { new VasaNode { Id = "provider-1", Host = Configuration.NodeConnection.Host } };
                return OperationActionResult.Success;
            });
            TestMethods.Record(this, Requests, "Distribute", "Install");
        }
    }
}
