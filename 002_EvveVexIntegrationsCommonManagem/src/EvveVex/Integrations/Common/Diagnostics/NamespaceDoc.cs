namespace EvveVex.Integrations.Common.Diagnostics
{
  /// <summary>
  /// Diagnostics of the integration library; the Hyper-V service imports this namespace.
  /// </summary>
  internal static class NamespaceDoc
  {
  }
}
