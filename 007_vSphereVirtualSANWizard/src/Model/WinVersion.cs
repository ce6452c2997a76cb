namespace vSphereVirtualSANWizard.Model
{
    /// <summary>
    /// Windows version chosen for downloads; the values match KnownWindowsVersion by index, plus All.
    /// </summary>
    public enum WinVersion
    {
        Server2016 = 0,
        Server2019 = 1,
        Server2022 = 2,
        Server2025 = 3,
        All = 4
    }
}
