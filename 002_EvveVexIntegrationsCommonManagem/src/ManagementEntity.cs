using System;
using System.Management;
using EvveVex.Integrations.Common.Pattern;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Wraps one WMI object; the typed properties of derived classes read and write its <see cref="DataItem"/>.
  /// </summary>
  public abstract class ManagementEntity : IContainer<ManagementBaseObject>, IDisposable
  {
    /// <summary>
    /// Creates an empty entity, to be filled by <see cref="Initialize"/>.
    /// </summary>
    protected ManagementEntity() { }

    /// <summary>
    /// Creates an entity over an existing WMI object (e.g. an embedded instance).
    /// </summary>
    protected ManagementEntity(ManagementBaseObject managementObject)
    {
      Initialize(managementObject);
    }

    /// <summary>
    /// The wrapped WMI object.
    /// </summary>
    public ManagementBaseObject DataItem { get; private set; }

    /// <summary>
    /// WMI object path (__PATH); <see langword="null"/> for embedded objects.
    /// </summary>
    public string Path => (string)DataItem?.SystemProperties["__PATH"].Value;

    /// <summary>
    /// WMI class name (__CLASS).
    /// </summary>
    public string Class => (string)DataItem?.SystemProperties["__CLASS"].Value;

    /// <summary>
    /// Binds the entity to a WMI object; an embedded value that is missing gives an entity over <see langword="null"/>.
    /// </summary>
    public virtual void Initialize(ManagementBaseObject managementObject)
    {
      DataItem = managementObject;
    }

    /// <inheritdoc />
    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// Releases the wrapped WMI object.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        DataItem?.Dispose();
    }
  }
}
