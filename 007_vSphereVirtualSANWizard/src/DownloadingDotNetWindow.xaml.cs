/*
 * Dialog that downloads a .NET installer from a given URL to a given file with WebClient and shows
 * its progress. StartOperation runs the download on a background task that blocks until the
 * transfer ends. Success sets OperationResult and closes the window. Failure deletes the partial
 * file, shows the error on the UI thread and leaves OperationResult false. Progress updates and
 * closing go through the dispatcher because they are raised off the UI thread.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

using EvveVex.SmartDeployment.Engine.Common;
using Application = System.Windows.Application;
using Log = EvveVex.SmartDeployment.Engine.Common.Log;

namespace vSphereVirtualSANWizard
{
    public partial class DownloadingDotNetWindow
    {
        /// <summary>
        /// Read by the caller through OperationResult. Set to true only after the download
        /// completes without an exception.
        /// </summary>
        private bool mOperationResult;
        private readonly string mDotNetUrl;
        private readonly string mFileDestination;
        private readonly WebClient mDownloader;
        public bool OperationResult { get { return this.mOperationResult; } }

        public DownloadingDotNetWindow(string dotNetUrl, string fileDestination)
        {
            this.InitializeComponent();
            this.mDotNetUrl = dotNetUrl;
            this.mFileDestination = fileDestination;
            this.mOperationResult = false;
            this.mDownloader = new WebClient();
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
        }

        /// <summary>
        /// Centres the dialog over the application's main window using its measured size. With the
        /// owner at Left 100 and Width 800 and a 400-wide dialog, Left becomes 300.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Application app = Application.Current;
            Window ownerWindow = app.MainWindow;

            this.Left = ownerWindow.Left + (ownerWindow.Width - this.ActualWidth) / 2;
            this.Top = ownerWindow.Top + (ownerWindow.Height - this.ActualHeight) / 2;
        }

        public void StartOperation()
        {
            var task = new Task(this.DownloadTask);
            task.Start();
        }

        private void DownloadTask()
        {
            this.mDownloader.DownloadProgressChanged += this.DownloaderOnDownloadProgressChanged;

            try
            {
                Log.LogInfo("Starting download of .NET from URL <" + this.mDotNetUrl + "> to destination <" + this.mFileDestination + ">");
                Task task = this.mDownloader.DownloadFileTaskAsync(new Uri(this.mDotNetUrl), this.mFileDestination);
                // Wait blocks this background thread and wraps failures in an AggregateException,
                // which is why the error text below prefers the inner exception.
                task.Wait();
                this.mOperationResult = true;
                this.Dispatcher.BeginInvoke(new Action(this.Close));
            }
            catch (Exception exception)
            {
                try
                {
                    // Removes a partly written file so a failed download leaves nothing at the
                    // destination. Errors from the delete are ignored.
                    File.Delete(this.mFileDestination);
                }
                catch
                {
                    // No worries if we can't delete the file
                }

                string errorMessage = exception.InnerException?.Message ?? exception.Message;
                Log.LogInfo("Download .NET error: " + errorMessage);
                this.Dispatcher.Invoke(new Action(() =>
                                                      {
                                                          MessageBox.Show(errorMessage, ".NET Framework download error", MessageBoxButton.OK, MessageBoxImage.Error);
                                                      }));
                this.mOperationResult = false;
            }
        }

        private void DownloaderOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs downloadProgressChangedEventArgs)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
                                                       {
                                                           this.progressBar.Value = downloadProgressChangedEventArgs.ProgressPercentage;
                                                       }));
        }

        /// <summary>
        /// Marks the result as failed, asks WebClient to cancel the transfer and closes the window.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.mOperationResult = false;
            Log.LogInfo("Downloading of .NET canceled by the user");

            this.mDownloader.CancelAsync();

            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(this.Close));
        }
    }
}
