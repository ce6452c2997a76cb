namespace vSphereVirtualSANWizard.Model
{
    /// <summary>
    /// Windows type chosen for downloads; the values match OperatingSystemType by index, plus All.
    /// </summary>
    public enum WinType
    {
        DesktopExperience = 0,
        Core = 1,
        All = 2,
        Full = DesktopExperience
    }
}
