using System;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Hyper-V job, with state and error details for tracking completion.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ConcreteJob")]
    public class Msvm_ConcreteJob : CIM_ManagedSystemElement
    {
        /// <summary>
        /// Represents the current state of the Job.
        /// </summary>
        public JobState State => (JobState) (ushort) DataItem["JobState"];

        /// <summary>
        /// Raw error code as stored, without any mapping.
        /// </summary>
        public ushort ErrorCode => (ushort) DataItem["ErrorCode"];

        public string ErrorDescription => (string) DataItem["ErrorDescription"];

        /// <summary>
        /// IsCompleted covers five terminal states; IsSuccessful is true only for Completed and
        /// CompletedWithWarnings.
        /// </summary>
        public string ErrorSummaryDescription => (string) DataItem["ErrorSummaryDescription"];

        /// <summary>
        /// Indicates whether or not the job is completed (either successfully or not).
        /// </summary>
        public bool IsCompleted => State == JobState.Completed || State == JobState.CompletedWithWarnings || State == JobState.Terminated || State == JobState.Exception || State == JobState.Killed;

        /// <summary>
        /// Indicates whether or not the job is completed successfully.
        /// </summary>
        public bool IsSuccessful => State == JobState.Completed || State == JobState.CompletedWithWarnings;
    }
}
