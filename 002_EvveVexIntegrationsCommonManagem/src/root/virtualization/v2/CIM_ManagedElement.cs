namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Root wrapper for the virtualization namespace providing identifier and editable display
    /// name.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ManagedElement")]
    public class CIM_ManagedElement : VirtualizationManagementEntity
    {
        /// <summary>
        /// The unique identifier of the element within the context of the namespace.
        /// </summary>
        public string InstanceId => (string) DataItem["InstanceId"];

        /// <summary>
        /// The user-friendly name for this instance of the element.
        /// </summary>
        public string ElementName
        {
            get => (string) DataItem["ElementName"];
            // Writes only to the local data item; persisting it is up to the caller.
            set => DataItem["ElementName"] = value;
        }
    }
}
