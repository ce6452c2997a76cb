using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Downloader
{
    /// <summary>
    /// Service that downloads a file
    /// </summary>
    public interface IDownloadService
    {
        /// <summary>
        /// Raised when download progress changes
        /// </summary>
        event DownloadProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Raised when download completes
        /// </summary>
        event DownloadFileCompletedEventHandler DownloadFileCompleted;

        /// <summary>
        /// Checks if a new file is available
        /// </summary>
        /// <returns></returns>
        Task<bool> IsNewFileAsync();

        /// <summary>
        /// Gets file size
        /// </summary>
        /// <returns></returns>
        Task<long> GetFileSizeAsync();

        /// <summary>
        /// Downloads file
        /// </summary>
        /// <returns></returns>
        Task DownloadFileAsync();

        /// <summary>
        /// Cancels download
        /// </summary>
        void Cancel();
    }
}
