/*
 * Looks up the disk whose id equals DiskId among those the storage service lists, and throws when
 * none matches or when it is offline; the result is never filled, so success is simply returning
 * without an exception.
 */
using System;
using System.Linq;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Validation
{
    /// <summary>
    /// Passes when the server group serves the virtual disk's data.
    /// </summary>
    public class VirtualDiskOnlinePrerequisite : StorageServiceAction<VirtualDiskOnlineResult>
    {
        public string DiskId { get; set; }

        protected override void Run(IStorageServices service, VirtualDiskOnlineResult result)
        {
            // Ids compare case-sensitively; with duplicate ids only the first listed disk is
            // checked.
            var disk = service.GetVirtualDisks().FirstOrDefault(d => d.Id == DiskId)
                ?? throw new InvalidOperationException($"No virtual disk with id '{DiskId}'.");
            if (!disk.Online)
            {
                throw new InvalidOperationException($"Virtual disk '{disk.Alias}' is not online.");
            }
        }
    }

    public class VirtualDiskOnlineResult : ActionResult
    {
    }
}
