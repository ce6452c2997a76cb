/*
 * Partition type codes; the values below 65536 are sparse, and from System at 65536 they run
 * consecutively to 65543.
 */
namespace EvveVex.Integrations.Common.Management
{
    public enum PartitionType
    {
        Unknown = 0,
        FAT12 = 1,
        FAT16 = 4,
        Extended = 5,
        Huge = 6,
        IFS = 7,
        FAT32 = 12,
        System = 65536,
        Reserved = 65537,
        Basic = 65538,
        LDMMetadata = 65539,
        LDMData = 65540,
        Recovery = 65541,
        SpaceProtective = 65542,
        EvveVexPool = 65543,
    }
}
