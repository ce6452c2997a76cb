using System.Linq;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// A class derived from <see cref="CIM_System"/> that is a special collection of ManagedSystemElements. This collection serves as a context for 
    /// the running of processes. An instance of <see cref="CIM_ComputerSystem"/> hosts an operating system, and under that OS, processes may run. 
    /// The distinguishing characteristic of a <see cref="CIM_ComputerSystem"/> is that one of its Components is a <see cref="CIM_Processor"/> that is 
    /// executing its Instructions, or it is scheduled for execution.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ComputerSystem")]
    public class CIM_ComputerSystem : CIM_EnabledLogicalElement
    {

    }
}
