using EvveVex.Executive;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Mirrors the virtual disk into the disk pool of the server named <see cref="ServerName"/>.
    /// </summary>
    public class DiskAddMirrorInstallAction : StorageServiceAction<DiskAddMirrorResult>
    {
        public string DiskId { get; set; }

        public string ServerName { get; set; }

        protected override void Run(IStorageServices service, DiskAddMirrorResult result)
        {
            service.AddVirtualDiskMirror(DiskId, FindPool(service, ServerName).Id);
        }
    }

    public class DiskAddMirrorResult : ActionResult
    {
    }
}
