/*
 * Snapshot type codes, numbered 2 to 5 with no member for 0.
 */
namespace EvveVex.Integrations.Common.Management
{
    public enum UserSnapshotType
    {
        Disable = 2,
        ProductionFallbackToTest = 3,
        ProductionNoFallback = 4,
        Test = 5
    }
}
