using System;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// A WMI method returned a code other than success (0) or job started (4096).
  /// </summary>
  [Serializable]
  public class MethodReturnValueException : IntegrationException
  {
    /// <summary>
    /// Creates a new <see cref="MethodReturnValueException"/>.
    /// </summary>
    /// <param name="returnValue">The method's ReturnValue.</param>
    /// <param name="className">The WMI class of the object the method was invoked on.</param>
    /// <param name="methodName">The WMI method name.</param>
    public MethodReturnValueException(uint returnValue, string className, string methodName)
      : base($"{className}.{methodName} returned {returnValue}.")
    {
      ReturnValue = returnValue;
    }

    /// <summary>
    /// The method's ReturnValue.
    /// </summary>
    public uint ReturnValue { get; }
  }
}
