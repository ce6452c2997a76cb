/*
 * Wraps a datacenter reference and name, both required to be non-null, together with a health
 * record. The record starts healthy and MarkUnhealthy can flip it, alongside resource,
 * custom-field and VM-name data filled in later.
 */
namespace vSphereVirtualSANWizard
{
    using System;
    using Vim25Api;

    public class DatacenterEntity
    {
        public DatacenterEntity(ManagedObjectReference reference, string name)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.Reference = reference;
            this.Name = name;
            // A new entity has no exception, so ProblemDisplayString stays empty until
            // MarkUnhealthy is called.
            this.Health = new DataCenterHealth() { IsHealthy = true };
        }

        public ManagedObjectReference Reference { get; }

        public string Name { get; }

        public DataCenterHealth Health { get; private set; }

        public ResourceAllocation AvailableResources { get; set; }

        public CustomFieldsManager CustomFieldsManager { get; set; }

        public string[] VirtualMachineNames { get; set; }

        /// <summary>
        /// Changes the existing Health object in place, because its setter is private and holders
        /// of it see the change.
        /// </summary>
        public void MarkUnhealthy(Exception exception)
        {
            this.Health.Exception = exception;
            this.Health.IsHealthy = false;
        }
    }
}
