namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Scenarios offered on the template selection page.
    /// </summary>
    public enum TemplateOptions
    {
        VirtualSan,
        VirtualSanNode,
        VirtualSanUpdate,
        VasaUpdate,
        InstallVCP,
        UpdateVCP
    }
}
