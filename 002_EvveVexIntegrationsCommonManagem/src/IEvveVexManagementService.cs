/*
 * Combines the host, iSCSI, HBA, product and file transfer contracts into one service, and adds a
 * server identity, an install flag, a settable rank and shutdown value, and typed product lookup.
 */
using System;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage;
using EvveVex.Integrations.Common.Management.root.standardcimv2;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;
using EvveVex.Integrations.Common.Management.root.WMI;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// EvveVex Management service.
  /// </summary>
  public interface IEvveVexManagementService : IHostService, IManagementService, IIscsiInitiatorService, IHbaService, IProductService, IHostIOService
  {
    /// <summary>
    /// Nullable, so callers must handle a server that has no id.
    /// </summary>
    Guid? ServerId { get; }
    bool ServerInstalled { get; }
    uint Rank { get; set; }
    uint ShutdownDirty { get; set; }

    T GetProduct<T>() where T : EvveVexProduct, new();
  }
}
