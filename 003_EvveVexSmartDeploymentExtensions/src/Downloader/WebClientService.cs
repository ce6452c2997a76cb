/*
 * Downloads one remote HTTP file to a local path through a WebClient. It writes first to a
 * uniquely named file in a Temp folder beside the destination and moves that file into place only
 * on success. A HEAD request supplies size and MD5; GetFileSizeAsync uses it, and so does
 * IsNewFileAsync, which compares the server MD5 with a hash of the existing local file. A timer
 * restarted on each progress event cancels a stalled transfer, which is then reported as a
 * TimeoutException, and Cancel aborts everything and reports completion with no error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using EvveVex.SmartDeployment.Engine.Common;
using Integrations = EvveVex.Integrations.Common;

namespace EvveVex.SmartDeployment.Extensions.Downloader
{
    public class WebClientService : IDownloadService
    {
        /// <summary>
        /// 2 * 60 * 1000 = 120000 ms, two minutes without progress before the transfer is
        /// cancelled.
        /// </summary>
        private const double DefaultTimeoutInterval = 2 * 60 * 1000;

        private readonly string _remotePath = null!;

        private readonly string _localPath = null!;

        /// <summary>
        /// Set by PrepareDownloadFile; stays null until a download starts.
        /// </summary>
        private string? _tempFileFullPath;

        /// <summary>
        /// Zero means unknown, and GetFileSizeAsync treats it as the signal to query the server.
        /// </summary>
        private long _fileSize;

        private readonly WebClient _webClient;
        /// <summary>
        /// One-shot inactivity timer; while it is enabled, DownloadFileAsync treats a download as
        /// already running.
        /// </summary>
        private readonly System.Timers.Timer _timeoutTimer = new();
        /// <summary>
        /// Lock object, so stop/start pairs from concurrent progress events do not interleave.
        /// </summary>
        private readonly object _timeoutTimerReset = new();

        /// <summary>
        /// Cancelled by Cancel to abort a pending HEAD request.
        /// </summary>
        private CancellationTokenSource? _tokenGetSize;

        /// <summary>
        /// Set at the end of Cancel; it makes repeated Cancel calls return early, blocks new
        /// downloads and turns logged errors into rethrown ones.
        /// </summary>
        private bool _canceled;
        /// <summary>
        /// Cancelled by Cancel to stop hashing the local file.
        /// </summary>
        private CancellationTokenSource? HashCalcCancelToken = new();

        public event DownloadProgressChangedEventHandler? ProgressChanged;

        public event DownloadFileCompletedEventHandler? DownloadFileCompleted;

        public WebClientService(string remotePath, string localPath)
        {
            if (remotePath == null)
            {
                throw new ArgumentNullException("remotePath");
            }
            if (localPath == null)
            {
                throw new ArgumentNullException("localPath");
            }

            this._remotePath = remotePath;
            this._localPath = localPath;
            _fileSize = 0;

            var webClient = new WebClient();
            // Handlers are attached once here; Cancel detaches them before cancelling, so a user
            // cancel never reaches Completed.
            webClient.DownloadFileCompleted += Completed;
            webClient.DownloadProgressChanged += RaiseProgressChanged;
            _webClient = webClient;

            _timeoutTimer.Elapsed += TimeoutTimerOnElapsed;
            _timeoutTimer.Interval = DefaultTimeoutInterval;
            // Fires once per start; RaiseProgressChanged restarts it on each progress event.
            _timeoutTimer.AutoReset = false;

            _tokenGetSize = new();
        }

        public async Task<long> GetFileSizeAsync()
        {
            // A failed request or a missing Content-Length leaves the size at 0, so the next call
            // asks the server again.
            if (_fileSize == 0)
            {
                _fileSize = (await GetSizeAndLastModifiedHttpAsync()).Size;
            }

            return _fileSize;
        }

        /// <summary>
        /// Any failure is logged and returned as State false with Size 0. The exception is rethrown
        /// only after Cancel, so a cancel reaches the caller as an exception.
        /// </summary>
        private async Task<ResponseResult> GetSizeAndLastModifiedHttpAsync()
        {
            ResponseResult? response = null;
            try
            {
                WebRequest req = WebRequest.Create(_remotePath);

                // Aborts the request if Cancel fires while the response is awaited; the
                // registration is removed when the block ends.
                using (_tokenGetSize!.Token.Register(() => req.Abort(), useSynchronizationContext: false))
                {
                    // 16 seconds; HEAD fetches headers without the body.
                    req.Timeout = 16 * 1000;
                    req.Method = "HEAD";
                    using (var resp = await req.GetResponseAsync())
                    {
                        response = PrepareFileSizeResult(resp.Headers);
                        resp.Close();
                    }

                    // State becomes true only after the headers were parsed without an exception.
                    response.State = true;
                }
            }
            catch (Exception exception)
            {
                response = new()
                {
                    State = false
                };

                Log.LogError(exception);

                if (_canceled)
                {
                    throw exception;
                }
            }
            return response;
        }

        /// <summary>
        /// Content-MD5 holds the raw hash in base64; it is turned into lowercase hex without dashes
        /// (bytes 0A FF give "0a-ff" minus dashes, "0aff") to match the local checksum. Invalid
        /// base64 throws FormatException, which the caller turns into State false.
        /// </summary>
        private static ResponseResult PrepareFileSizeResult(WebHeaderCollection headers)
        {
            ResponseResult response = new();
            string? md5 = headers["Content-MD5"];
            if (md5 != null)
            {
                byte[] data = Convert.FromBase64String(md5);
                response.MD5 = BitConverter.ToString(data).Replace("-", "").ToLowerInvariant();
            }

            // A missing or unparsable Content-Length leaves 0; a negative value is clamped to 0.
            _ = long.TryParse(headers["Content-Length"], out long size);
            if (size < 0)
            {
                size = 0;
            }
            response.Size = size;

            // An unparsable or missing date leaves DateTime.MinValue.
            _ = DateTime.TryParse(headers["Last-Modified"], out DateTime lastModified);
            response.LastModified = lastModified;

            return response;
        }

        private void PrepareDownloadFile()
        {
            // GetDirectoryName gives null for a root path, so the Temp folder is then relative to
            // the working directory.
            string tempDir = Path.Combine(Path.GetDirectoryName(_localPath) ?? "", DownloadManager.TempDirName);
            // Format "N" gives 32 hex digits without dashes, a new name for each download.
            _tempFileFullPath = Path.Combine(tempDir, Guid.NewGuid().ToString("N"));

            if (!Directory.Exists(tempDir))
            {
                _ = Directory.CreateDirectory(tempDir);
            }

            // Started before the transfer, so the first progress event must arrive within two
            // minutes.
            _timeoutTimer.Start();
        }

        private void TimeoutTimerOnElapsed(object? sender, ElapsedEventArgs elapsedEventArgs)
        {
            _timeoutTimer.Stop();
            // WebClient then completes with Cancelled set, which Completed reports as a
            // TimeoutException.
            _webClient.CancelAsync();
        }

        /// <summary>
        /// Only the timer's cancellation arrives here as Cancelled, because Cancel detaches this
        /// handler before calling CancelAsync.
        /// </summary>
        private void Completed(object? sender, AsyncCompletedEventArgs e)
        {
            Exception? exception = null;
            _timeoutTimer.Stop();

            if (e.Error != null)
            {
                exception = e.Error;
                try
                {
                    if (File.Exists(_tempFileFullPath))
                    {
                        // A partial file is removed on error, and a failure to delete it is
                        // ignored.
                        File.Delete(_tempFileFullPath!);
                    }
                }
                catch (Exception) { }
            }
            else
            {
                try
                {
                    // Replaces an existing destination; a delete or move failure becomes the
                    // reported error.
                    if (File.Exists(_localPath))
                    {
                        File.Delete(_localPath);
                    }

                    File.Move(_tempFileFullPath!, _localPath);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }

            // Cancellation overrides any other error with a TimeoutException; null means success.
            RaiseDownloadFileCompleted(e.Cancelled ? new TimeoutException() : exception);
        }

        protected virtual void RaiseProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lock (_timeoutTimerReset)
            {
                // Restarting gives each progress event a fresh two-minute window.
                _timeoutTimer.Stop();
                _timeoutTimer.Start();
            }

            // Equal counts give exactly 100, which also avoids dividing 0 by 0; 50 of 200 bytes
            // gives 25.0.
            double progress = (e.BytesReceived == e.TotalBytesToReceive) ? 100 : 100.0d * e.BytesReceived / e.TotalBytesToReceive;
            ProgressChanged?.Invoke(new()
            {
                Progress = progress,
                BytesReceived = e.BytesReceived,
                TotalBytesToReceive = e.TotalBytesToReceive
            });
        }

        protected virtual void RaiseDownloadFileCompleted(Exception? exception)
        {
            // Null means success or a user cancel.
            DownloadFileCompleted?.Invoke(exception);
        }

        public void Cancel()
        {
            if (_canceled)
                return;

            // Stops a HEAD request that may still be waiting.
            _tokenGetSize!.Cancel();

            _timeoutTimer?.Stop();

            if (_webClient != null)
            {
                _webClient.DownloadFileCompleted -= Completed;
                _webClient.DownloadProgressChanged -= RaiseProgressChanged;

                // Spins until the client is idle, so the temp file is no longer written before it
                // is deleted; this blocks the calling thread.
                _webClient.CancelAsync();
                while (_webClient.IsBusy)
                {
                    Thread.Sleep(1);
                }

                if (_tempFileFullPath != null && File.Exists(_tempFileFullPath))
                {
                    try
                    {
                        File.Delete(_tempFileFullPath);
                    }
                    catch { }
                }

                HashCalcCancelToken!.Cancel();

                // Reported with no error, so listeners cannot tell a cancel from a success by this
                // argument alone.
                RaiseDownloadFileCompleted(null);
            }

            _canceled = true;
        }

        public async Task<bool> IsNewFileAsync()
        {
            bool isNew = false;
            try
            {
                // A missing local file always counts as new, without any request.
                if (!File.Exists(_localPath))
                {
                    isNew = true;
                    return isNew;
                }

                Log.LogInfo("File " + _localPath + " already exists. Checking if its size and MD5 hash is the same as on Azure.");
                ResponseResult ret = await GetSizeAndLastModifiedHttpAsync();
                // Errors below are logged and give false, except after Cancel, when they are
                // rethrown.
                isNew = await AcceptIsNewFileResultAsync(ret);
            }
            catch (Exception ex)
            {
                Log.LogError(ex);
                if (_canceled)
                {
                    throw ex;
                }
            }

            return isNew;
        }

        private async Task<bool> AcceptIsNewFileResultAsync(ResponseResult result)
        {
            try
            {
                // Hashes the local file only when the HEAD request succeeded. A missing
                // Content-MD5 header leaves MD5 empty, so any non-empty local hash then counts as
                // different.
                string? checkSum = result.State ? await Integrations::Management.IOService.GetMd5CheksumAsync(_localPath, HashCalcCancelToken!.Token) : result.MD5;

                // Also updates the cached size; it becomes 0 when the request failed.
                _fileSize = result.Size;

                // True only for a successful request whose hash differs, compared
                // case-insensitively.
                return result.State && !string.Equals(checkSum, result.MD5, StringComparison.OrdinalIgnoreCase);
            }
            catch (OperationCanceledException exception)
            {
                // Cancellation propagates; any other failure falls through to false.
                throw exception;
            }
            catch
            {
            }

            return false;
        }

        public async Task DownloadFileAsync()
        {
            // A running timer means a download is already in progress, so a second call returns
            // without starting another.
            if (_timeoutTimer.Enabled || _canceled)
            {
                return;
            }

            PrepareDownloadFile();
            // The result, including the move into place, is reported through Completed and
            // DownloadFileCompleted.
            await _webClient.DownloadFileTaskAsync(new Uri(_remotePath), _tempFileFullPath!);
        }

        private class ResponseResult
        {
            /// <summary>
            /// Defaults describe a failed request: no size, no date and an empty MD5.
            /// </summary>
            public ResponseResult()
            {
                State = false;
                Size = 0;
                LastModified = DateTime.MinValue;
                MD5 = string.Empty;
            }

            public bool State { get; set; }

            public long Size { get; set; }

            public DateTime LastModified { get; set; }

            public string MD5 { get; set; }
        }

        /// <summary>
        /// Cancels any pending transfer on collection and deletes its temp file; Cancel returns at
        /// once if it already ran.
        /// </summary>
        ~WebClientService()
        {
            // Only cleans up: a finalizer reports no download's result.
            DownloadFileCompleted = null;
            Cancel();
        }
    }
}
