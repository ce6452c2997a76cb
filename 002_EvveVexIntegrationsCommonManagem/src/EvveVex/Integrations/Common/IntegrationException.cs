using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common
{
  /// <summary>
  /// Error raised by the integration library (WMI, Hyper-V, agent).
  /// </summary>
  [Serializable]
  public class IntegrationException : Exception
  {
    /// <summary>
    /// Creates a new <see cref="IntegrationException"/>.
    /// </summary>
    public IntegrationException() { }

    /// <summary>
    /// Creates a new <see cref="IntegrationException"/> with a message.
    /// </summary>
    public IntegrationException(string message) : base(message) { }

    /// <summary>
    /// Deserialization constructor.
    /// </summary>
    protected IntegrationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
