using System;
using System.Linq;
using EvveVex.Integrations.Common.Management;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Common;

namespace EvveVex.SmartDeployment.Actions.GuestOs
{
    /// <summary>
    /// Brings the machine's empty data disks online, writable and GPT-partitioned, ready for a pool.
    /// Boot and system disks, disks with partitions and GPT disks are left alone.
    /// </summary>
    public class PrepareGptDisks : RemoteAction<ActionResult>
    {
        /// <summary>
        /// A disk that cannot be prepared is logged and skipped instead of failing the action.
        /// </summary>
        public bool SkipDiskOnError { get; set; }

        protected override void Run(ActionResult result)
        {
            using (var host = ConnectHost())
            {
                foreach (var disk in host.GetDisks().ToList())
                {
                    using (disk)
                    {
                        if (disk.IsBoot || disk.IsSystem || disk.NumberOfPartitions > 0 || disk.PartitionStyle == DiskPartitionStyle.GPT)
                        {
                            continue;
                        }
                        try
                        {
                            if (disk.IsOffline)
                            {
                                host.BringDiskOnline(disk.DiskIndex);
                            }
                            if (disk.IsReadOnly)
                            {
                                host.SetDiskReadOnlyAttribute(disk.DiskIndex, false);
                            }
                            // A raw disk reads as Unknown; an empty MBR disk is converted.
                            if (disk.PartitionStyle == DiskPartitionStyle.Unknown)
                            {
                                host.InitializeDisk(disk.DiskIndex, DiskPartitionStyle.GPT);
                            }
                            else
                            {
                                host.SetDiskPartitionStyle(disk.DiskIndex, DiskPartitionStyle.GPT);
                            }
                        }
                        catch (Exception exception) when (SkipDiskOnError)
                        {
                            Log.LogWarning($"Disk {disk.Number} on {ComputerName} skipped: {exception.Message}");
                        }
                    }
                }
            }
        }
    }
}
