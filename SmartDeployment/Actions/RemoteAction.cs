using System.Net;
using EvveVex.Integrations.Common.Management;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions
{
    /// <summary>
    /// An action on a remote Windows machine, reached through WMI, its administrative shares and the
    /// management agent as <see cref="Credential"/>.
    /// </summary>
    public abstract class RemoteAction<TResult> : ActionBase<TResult> where TResult : ActionResult, new()
    {
        public string ComputerName { get; set; }

        /// <summary>
        /// The account used on the machine; <see langword="null"/> for the caller's own.
        /// </summary>
        public NetworkCredential Credential { get; set; }

        /// <summary>
        /// The machine as <see cref="Credential"/>; WMI connects on first use.
        /// </summary>
        protected HostService ConnectHost()
        {
            return new HostService(ComputerName, Credential);
        }
    }
}
