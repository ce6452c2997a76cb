using System;
using System.Collections.Generic;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Maps GPT partition type GUIDs to <see cref="PartitionType"/>.
  /// </summary>
  public static class PartitionTypeConverter
  {
    private static readonly Dictionary<Guid, PartitionType> Map = new Dictionary<Guid, PartitionType>
    {
      { new Guid("c12a7328-f81f-11d2-ba4b-00a0c93ec93b"), PartitionType.System },          // EFI system partition
      { new Guid("e3c9e316-0b5c-4db8-817d-f92df00215ae"), PartitionType.Reserved },        // Microsoft reserved
      { new Guid("ebd0a0a2-b9e5-4433-87c0-68b6b72699c7"), PartitionType.Basic },           // Basic data
      { new Guid("5808c8aa-7e8f-42e0-85d2-e1e90434cfb3"), PartitionType.LDMMetadata },     // Dynamic disk metadata
      { new Guid("af9b60a0-1431-4f62-bc68-3311714a69ad"), PartitionType.LDMData },         // Dynamic disk data
      { new Guid("de94bba4-06d1-4d40-a16a-bfd50179d6ac"), PartitionType.Recovery },        // Windows recovery
      { new Guid("e75caf8f-f680-4cee-afa3-b001e56efc2d"), PartitionType.SpaceProtective }, // Storage Spaces
    };

    /// <summary>
    /// Converts a GPT partition type; a type not listed gives <see cref="PartitionType.Unknown"/>.
    /// </summary>
    public static PartitionType Convert(Guid gptType)
    {
      return Map.TryGetValue(gptType, out var type) ? type : PartitionType.Unknown;
    }
  }
}
