using System.Collections.Generic;
using System.Linq;
using System.Management;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage;
using EvveVex.Integrations.Common.Properties;

namespace EvveVex.Integrations.Common.Management
{
  public partial class HostService
  {
    /// <inheritdoc />
    public IEnumerable<MSFT_Disk> GetDisks() => GetInstances<MSFT_Disk>();

    /// <inheritdoc />
    public MSFT_Disk GetDisk(uint diskIndex)
    {
      // A missing disk throws instead of returning null, so every disk operation fails with the
      // same message.
      return GetInstances<MSFT_Disk>($"Number={diskIndex}").FirstOrDefault()
        ?? throw new IntegrationException(string.Format(Resources.InvalidDiskNumber, diskIndex));
    }

    /// <inheritdoc />
    public IEnumerable<MSFT_Partition> GetPartitions() => GetInstances<MSFT_Partition>();

    /// <inheritdoc />
    public IEnumerable<MSFT_Partition> GetPartitions(uint diskIndex) => GetInstances<MSFT_Partition>($"DiskNumber={diskIndex}");

    /// <inheritdoc />
    public IEnumerable<MSFT_Volume> GetVolumes() => GetInstances<MSFT_Volume>();

    /// <inheritdoc />
    public MSFT_Volume GetVolume(string volumePath)
    {
      // Quotes in the path are escaped for the WQL string. A missing volume throws.
      return GetInstances<MSFT_Volume>($"Path='{EscapeValue(volumePath)}'").FirstOrDefault()
        ?? throw new IntegrationException($"Volume '{volumePath}' was not found on '{Server}'.");
    }

    /// <inheritdoc />
    public void RefreshDisks()
    {
      // Each disk is disposed once its refresh is done, even if the refresh throws.
      foreach (var disk in GetDisks())
        using (disk)
          InvokeMethod(disk, "Refresh");
    }

    /// <inheritdoc />
    public void RescanDisks()
    {
      // UpdateHostStorageCache is called on the class, not on a disk, and applies host-wide.
      using (var setting = GetType<MSFT_StorageSetting>())
        InvokeMethod(setting, "UpdateHostStorageCache");
    }

    /// <inheritdoc />
    public void RefreshDisk(uint diskIndex) => InvokeDiskMethod(diskIndex, "Refresh");

    /// <inheritdoc />
    public void TakeDiskOffline(uint diskIndex) => InvokeDiskMethod(diskIndex, "Offline");

    /// <inheritdoc />
    public void BringDiskOnline(uint diskIndex) => InvokeDiskMethod(diskIndex, "Online");

    /// <inheritdoc />
    public void ClearDisk(uint diskIndex, bool? removeData = null, bool? removeOem = null, bool? zeroOutEntireDisk = null)
    {
      // InvokeDiskMethod drops the null entries, so an unset option keeps the provider's default.
      InvokeDiskMethod(diskIndex, "Clear", new Dictionary<string, object> { { "RemoveData", removeData }, { "RemoveOEM", removeOem }, { "ZeroOutEntireDisk", zeroOutEntireDisk } });
    }

    /// <inheritdoc />
    public void InitializeDisk(uint diskIndex) => InitializeDisk(diskIndex, DiskPartitionStyle.MBR);

    /// <inheritdoc />
    public void InitializeDisk(uint diskIndex, DiskPartitionStyle style)
    {
      // The enum is cast to ushort, so its values must equal the provider's PartitionStyle codes.
      InvokeDiskMethod(diskIndex, "Initialize", new Dictionary<string, object> { { "PartitionStyle", (ushort)style } });
    }

    /// <inheritdoc />
    public MSFT_Partition CreatePartition(uint diskIndex, ulong? size = null, bool? useMaximumSize = null, ulong? offset = null, uint? alignment = null, char? driveLetter = null,
      bool? assignDriveLetter = null, ushort? mbrType = null, string gptType = null, bool? isHidden = null, bool? isActive = null)
    {
      var output = InvokeDiskMethod(diskIndex, "CreatePartition", new Dictionary<string, object>
      {
        { "Size", size }, { "UseMaximumSize", useMaximumSize }, { "Offset", offset }, { "Alignment", alignment }, { "DriveLetter", driveLetter },
        { "AssignDriveLetter", assignDriveLetter }, { "MbrType", mbrType }, { "GptType", gptType }, { "IsHidden", isHidden }, { "IsActive", isActive }
      });
      // The partition is built from the method output rather than queried again.
      return new MSFT_Partition((ManagementBaseObject)output["CreatedPartition"]);
    }

    /// <inheritdoc />
    public MSFT_Volume FormatVolume(string volumePath, FileSystem? fileSystem = null, string fileSystemLabel = null, uint? allocationUnitSize = null, bool? full = null, bool? force = null,
      bool? compress = null, bool? shortFileNameSupport = null, bool? setIntegrityStreams = null, bool? useLargeFrs = null, bool? disableHeatGathering = null)
    {
      // GetVolume throws if the path matches no volume.
      using (var volume = GetVolume(volumePath))
      {
        // FileSystem is sent as the enum's name, so those names must match the strings the
        // provider accepts.
        var output = InvokeMethod(volume, "Format", WithoutNulls(new Dictionary<string, object>
        {
          { "FileSystem", fileSystem?.ToString() }, { "FileSystemLabel", fileSystemLabel }, { "AllocationUnitSize", allocationUnitSize }, { "Full", full },
          { "Force", force }, { "Compress", compress }, { "ShortFileNameSupport", shortFileNameSupport }, { "SetIntegrityStreams", setIntegrityStreams },
          { "UseLargeFRS", useLargeFrs }, { "DisableHeatGathering", disableHeatGathering }
        }));
        return new MSFT_Volume((ManagementBaseObject)output["FormattedVolume"]);
      }
    }

    /// <inheritdoc />
    public void SetDiskPartitionStyle(uint diskIndex, DiskPartitionStyle partitionStyle)
    {
      // This uses the same ushort codes as InitializeDisk.
      InvokeDiskMethod(diskIndex, "ConvertStyle", new Dictionary<string, object> { { "PartitionStyle", (ushort)partitionStyle } });
    }

    /// <inheritdoc />
    public void SetDiskReadOnlyAttribute(uint diskIndex, bool isReadOnly)
    {
      InvokeDiskMethod(diskIndex, "SetAttributes", new Dictionary<string, object> { { "IsReadOnly", isReadOnly } });
    }

    /// <inheritdoc />
    public bool IsDiskPartitioned(uint diskIndex)
    {
      using (var disk = GetDisk(diskIndex))
        return IsDiskPartitioned(disk);
    }

    /// <summary>
    /// Determines if the disk holds any partition.
    /// </summary>
    public bool IsDiskPartitioned(MSFT_Disk disk) => disk.NumberOfPartitions > 0;

    /// <inheritdoc />
    public bool IsDiskClustered(uint diskIndex)
    {
      using (var disk = GetDisk(diskIndex))
        return disk.IsClustered;
    }

    /// <summary>
    /// Without parameters, none are passed. Otherwise null entries are removed so optional
    /// arguments can be left unset.
    /// </summary>
    private IDictionary<string, object> InvokeDiskMethod(uint diskIndex, string method, IDictionary<string, object> parameters = null)
    {
      using (var disk = GetDisk(diskIndex))
        return InvokeMethod(disk, method, parameters == null ? null : WithoutNulls(parameters));
    }
  }
}
