/*
 * Wraps a stored server record for display. It exposes the record's caption as the name and a
 * per-server step status. Callers update that status through SetStatus and SetCurrentTask, which
 * only forward to it.
 */
using System;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Config;

namespace vSphereVirtualSANWizard
{
    public class ServerViewModel
    {
        public ServerViewModel(StorableServerData server)
        {
            if (server == null)
                throw new ArgumentNullException(nameof(server));

            Server = server;
            // Each server gets its own status object, which its constructor puts in the Pending
            // state.
            UpdateStatus = new StepStatusViewModel();
        }

        public StorableServerData Server { get; }

        public string Name => Server.Caption;

        public StepStatusViewModel UpdateStatus { get; }

        public void SetStatus(StepStatus status, string details = null)
        {
           UpdateStatus.SetStatus(status, details);
        }

        public void SetCurrentTask(OperationAction action)
        {
            UpdateStatus.SetCurrentTask(action);
        }
    }
}
