namespace vSphereVirtualSANWizard
{
  /// <summary>
  /// This utility class stores VM names, VCP install options and a reference to the Host object
  /// </summary>
  public class HostStorageServerName
  {
    public HostStorageServerName(HostEntity host)
    {
      Parent = host;
      CustomVmName = host.VmName;
      InstallVCP = host.InstallVCP;
    }

    public HostEntity Parent { get; }

    public string CustomVmName { get; set; }

    public bool InstallVCP { get; set; }
  }
}
