namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// How a host gives its disks to the storage VM. RDM is the spelling older saves use.
    /// </summary>
    public enum HostStorageType
    {
        Vmfs,
        Rdm,
        RDM = Rdm
    }

    /// <summary>
    /// Compatibility mode of raw device mappings.
    /// </summary>
    public enum RdmMode
    {
        Physical,
        Virtual
    }

    /// <summary>
    /// Storage choice offered on the VM settings page.
    /// </summary>
    public enum StorageTypeViewModel
    {
        Vmfs,
        RdmPhysical,
        RdmVirtual
    }
}
