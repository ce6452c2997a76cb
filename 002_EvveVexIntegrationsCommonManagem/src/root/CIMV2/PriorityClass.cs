/*
 * Process priority class values stored as uint; each member is a distinct bit.
 */
namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    public enum PriorityClass : uint
    {
        Normal = 0x20,
        Idle = 0x40,
        High = 0x80,
        Realtime = 0x100,
        BelowNormal = 0x4000,
        AboveNormal = 0x8000
    }
}
