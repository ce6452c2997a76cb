using System;

namespace EvveVex.SmartDeployment.Extensions.Downloader
{
    /// <summary>
    /// Called when file download completes
    /// </summary>
    /// <param name="exception">Error of the download, if any</param>
    public delegate void DownloadFileCompletedEventHandler(Exception exception);

    /// <summary>
    /// Called when download progress changes
    /// </summary>
    /// <param name="downloadProgress">Current progress</param>
    public delegate void DownloadProgressChangedEventHandler(DownloadProgress downloadProgress);
}
