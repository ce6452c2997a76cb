using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Installation
{
    /// <summary>
    /// Copies a file between this machine and the remote one, over its administrative share.
    /// </summary>
    public abstract class FileInstallAction : RemoteAction<ActionResult>
    {
        public string SourcePath { get; set; }

        public string DestinationPath { get; set; }

        /// <summary>
        /// An existing destination is kept and the action succeeds.
        /// </summary>
        public bool SkipIfExists { get; set; }

        /// <summary>
        /// An existing destination is replaced; without it the copy fails on one.
        /// </summary>
        public bool Overwrite { get; set; }
    }
}
