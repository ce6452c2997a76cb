namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Base of the descriptors of the vendor's products installed on a host; a derived type names its
  /// registry key through <see cref="RegistryTypeAttribute"/>.
  /// </summary>
  public abstract class EvveVexProduct
  {
  }
}
