/*
 * Adds the boolean IsBound flag, read from the data item, to a logical port.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ExternalEthernetPort")]
    public class Msvm_ExternalEthernetPort : CIM_LogicalPort
    {
        public bool IsBound => (bool) DataItem["IsBound"];
    }
}
