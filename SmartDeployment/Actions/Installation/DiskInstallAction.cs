/*
 * Creates a virtual disk of the requested Size in the pool that FindPool returns for ServerName,
 * then copies the new disk's id, alias and SCSI device id string into DiskInstallResult for later
 * steps.
 */
using EvveVex.Executive;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Creates a virtual disk of <see cref="Size"/> in the disk pool of the server named <see cref="ServerName"/>.
    /// </summary>
    public class DiskInstallAction : StorageServiceAction<DiskInstallResult>
    {
        public string Name { get; set; }

        public DataSize Size { get; set; }

        public string ServerName { get; set; }

        protected override void Run(IStorageServices service, DiskInstallResult result)
        {
            var disk = service.CreateVirtualDisk(Name, Size, FindPool(service, ServerName).Id);
            // This id is what DiskAddMirrorInstallAction takes as DiskId to mirror the disk.
            result.DiskId = disk.Id;
            // DiskName holds the disk's Alias as returned, not the Name that was requested.
            result.DiskName = disk.Alias;
            result.ScsiDeviceIdString = disk.ScsiDeviceIdString;
        }
    }

    public class DiskInstallResult : ActionResult
    {
        public string DiskId { get; set; }

        public string DiskName { get; set; }

        public string ScsiDeviceIdString { get; set; }
    }
}
