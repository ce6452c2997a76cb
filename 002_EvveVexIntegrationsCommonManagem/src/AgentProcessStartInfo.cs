using System;
using System.Threading;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// How the management agent starts a process on the host and waits for it.
  /// </summary>
  public class AgentProcessStartInfo
  {
    /// <summary>
    /// Path of the application on the host.
    /// </summary>
    public string AppPath { get; set; }
    /// <summary>
    /// Command line arguments.
    /// </summary>
    public string Arguments { get; set; }
    /// <summary>
    /// Run the process as the calling user (the agent must be created with impersonation allowed).
    /// </summary>
    public bool Impersonate { get; set; }
    /// <summary>
    /// How long to wait for the process to exit; <see cref="Timeout.InfiniteTimeSpan"/> waits for ever.
    /// </summary>
    public TimeSpan Timeout { get; set; } = System.Threading.Timeout.InfiniteTimeSpan;
    /// <summary>
    /// Kill the process when the timeout passes.
    /// </summary>
    public bool KillOnTimeout { get; set; }
  }
}
