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
        UnattendedVasaUpdate
    }
}
