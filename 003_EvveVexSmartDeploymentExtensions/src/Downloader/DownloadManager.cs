/*
 * Keeps the download locations and creates the download services. Two settable base URLs are
 * normalized to end in a slash, and each installer or image property resolves a file name against
 * the current base every time it is read. Create hands HTTP(S) paths to WebClientService and
 * rejects anything else. CheckForStorageConnectionAsync tests whether the server can be reached by
 * opening one installer URL.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Downloader
{
    public static class DownloadManager
    {
        /// <summary>
        /// Folder that WebClientService creates beside each destination file to hold the partial
        /// download.
        /// </summary>
        public const string TempDirName = "Temp";

        private static string _azureBaseUrl = "https://downloads.example/installers/10PSP10/";
        private static string _pluginBaseUrl = "https://plugins.example/releases/SSY_PVE_Plugin/";

        public static string AzureBaseUrl
        {
            get => _azureBaseUrl;
            // Appends a missing trailing slash before parsing, because resolving a relative name
            // drops the last path segment otherwise: with base /x/y, f.exe resolves to /x/f.exe,
            // but with /x/y/ it resolves to /x/y/f.exe. A relative or malformed value throws
            // UriFormatException and keeps the old value.
            set => _azureBaseUrl = new Uri(value.EndsWith("/") ? value : value + "/", UriKind.Absolute).AbsoluteUri;
        }

        public static string PluginBaseUrl
        {
            get => _pluginBaseUrl;
            // Same normalization as AzureBaseUrl; this base is used only by PluginInstallerUrl.
            set => _pluginBaseUrl = new Uri(value.EndsWith("/") ? value : value + "/", UriKind.Absolute).AbsoluteUri;
        }

        /// <summary>
        /// Rebuilt from the current base on every read, so a later change to AzureBaseUrl also
        /// changes this and all the sibling URLs.
        /// </summary>
        public static string HvsanInstallerUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexServer.exe").AbsoluteUri;

        public static string HvsanInstallerRestUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexRESTSupport.exe").AbsoluteUri;

        public static string HvsanInstallerIntelligenceUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexIntelligence.msi").AbsoluteUri;

        public static string PluginInstallerUrl => new Uri(new Uri(PluginBaseUrl), "SANsymphony-plugin_1.0.2_amd64.deb").AbsoluteUri;

        public static string HvsanImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSAN.iso").AbsoluteUri;

        public static string Hvsan2019ImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSAN2019.iso").AbsoluteUri;

        public static string Hvsan2019CoreImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSANCore2019.iso").AbsoluteUri;

        public static string Hvsan2022ImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSAN2022.iso").AbsoluteUri;

        public static string Hvsan2025ImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSAN2025.iso").AbsoluteUri;

        public static string Hvsan2022CoreImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSANCore2022.iso").AbsoluteUri;

        public static string Hvsan2025CoreImageUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexHVSANCore2025.iso").AbsoluteUri;

        public static string SmpInstallerUrl => new Uri(new Uri(AzureBaseUrl), "EvveVex.StorageManagementProvider.msi").AbsoluteUri;

        public static string WikInstallerUrl => new Uri(new Uri(AzureBaseUrl), "WindowsIntegrationKit.exe").AbsoluteUri;

        public static string VasaProviderInstallerUrl => new Uri(new Uri(AzureBaseUrl), "EvveVex.Vasa.Provider.PackageInstaller.exe").AbsoluteUri;

        public static string VmwarePluginInstallerUrl => new Uri(new Uri(AzureBaseUrl), "EvveVexRESTSupport-vCenterPlugin.exe").AbsoluteUri;

        /// <summary>
        /// New array on each read, holding the REST and Intelligence installer URLs in that order.
        /// </summary>
        public static string[] HvsanComponentsUrls => new string[] { HvsanInstallerRestUrl, HvsanInstallerIntelligenceUrl };

        public static IDownloadService Create(string remotePath, string localPath)
        {
            if (remotePath == null)
            {
                throw new ArgumentNullException("remotePath");
            }
            if (localPath == null)
            {
                throw new ArgumentNullException("localPath");
            }

            // Case-insensitive prefix test, so http and https paths both go to WebClientService;
            // any other path throws ArgumentException.
            if (remotePath.ToLower().StartsWith("http"))
            {
                return new WebClientService(remotePath, localPath);
            }

            throw new ArgumentException("Invalid network share path.");
        }

        public static async Task<bool> CheckForStorageConnectionAsync()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Opening and then disposing the response stream is enough to show the server
                    // answers; any failure yields false instead of an exception.
                    using (await client.OpenReadTaskAsync(HvsanInstallerUrl))
                        return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
