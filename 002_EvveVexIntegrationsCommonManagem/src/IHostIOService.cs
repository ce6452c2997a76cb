namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Moves files between the management service and the agent machine.
  /// </summary>
  public interface IHostIOService
  {
    /// <summary>
    /// Upload file from Management service to agent.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="destination"></param>
    /// <param name="overwrite"></param>
    void UploadFile(string source, string destination, bool overwrite = false);

    /// <summary>
    /// Download file from agent into Management service.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="destination"></param>
    /// <param name="overwrite"></param>
    void DownloadFile(string source, string destination, bool overwrite = false);

    /// <summary>
    /// Delete a file on agent machine.
    /// </summary>
    /// <param name="path"></param>
    void DeleteFile(string path);

    /// <summary>
    /// Create a folder on agent path.
    /// </summary>
    /// <param name="path"></param>
    void CreateDirectory(string path);

    /// <summary>
    /// Delete a folder on agent path.
    /// </summary>
    /// <param name="path"></param>
    /// <param name="recursive"></param>
    void DeleteDirectory(string path, bool recursive = false);
  }
}
