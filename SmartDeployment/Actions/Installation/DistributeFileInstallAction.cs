/*
 * Uploads SourcePath to DestinationPath on the remote machine, first asking WMI whether the
 * destination already exists when SkipIfExists is set.
 */
using System.IO;
using System.Linq;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Management.root.CIMV2;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Copies a local file to a path on the remote machine, creating its folder.
    /// </summary>
    public class DistributeFileInstallAction : FileInstallAction
    {
        protected override void Run(ActionResult result)
        {
            using (var host = ConnectHost())
            {
                if (SkipIfExists)
                {
                    // The WMI filter quotes the path in single quotes, so the escaped path also
                    // gets its single quotes backslash-escaped; any match counts as existing.
                    var files = host.GetInstances<CIM_Datafile>($"Name='{ManagementService.EscapeParam(DestinationPath).Replace("'", @"\'")}'").ToList();
                    // The instances are only counted, so each one is disposed at once.
                    files.ForEach(file => file.Dispose());
                    if (files.Count > 0)
                    {
                        return;
                    }
                }
                // The remote folder must exist before the upload can write into it.
                host.CreateDirectory(Path.GetDirectoryName(DestinationPath));
                host.UploadFile(SourcePath, DestinationPath, Overwrite);
            }
        }
    }
}
