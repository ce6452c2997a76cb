/*
 * Drives the downloader against a local HTTP server, so the tests need no network. LoopbackServer
 * accepts connections in a background loop and answers each request it reads in full with the same
 * 256 KB body and its MD5 header. Under /stall/, it sends only the first 1 KB and then waits until
 * the server is disposed. Each DownloaderTests instance has its own server and temp folder, sets
 * DownloadManager's static base URL before it creates a service, and removes both in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Extensions.Downloader;
using Xunit;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// A loopback HTTP server: /ok/* sends the body with Content-MD5; /stall/* sends the headers
    /// and 1 KB of the body, then nothing more.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        /// <summary>
        /// The body is built once and shared, so the bytes served and the bytes the tests compare
        /// against are the same array.
        /// </summary>
        public static readonly byte[] Body = Enumerable.Range(0, 256 * 1024).Select(i => (byte)(i * 7)).ToArray();
        /// <summary>
        /// Port 0 lets the system choose a free port, which Url reads back from LocalEndpoint after
        /// Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();

        public LoopbackServer()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (!_stop.IsCancellationRequested)
                {
                    var client = await _listener.AcceptTcpClientAsync();
                    // Each connection is served on its own task, so a stalled transfer does not
                    // hold up later requests.
                    _ = Task.Run(() => Serve(client));
                }
            });
        }

        public string Url => $"http://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}/";

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var request = new StringBuilder();
                // Reads one byte at a time up to the blank line that ends the headers; if the
                // client closes first, Serve returns without answering.
                while (!request.ToString().EndsWith("\r\n\r\n"))
                {
                    var b = stream.ReadByte();
                    if (b < 0) return;
                    request.Append((char)b);
                }
                // Splitting on spaces puts the method in parts[0] and the path in parts[1], e.g.
                // "GET /stall/x HTTP/1.1".
                var parts = request.ToString().Split(' ');
                var md5 = Convert.ToBase64String(MD5.Create().ComputeHash(Body));
                var head = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {Body.Length}\r\nContent-MD5: {md5}\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(head, 0, head.Length);
                // HEAD gets the same length and MD5 headers with no body, so size and checksum can
                // be asked for without a transfer.
                if (parts[0] == "HEAD") return;
                var stall = parts[1].StartsWith("/stall/");
                // Each pass moves on 16 KB, so a normal request writes 16 chunks of 16 KB. A stall
                // request writes 1 KB and then waits on an infinite delay that only _stop ends;
                // ContinueWith absorbs the cancellation, so Serve does not fault.
                for (var offset = 0; offset < Body.Length; offset += 16 * 1024)
                {
                    await stream.WriteAsync(Body, offset, stall ? 1024 : 16 * 1024);
                    if (stall) await Task.Delay(Timeout.Infinite, _stop.Token).ContinueWith(t => { });
                }
            }
        }

        public void Dispose()
        {
            // Cancelling first releases any stalled Serve; stopping the listener ends the accept
            // loop.
            _stop.Cancel();
            _listener.Stop();
        }
    }

    // Both classes point the static Log at their own file, so they run one after the other.
    [Collection("Log")]
    public class DownloaderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has a fresh server and folder.
        /// </summary>
        private readonly LoopbackServer _server = new LoopbackServer();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DownloaderTests()
        {
            Engines.LogToTemp();
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_dir, true);
        }

        private IDownloadService Create(string folder, out TaskCompletionSource<Exception> completed)
        {
            // The base URL is static and must be set before Create, so the new service requests
            // paths under ok/ or stall/ on this server.
            DownloadManager.AzureBaseUrl = _server.Url + folder;
            var service = DownloadManager.Create(DownloadManager.HvsanInstallerUrl, Path.Combine(_dir, "EvveVexServer.exe"));
            // done copies the out parameter, because a lambda cannot capture an out parameter;
            // TrySetResult keeps a second report from throwing.
            var done = completed = new TaskCompletionSource<Exception>();
            service.DownloadFileCompleted += e => done.TrySetResult(e);
            return service;
        }

        [Fact]
        public async Task Download_WritesFileWithProgress_AndMd5TellsStaleness()
        {
            var service = Create("ok", out var completed);
            // WebClient posts progress to the pool, so the last report may follow the completion.
            var full = new TaskCompletionSource<long>();
            service.ProgressChanged += p => { if (p.Progress == 100) full.TrySetResult(p.BytesReceived); };
            // There is no local file yet, so the remote file counts as new.
            Assert.True(await service.IsNewFileAsync());
            Assert.Equal(LoopbackServer.Body.Length, await service.GetFileSizeAsync());

            await service.DownloadFileAsync();
            Assert.Null(await completed.Task);
            var local = Path.Combine(_dir, "EvveVexServer.exe");
            Assert.Equal(LoopbackServer.Body, File.ReadAllBytes(local));
            // Waits up to 5 s for the 100% report, since it can arrive after the completion.
            Assert.Same(full.Task, await Task.WhenAny(full.Task, Task.Delay(5000)));
            Assert.Equal(LoopbackServer.Body.Length, await full.Task);
            // After success the temp folder exists but holds no file.
            Assert.Empty(Directory.GetFiles(Path.Combine(_dir, DownloadManager.TempDirName)));

            // The local copy now matches the server, so a fresh service sees nothing new; writing
            // other content into it makes the file new again.
            Assert.False(await Create("ok", out _).IsNewFileAsync());
            File.WriteAllText(local, "partial");
            Assert.True(await Create("ok", out _).IsNewFileAsync());
        }

        [Fact]
        public async Task Download_Cancel_ReportsAndDropsTheTempFile()
        {
            var service = Create("stall", out var completed);
            var started = new TaskCompletionSource<bool>();
            service.ProgressChanged += p => started.TrySetResult(true);
            var download = service.DownloadFileAsync();
            // Waits for a first progress report, so Cancel hits a transfer that has really started
            // rather than one still connecting.
            Assert.Same(started.Task, await Task.WhenAny(started.Task, Task.Delay(10000)));

            service.Cancel();
            // A cancel is reported with a null exception, but the returned task still faults and
            // no file of any kind remains in the folder.
            Assert.Null(await completed.Task);
            await Assert.ThrowsAnyAsync<Exception>(() => download);
            Assert.Empty(Directory.GetFiles(_dir, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void DroppedService_ReportsNoResultFromItsFinalizer()
        {
            var reports = 0;
            WeakReference dropped = null;
            // Made on another thread, so that no stack slot of this one keeps it alive.
            var maker = new Thread(() =>
            {
                var service = DownloadManager.Create("http://127.0.0.1:1/none.exe", Path.Combine(_dir, "none.exe"));
                service.DownloadFileCompleted += e => Interlocked.Increment(ref reports);
                dropped = new WeakReference(service);
            });
            maker.Start();
            maker.Join();
            // Up to three rounds of collection and finalizers, since an object freed by a
            // finalizer may only be collected in a later round.
            for (var i = 0; i < 3 && dropped.IsAlive; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            Assert.False(dropped.IsAlive);
            // The handler never ran: finalizing the unused service raised no completion event.
            Assert.Equal(0, reports);
        }

        [Fact]
        public async Task Download_StalledTransfer_TimesOut()
        {
            var service = Create("stall", out var completed);
            // The stall timeout is two minutes; shortened here so the test stays brief.
            var timer = (System.Timers.Timer)typeof(WebClientService).GetField("_timeoutTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            timer.Interval = 1000;
            var download = service.DownloadFileAsync();

            Assert.Same(completed.Task, await Task.WhenAny(completed.Task, Task.Delay(10000)));
            // The stall is reported as a TimeoutException through the event, the task faults, and
            // no file is left at the target path.
            Assert.IsType<TimeoutException>(await completed.Task);
            await Assert.ThrowsAnyAsync<Exception>(() => download);
            Assert.False(File.Exists(Path.Combine(_dir, "EvveVexServer.exe")));
        }
    }
}
