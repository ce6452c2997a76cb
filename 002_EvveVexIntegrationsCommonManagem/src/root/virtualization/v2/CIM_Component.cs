namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Relates a referenced object (<see cref="PartComponent"/>) to its group using composite aggregation.
    /// The list of all <see cref="CIM_Component"/> instances referencing a single <see cref="GroupComponent"/> are the components of it.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_Component")]
    public class CIM_Component : VirtualizationManagementEntity
    {
        /// <summary>
        /// Represents the group/composition.
        /// </summary>
        public string GroupComponent => (string) DataItem["GroupComponent"];

        /// <summary>
        /// Represents the element comprising part of the group.
        /// </summary>
        public string PartComponent => (string) DataItem["PartComponent"];
    }
}
