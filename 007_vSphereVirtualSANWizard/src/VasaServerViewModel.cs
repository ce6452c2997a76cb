/*
 * Holds one host row: a required host name and its own StepStatusViewModel, with methods that
 * forward status and current-task updates to that status view.
 */
using System;
using vSphereVirtualSANWizard.ViewModel;

namespace vSphereVirtualSANWizard
{
    public class VasaServerViewModel
    {
        public VasaServerViewModel(
            string host)
        {
            // Whitespace-only names are rejected like null ones, and both cases throw
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ArgumentNullException(nameof(host));
            }

            this.HostName = host;
            this.UpdateStatus = new StepStatusViewModel();
        }

        public string HostName { get; }

        public StepStatusViewModel UpdateStatus { get; }

        public void SetStatus(StepStatus status, string details = null, bool overrideDetails = true)
        {
            this.UpdateStatus.SetStatus(status, details, overrideDetails);
        }

        public void SetCurrentTask(EvveVex.SmartDeployment.Engine.Model.OperationAction action)
        {
            this.UpdateStatus.SetCurrentTask(action);
        }
    }
}
