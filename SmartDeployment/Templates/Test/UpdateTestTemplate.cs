using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Update;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// The update with no host: the group is the initial server alone, and what would reach a server
    /// is recorded in Requests instead. A server's Reboot reports it rebooted.
    /// </summary>
    public class UpdateTestTemplate : UpdateTemplate
    {
        public List<string> Requests { get; } = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("Connect", (parent, e) =>
            {
                Requests.Add("Connect " + Configuration.InitialServer.Host);
                Configuration.Servers.Clear();
                Configuration.Servers.Add(new StorableServerData { Host = Configuration.InitialServer.Host, Caption = Configuration.InitialServer.Host, DnsName = Configuration.InitialServer.Host });
                return OperationActionResult.Success;
            });
            TestMethods.Record(this, Requests, "ConfigureRalnezoAdmin", "Distribute", "Run", "Reboot", "WaitServer", "WaitVirtualDisks", "UpdateVCP", "WriteTmyLog");
            var reboot = GetMethod("Reboot");
            SetMethod("Reboot", (parent, e) =>
            {
                parent.Status = OperationActionStatus.Onward;
                return reboot(parent, e);
            });
        }
    }
}
