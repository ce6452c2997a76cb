/*
 * Holds one progress report raised by WebClientService: percent done and byte counts.
 */
namespace EvveVex.SmartDeployment.Extensions.Downloader
{
    public class DownloadProgress
    {
        public double Progress { get; set; }

        public long BytesReceived { get; set; }

        public long TotalBytesToReceive { get; set; }
    }
}
