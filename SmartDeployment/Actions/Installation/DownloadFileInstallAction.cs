using System.IO;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Copies a file from a path on the remote machine to a local path, creating its folder.
    /// </summary>
    public class DownloadFileInstallAction : FileInstallAction
    {
        protected override void Run(ActionResult result)
        {
            if (SkipIfExists && File.Exists(DestinationPath))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DestinationPath)));
            using (var host = ConnectHost())
            {
                host.DownloadFile(SourcePath, DestinationPath, Overwrite);
            }
        }
    }
}
