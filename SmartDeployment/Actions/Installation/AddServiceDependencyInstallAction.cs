using System;
using System.Linq;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Makes a Windows service on the machine depend on another one, keeping its other dependencies.
    /// </summary>
    public class AddServiceDependencyInstallAction : RemoteAction<ActionResult>
    {
        public string ServiceName { get; set; }

        /// <summary>
        /// The name of the service it must start after.
        /// </summary>
        public string Dependency { get; set; }

        protected override void Run(ActionResult result)
        {
            using (var host = ConnectHost())
            {
                var dependencies = host.GetWinServiceDependencies(ServiceName).Select(service =>
                {
                    using (service)
                    {
                        return service.Name;
                    }
                }).ToList();
                if (dependencies.Contains(Dependency, StringComparer.OrdinalIgnoreCase))
                {
                    return;
                }
                dependencies.Add(Dependency);
                host.ChangeWinService(ServiceName, serviceDependencies: dependencies.ToArray());
            }
        }
    }
}
