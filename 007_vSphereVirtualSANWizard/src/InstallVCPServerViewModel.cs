/*
 * Holds one host's install choice and its step status for display: the constructor rejects a blank
 * host and defaults InstallVCP to true. Both status methods forward unchanged to the owned
 * StepStatusViewModel.
 */
using System;

namespace vSphereVirtualSANWizard
{
    public class InstallVCPServerViewModel
    {
        public InstallVCPServerViewModel(string host)
        {
            // Whitespace-only names are rejected as well, even though the exception type names a
            // null argument.
            if (string.IsNullOrWhiteSpace(host)) { throw new ArgumentNullException(nameof(host)); }

            HostName = host;
            InstallVCP = true;
            InstallStatus = new StepStatusViewModel();
        }

        public string HostName { get; }
        public bool InstallVCP { get; set; }
        public StepStatusViewModel InstallStatus { get; }

        public void SetStatus(StepStatus status, string details = null, bool overrideDetails = true)
        {
            InstallStatus.SetStatus(status, details, overrideDetails);
        }

        public void SetCurrentTask(EvveVex.SmartDeployment.Engine.Model.OperationAction action)
        {
            InstallStatus.SetCurrentTask(action);
        }
    }
}
