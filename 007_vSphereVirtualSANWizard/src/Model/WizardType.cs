namespace vSphereVirtualSANWizard.Model
{
    /// <summary>
    /// How the program runs: the interactive wizard, or one of the unattended verbs.
    /// </summary>
    public enum WizardType
    {
        DefaultUI,
        UnattendedDeploy,
        UnattendedAddNode,
        UnattendedUpdate,
        UnattendedInstallVCP,
        UnattendedUpdateVCP,
        UnattendedDownload,
        UnattendedVasaUpdate,
        /// <summary>
        /// A command line that failed to parse (help included): the run reports it and exits.
        /// </summary>
        InvalidCommandLine
    }
}
