/*
 * Runs the download screen. The constructor builds a table of every file that may be fetched,
 * mapping each remote URL to a full local path and a display caption, picked from the
 * unattended-download parameters or from the wizard's Windows version and type. DownloadFilesAsync
 * is the entry point: each attempt runs CalculateAsync, which checks the remote store, keeps only
 * files reported as new and checks free disk space, and then fetches those files one by one
 * through DownloadFileAsync. Progress callbacks feed the bindable current-file and total
 * properties from byte counters that these methods share. Failed attempts are retried on the
 * user's answer or up to a configured count, and outside wizard mode the outcome becomes the
 * process exit code.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Threading.Tasks;
using System.Windows;
using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Clients.Common.WpfHelper;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Extensions.Downloader;
using EvveVex.SmartDeployment.Extensions.Properties;
using OblaVio;
using vSphereVirtualSANWizard.Model;

namespace vSphereVirtualSANWizard
{
    public class DownloadViewModel : BindableBase
    {
        private bool _downloadInProgress;
        private string _cancelButtonCaption;
        private string _currentProgressTitle;
        private string _currentProgressTitleInfo;
        private double _currentProgressValue;
        private string _totalProgressTitle;
        private string _totalProgressTitleInfo;
        private double _totalProgressValue;

        /// <summary>
        /// Byte counters for the current attempt. _totalBytesToReceive is the summed size of the
        /// files picked by CalculateAsync, and _totalBytesReceived grows only when a file finishes.
        /// Both are reset at the start of every attempt.
        /// </summary>
        private long _totalBytesReceived;
        private long _totalBytesToReceive;
        /// <summary>
        /// Keyed by remote URL: Item1 is the full local path and Item2 the caption shown while
        /// downloading. It is filled only in the constructor.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> _allKnownFiles;
        /// <summary>
        /// Rebuilt by each CalculateAsync call, holding only the entries of _allKnownFiles that
        /// need downloading.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> _filesToDownload;
        /// <summary>
        /// Shared by DownloadFileAsync's catch block and the DownloadFileCompleted callback, so a
        /// failure reported either way is rethrown after the download call returns.
        /// </summary>
        private Exception _downloadException;
        /// <summary>
        /// Non-null only while a file is downloading. DownloadFileAsync clears it in its finally
        /// block, so Downloader reads null between files.
        /// </summary>
        private IDownloadService _downloader;

        /// <summary>
        /// Both must be set before DownloadFilesAsync runs. CloseAction is invoked at the end
        /// outside wizard mode or after a failure, and MessageBoxService asks the retry question in
        /// wizard mode.
        /// </summary>
        public Action CloseAction { get; set; }
        public IMessageBoxService MessageBoxService { get; set; }
        public IDownloadService Downloader => this._downloader;

        public DownloadViewModel()
        {
            Initialize();
        }

        private void Initialize()
        {
            SetValues();

            // Dictionary.Add throws ArgumentException on a repeated key, so every URL added below
            // must be distinct or construction fails.
            this._totalBytesReceived = 0L;
            this._totalBytesToReceive = 0L;
            this._allKnownFiles = new Dictionary<string, Tuple<string, string>>();

            // The VASA provider installer is listed only when App.InstallVasaProvider is set. The
            // plugin and server installers are listed in every case.
            if (App.InstallVasaProvider)
            {
                this._allKnownFiles.Add(DownloadManager.VasaProviderInstallerUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.VasaProviderInstallerPath), Resources.DownloaderVasaProviderInstallerTitle));
            }

            this._allKnownFiles.Add(DownloadManager.VmwarePluginInstallerUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.VCenterPluginInstallerPath), Resources.DownloaderVmwarePluginInstallerTitle));
            this._allKnownFiles.Add(DownloadManager.HvsanInstallerUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.EvveVexServerInstallerPath), Resources.DownloaderSSYInstallerTitle));

            // Each component file goes into the server installer's folder under the file name
            // taken from the end of its URL. If that folder cannot be determined, the components
            // are left out.
            var hvsanInstallerFullPath = Path.GetFullPath(Properties.Settings.Default.EvveVexServerInstallerPath);
            var hvsanInstallerFolder = Path.GetDirectoryName(hvsanInstallerFullPath);
            if (hvsanInstallerFolder != null)
            {
                foreach (var hvsanComponent in DownloadManager.HvsanComponentsUrls)
                {
                    var hvsanComponentFile = Path.GetFileName(hvsanComponent);
                    if (hvsanComponentFile != null)
                    {
                        this._allKnownFiles.Add(hvsanComponent, new Tuple<string, string>(Path.Combine(hvsanInstallerFolder, hvsanComponentFile), Resources.DownloaderSSYComponentsTitle));
                    }
                }
            }

            // The requested version and type act as filters, and All matches every value. For
            // example, All/All lists the 2016 full image plus the Core and full images for 2019,
            // 2022 and 2025, seven images in total.
            if (Wizard.GetInstance().WizardType == WizardType.UnattendedDownload)
            {
                var commandParams = (UnattendedDownload)Wizard.GetInstance().CommandParameters;
                if (commandParams.WindowsVersion == WinVersion.Server2016 || commandParams.WindowsVersion == WinVersion.All)
                {
                    // Only an explicit Server2016 Core request fails here. With version All and
                    // type Core, the 2016 step adds nothing and raises no error.
                    if (commandParams.WindowsVersion == WinVersion.Server2016 && commandParams.WindowsType == WinType.Core)
                    {
                        Log.LogError(Properties.Resources.Server2016NotSupported);
                        throw new Exception(Properties.Resources.Server2016NotSupported);
                    }

                    if (commandParams.WindowsType == WinType.Full || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.HvsanImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMedia), Resources.DownloaderSSYImageTitle));
                    }
                }
                if (commandParams.WindowsVersion == WinVersion.Server2019 || commandParams.WindowsVersion == WinVersion.All)
                {
                    if (commandParams.WindowsType == WinType.Core || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2019CoreImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMediaCore2019), Resources.DownloaderSSYImageTitle));
                    }
                    if (commandParams.WindowsType == WinType.Full || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2019ImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMedia2019), Resources.DownloaderSSYImageTitle));
                    }
                }
                if (commandParams.WindowsVersion == WinVersion.Server2022 || commandParams.WindowsVersion == WinVersion.All)
                {
                    if (commandParams.WindowsType == WinType.Core || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2022CoreImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMediaCore2022), Resources.DownloaderSSYImageTitle));
                    }
                    if (commandParams.WindowsType == WinType.Full || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2022ImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMedia2022), Resources.DownloaderSSYImageTitle));
                    }
                }
                if (commandParams.WindowsVersion == WinVersion.Server2025 || commandParams.WindowsVersion == WinVersion.All)
                {
                    if (commandParams.WindowsType == WinType.Core || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2025CoreImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMediaCore2025), Resources.DownloaderSSYImageTitle));
                    }
                    if (commandParams.WindowsType == WinType.Full || commandParams.WindowsType == WinType.All)
                    {
                        this._allKnownFiles.Add(DownloadManager.Hvsan2025ImageUrl, new Tuple<string, string>(Path.GetFullPath(Properties.Settings.Default.InstallationMedia2025), Resources.DownloaderSSYImageTitle));
                    }
                }
            }
            else
            {
                //wizard
                string downloadUrl = null;
                string downloadLocalPath = null;
                // Wizard mode lists exactly one image. The version picks the URL pair, and a
                // WindowsType of OperatingSystemType.Server picks the Core image and its path,
                // while any other type picks the full image.
                var windowsType = Wizard.GetInstance().WindowsType;
                switch (Wizard.GetInstance().WindowsVersion)
                {
                    case KnownWindowsVersion.Server2019:
                        downloadUrl = windowsType == OperatingSystemType.Server ?
                            DownloadManager.Hvsan2019CoreImageUrl : DownloadManager.Hvsan2019ImageUrl;
                        downloadLocalPath = windowsType == OperatingSystemType.Server ? 
                            Properties.Settings.Default.InstallationMediaCore2019 : Properties.Settings.Default.InstallationMedia2019;
                        break;
                    case KnownWindowsVersion.Server2022:
                        downloadUrl = windowsType == OperatingSystemType.Server ?
                            DownloadManager.Hvsan2022CoreImageUrl : DownloadManager.Hvsan2022ImageUrl;
                        downloadLocalPath = windowsType == OperatingSystemType.Server ? 
                            Properties.Settings.Default.InstallationMediaCore2022 : Properties.Settings.Default.InstallationMedia2022;
                        break;
                    case KnownWindowsVersion.Server2025:
                        downloadUrl = windowsType == OperatingSystemType.Server ?
                            DownloadManager.Hvsan2025CoreImageUrl : DownloadManager.Hvsan2025ImageUrl;
                        downloadLocalPath = windowsType == OperatingSystemType.Server ? 
                            Properties.Settings.Default.InstallationMediaCore2025 : Properties.Settings.Default.InstallationMedia2025;
                        break;
                    // Any other version uses the generic image, which has no Core variant, so a
                    // Server type is rejected before anything is added.
                    default:
                        if (windowsType == OperatingSystemType.Server)
                        {
                            Log.LogError(Properties.Resources.Server2016NotSupported);
                            throw new Exception(Properties.Resources.Server2016NotSupported);
                        }
                        downloadUrl = DownloadManager.HvsanImageUrl;
                        downloadLocalPath = Properties.Settings.Default.InstallationMedia;
                        break;
                }

                this._allKnownFiles.Add(downloadUrl, new Tuple<string, string>(Path.GetFullPath(downloadLocalPath), Resources.DownloaderSSYImageTitle));
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so unlike the property setters it raises no
        /// PropertyChanged notifications.
        /// </summary>
        private void SetValues()
        {
            this._cancelButtonCaption = Properties.Resources.OptionCancel;
            this._currentProgressTitle = string.Empty;
            this._currentProgressTitleInfo = string.Empty;
            this._currentProgressValue = 0.0;
            this._totalProgressTitle = string.Empty;
            this._totalProgressTitleInfo = string.Empty;
            this._totalProgressValue = 0.0;
            this._downloadInProgress = false;
        }

        /// <summary>
        /// Each bindable setter below stores the value and raises PropertyChanged with its own name
        /// every time, even when the value is unchanged.
        /// </summary>
        public bool DownloadInProgress
        {
            get => this._downloadInProgress;
            set
            {
                this._downloadInProgress = value;
                this.RaisePropertyChanged("DownloadInProgress");
            }
        }

        public string CancelButtonCaption
        {
            get => this._cancelButtonCaption;
            set
            {
                this._cancelButtonCaption = value;
                this.RaisePropertyChanged("CancelButtonCaption");
            }
        }

        public string CurrentProgressTitle
        {
            get => this._currentProgressTitle;
            set
            {
                this._currentProgressTitle = value;
                this.RaisePropertyChanged("CurrentProgressTitle");
            }
        }

        public string CurrentProgressTitleInfo
        {
            get => this._currentProgressTitleInfo;
            set
            {
                this._currentProgressTitleInfo = value;
                this.RaisePropertyChanged("CurrentProgressTitleInfo");
            }
        }

        public double CurrentProgressValue
        {
            get => this._currentProgressValue;
            set
            {
                this._currentProgressValue = value;
                this.RaisePropertyChanged("CurrentProgressValue");
            }
        }

        public string TotalProgressTitle
        {
            get => this._totalProgressTitle;
            set
            {
                this._totalProgressTitle = value;
                this.RaisePropertyChanged("TotalProgressTitle");
            }
        }

        public string TotalProgressTitleInfo
        {
            get => this._totalProgressTitleInfo;
            set
            {
                this._totalProgressTitleInfo = value;
                this.RaisePropertyChanged("TotalProgressTitleInfo");
            }
        }

        public double TotalProgressValue
        {
            get => this._totalProgressValue;
            set
            {
                this._totalProgressValue = value;
                this.RaisePropertyChanged("TotalProgressValue");
            }
        }

        /// <summary>
        /// Prepares one attempt: it resets counters and progress text, checks remote storage, then
        /// builds _filesToDownload and the byte total. Any exception thrown here ends the attempt
        /// and goes to the retry logic in DownloadFilesAsync.
        /// </summary>
        private async Task CalculateAsync()
        {
            this._totalBytesReceived = 0;
            this._totalBytesToReceive = 0;

            CurrentProgressTitle = Properties.Resources.DownloadCalculateTitle;
            CurrentProgressTitleInfo = string.Empty;
            CurrentProgressValue = 0.0;
            TotalProgressTitle = Properties.Resources.DownloadCalculateTitle;
            TotalProgressTitleInfo = string.Empty;
            TotalProgressValue = 0.0;

            // A false result means the remote storage could not be reached, which aborts the
            // attempt before any file is examined.
            var err = await DownloadManager.CheckForStorageConnectionAsync();
            if (!err)
            {
                throw new Exception(Resources.DownloaderRemoteStorageUnavailable);
            }

            this._filesToDownload = new Dictionary<string, Tuple<string, string>>();

            // keeps track of free space for each drive
            Dictionary<string, long> drives = new Dictionary<string, long>();

            foreach (var item in this._allKnownFiles)
            {
                var downloader = DownloadManager.Create(item.Key, item.Value.Item1);
                var isNewFile = await downloader.IsNewFileAsync();
                // Files not reported as new are skipped entirely, adding nothing to the byte total
                // or to the space check.
                if (isNewFile)
                {
                    // Free space is read once per drive name and then reduced by each planned
                    // file, so files on one drive are checked against their combined size. With 10
                    // GB free, a 6 GB file leaves 4 GB and a following 5 GB file fails.
                    var drive = new DriveInfo(item.Value.Item1);
                    if (!drives.ContainsKey(drive.Name))
                    {
                        drives.Add(drive.Name, drive.TotalFreeSpace);
                    }

                    var driveSize = drives[drive.Name];

                    var remoteFileSize = await downloader.GetFileSizeAsync();
                    // The comparison is <=, so a file exactly as large as the remaining space is
                    // also refused.
                    if (driveSize <= remoteFileSize)
                    {
                        throw new IOException(Resources.DownloaderFailedNotEnoughSpace);
                    }

                    drives[drive.Name] -= remoteFileSize;

                    this._totalBytesToReceive += remoteFileSize;

                    this._filesToDownload.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Converts bytes to binary megabytes with two decimals in the current culture's number
        /// format; 1,572,864 bytes gives 1.50 MB.
        /// </summary>
        private string ConvertToMbStr(long value)
        {
            var valueMb = value / (1024.0 * 1024.0);
            return string.Format("{0:N2} MB", valueMb);
        }

        /// <summary>
        /// Downloads one file and, on success, adds its full size to _totalBytesReceived. Errors
        /// from the call or from the completion event are held in _downloadException and rethrown
        /// after the downloader is released, so the caller's retry logic sees them.
        /// </summary>
        private async Task DownloadFileAsync(string downloadRemotePath, string downloadLocalPath, string caption)
        {
            CurrentProgressTitle = Resources.DownloaderDownloading + " " + caption;
            this._downloadException = null;
            CurrentProgressValue = 0;

            // Shows the bytes still left across all planned files. With 300 MB planned and 100 MB
            // finished, it shows 200.00 MB.
            TotalProgressTitleInfo = ConvertToMbStr(this._totalBytesToReceive - this._totalBytesReceived);

            long remoteFileSize = 0;
            try
            {
                this._downloader = DownloadManager.Create(downloadRemotePath, downloadLocalPath);
                // The size is read before the handlers are attached and is reused for the final
                // full-size report.
                remoteFileSize = await this._downloader.GetFileSizeAsync();
                this._downloader.DownloadFileCompleted += this.DownloaderOnDownloadFileCompleted;
                this._downloader.ProgressChanged += this.DownloaderOnProgressChanged;
                await this._downloader.DownloadFileAsync();
            }
            catch (Exception wex)
            {
                this._downloadException = wex;
            }
            finally
            {
                this._downloader = null;
            }

            if (this._downloadException != null)
            {
                throw this._downloadException;
            }

            // The final 100% report comes before the file is counted. Adding remoteFileSize to
            // _totalBytesReceived first would count this file twice in the total bar.
            this.DownloaderOnProgressChanged(new DownloadProgress() { Progress = 100, BytesReceived = remoteFileSize, TotalBytesToReceive = remoteFileSize });
            this._totalBytesReceived += remoteFileSize;
        }

        /// <summary>
        /// Updates both bars from one report. Total percentage = 100 × (finished bytes + bytes of
        /// this file so far) / planned bytes; with 200 MB planned, 50 MB finished and 50 MB
        /// received, it shows 50.
        /// </summary>
        private void DownloaderOnProgressChanged(DownloadProgress downloadProgress)
        {
            CurrentProgressValue = downloadProgress.Progress;
            CurrentProgressTitleInfo = string.Format(Properties.Resources.DownloadCurrentProgressInfo, ConvertToMbStr(downloadProgress.BytesReceived), ConvertToMbStr(downloadProgress.TotalBytesToReceive));
            var p = (double)(100 * (this._totalBytesReceived + downloadProgress.BytesReceived)) / this._totalBytesToReceive;
            TotalProgressValue = p;
            TotalProgressTitleInfo = ConvertToMbStr(this._totalBytesToReceive - (this._totalBytesReceived + downloadProgress.BytesReceived)) ?? "";
        }

        /// <summary>
        /// Only records a failure; a null argument leaves _downloadException as it is.
        /// DownloadFileAsync throws the recorded error once the download call returns.
        /// </summary>
        private void DownloaderOnDownloadFileCompleted(Exception exception)
        {
            if (exception != null)
            {
                this._downloadException = exception;
            }
        }

        /// <summary>
        /// Runs attempts until one succeeds or no retry is granted. In wizard mode the user
        /// decides. Otherwise another attempt runs while tries &lt; RetryCount + 1, so RetryCount 2
        /// allows three attempts and a negative RetryCount retries without limit.
        /// </summary>
        public async Task DownloadFilesAsync()
        {
            var passed = false;
            var parameters = (UnattendedDownload)Wizard.GetInstance().CommandParameters;
            int tries = 0;
            bool retry;

            do
            {
                tries++;
                this.DownloadInProgress = true;
                retry = false;

                try
                {
                    await CalculateAsync();

                    var completedFiles = 0;
                    TotalProgressValue = 0;
                    // The title shows completed and planned file counts and is refreshed after
                    // each file. If nothing is new, the loop is skipped and the attempt still
                    // succeeds with counts 0 and 0.
                    TotalProgressTitle = string.Format(Properties.Resources.DownloadTotalProgressTitle, completedFiles, this._filesToDownload.Count);

                    foreach (var file in this._filesToDownload)
                    {
                        await DownloadFileAsync(file.Key, file.Value.Item1, file.Value.Item2);
                        completedFiles++;
                        TotalProgressTitle = string.Format(Properties.Resources.DownloadTotalProgressTitle, completedFiles, this._filesToDownload.Count);
                    }

                    // Final state of a successful attempt; the cancel button now shows the finish
                    // caption.
                    CurrentProgressValue = 100;
                    CurrentProgressTitle = Properties.Resources.DownloadCompletedTitle;
                    CurrentProgressTitleInfo = string.Empty;
                    TotalProgressValue = 100;
                    TotalProgressTitleInfo = "0 MB";

                    CancelButtonCaption = Properties.Resources.OptionFinish;
                    passed = true;
                    // In a do-while, continue jumps to the loop condition. Since retry is still
                    // false, a successful attempt ends the loop after the finally block.
                    continue;
                }
                catch (Exception ex)
                {
                    // The message joins the exception text with its inner exception's text when
                    // one exists.
                    var msg = string.Format(Resources.DownloaderFailed, Environment.NewLine, ex.Message + " " + ex.InnerException?.Message);
                    Log.LogError(msg);
                    if (App.IsWizardMode)
                    {
                        var result = this.MessageBoxService.Show(msg + Environment.NewLine + Resources.DownloaderRetry, Properties.Resources.CaptionError, MessageBoxButton.YesNo, MessageBoxImage.Error);
                        if (result == MessageBoxResult.Yes)
                        {
                            retry = true;
                        }
                    }
                    else
                    {
                        if ((tries < parameters.RetryCount + 1) || parameters.RetryCount < 0 )
                            retry = true;
                    }
                    continue;
                }
                finally
                {
                    // Cleared after every attempt, failed or not, before the loop condition is
                    // checked.
                    this.DownloadInProgress = false;
                }
            } while (retry);

            // A successful wizard-mode run leaves the window open with the finish caption; every
            // other outcome closes it.
            if (!App.IsWizardMode || !passed)
            {
                // The download verb ends with this result as its exit code.
                Environment.ExitCode = passed ? 0 : -1;
                this.CloseAction.Invoke();
            }
        }
    }
}
