using System;
using EvveVex.SmartDeployment.Engine.Model;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Update VC extensions process view model class
    /// </summary>
    public class UpdateVCPServerViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateVCPServerViewModel"/> class
        /// </summary>
        public UpdateVCPServerViewModel(string host, string vcpVersion)
        {
            // Blank names are rejected as well as null, even though the exception type names only
            // null.
            if (string.IsNullOrWhiteSpace(host))
                throw new ArgumentNullException(nameof(host));
                  
            this.HostName = host;
            this.VCPVersion = vcpVersion;
            this.UpdateStatus = new StepStatusViewModel();
        }

        /// <summary>
        /// Gets the host model belongs to.
        /// </summary>
        public string HostName { get; }

        /// <summary>
        /// Gets the vcp srever model belongs to.
        /// </summary>
        public string VCPVersion { get; }

        /// <summary>
        /// Gets the update status.
        /// </summary>
        public StepStatusViewModel UpdateStatus { get; }

        /// <summary>
        /// Sets update status.
        /// </summary>
        /// <param name="status">status value to set</param>
        /// <param name="details">details to set</param>
        /// <param name="overrideDetails">value indicating whether details should be overriden not if already set before</param>
        public void SetStatus(StepStatus status, string details = null, bool overrideDetails = true)
        {
            // With overrideDetails set to false, details that were already set are kept.
            this.UpdateStatus.SetStatus(status, details, overrideDetails);
        }

        /// <summary>
        /// Sets current task.
        /// </summary>
        public void SetCurrentTask(OperationAction action)
        {
            this.UpdateStatus.SetCurrentTask(action);
        }
    }
}
