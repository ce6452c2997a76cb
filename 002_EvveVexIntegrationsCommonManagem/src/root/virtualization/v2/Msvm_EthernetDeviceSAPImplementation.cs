/*
 * Maps Msvm_EthernetDeviceSAPImplementation directly onto the base virtualization entity, with no
 * properties.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetDeviceSAPImplementation")]
    public class Msvm_EthernetDeviceSAPImplementation : VirtualizationManagementEntity
    {

    }
}
