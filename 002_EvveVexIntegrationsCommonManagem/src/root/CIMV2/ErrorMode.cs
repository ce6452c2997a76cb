/*
 * Error-mode codes stored as ushort; each member is a distinct single bit from 0x01 to 0x10.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// EvveVex CIM_ProcessStartup.ErrorMode
    /// </summary>
    public enum ErrorMode : ushort
    {
        Default = 0x01,
        FailCriticalErrors = 0x02,
        NoAlignmentFaultExcept = 0x04,
        NoGpFaultErrorBox = 0x08,
        NoOpenFileErrorBox = 0x10
    }
}
