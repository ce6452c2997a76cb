/*
 * Reads enabled, requested and default states, the last state-change time, the allowed requested
 * states and the transition target from the WMI data item.
 */
using System;
using System.Linq;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_EnabledLogicalElement")]
    public class CIM_EnabledLogicalElement : CIM_ManagedSystemElement
    {
        /// <summary>
        /// The stored value is a boxed ushort, so it is unboxed as ushort before the enum cast.
        /// Casting the object straight to the enum would throw.
        /// </summary>
        public ElementEnabledState EnabledState => (ElementEnabledState) (ushort) DataItem["EnabledState"];

        public ElementRequestedState RequestedState => (ElementRequestedState) (ushort) DataItem["RequestedState"];

        public ElementEnabledState EnabledDefault => (ElementEnabledState) (ushort) DataItem["EnabledDefault"];

        public DateTime TimeOfLastStateChange => (DateTime) DataItem["TimeOfLastStateChange"];

        /// <summary>
        /// A fresh array is built on every read, and each ushort is cast to the enum without
        /// validation.
        /// </summary>
        public ElementRequestedState[] AvailableRequestedStates => ((ushort[]) DataItem["AvailableRequestedStates"]).Select(s => (ElementRequestedState) s).ToArray();

        public ElementRequestedState TransitioningToState  => (ElementRequestedState) (ushort) DataItem["TransitioningToState"];
    }
}
