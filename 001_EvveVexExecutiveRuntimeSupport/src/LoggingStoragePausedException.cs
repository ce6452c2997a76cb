using System;

namespace EvveVex.Executive.RuntimeSupport
{
  /// <summary>
  /// Provides information about a logging storage exception.
  /// </summary>
  /// <seealso cref="System.Exception" />
  public class LoggingStoragePausedException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LoggingStoragePausedException"/> class.
    /// </summary>
    public LoggingStoragePausedException() : base()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggingStoragePausedException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public LoggingStoragePausedException(string message) : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggingStoragePausedException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="innerException">The inner exception.</param>
    public LoggingStoragePausedException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
