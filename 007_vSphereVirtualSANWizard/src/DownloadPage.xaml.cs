/*
 * Hosts the file download run in a window that the download view model drives through two hooks: a
 * close callback, and this window as its message box service so that dialogs are owned by it.
 * Loading the window starts the download. Closing it while a download is running either asks the
 * user or, in unattended download mode, is refused. Any close that goes ahead cancels the view
 * model's downloader.
 */
using System;
using System.ComponentModel;
using System.Windows;
using vSphereVirtualSANWizard.Model;
using vSphereVirtualSANWizard.Properties;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for DownloadPage.xaml
    /// </summary>
    public partial class DownloadPage : Window, IMessageBoxService
    {
        public DownloadPage()
        {
            InitializeComponent();

            // Read only after InitializeComponent, so a DataContext set by the markup is already
            // in place; if it is not a DownloadViewModel, no hooks are wired.
            DownloadViewModel viewModel = (DataContext as DownloadViewModel);

            if (viewModel != null)
            {
                // The view model can close its view through this callback without holding a
                // reference to the window.
                viewModel.CloseAction = () => { this.Close(); };
                viewModel.MessageBoxService = this;
            }
        }
        async private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DownloadViewModel viewModel = (DataContext as DownloadViewModel);
            if (viewModel != null)
            {
                await viewModel.DownloadFilesAsync();
            }
        }

        MessageBoxResult IMessageBoxService.Show(string message, string caption)
        {
            return MessageBox.Show(this, message, caption);
        }

        MessageBoxResult IMessageBoxService.Show(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MessageBox.Show(this, message, caption, button, image);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            DownloadViewModel downloadViewModel = (DataContext as DownloadViewModel);

            if (downloadViewModel != null && downloadViewModel.DownloadInProgress)
            {
                // The || short-circuits, so in unattended download mode no prompt is shown and
                // closing is always cancelled while a download runs; otherwise only a No answer
                // keeps the window open.
                if (Wizard.GetInstance().WizardType == WizardType.UnattendedDownload ||
                    MessageBox.Show(this, Properties.Resources.DownloadAbortNotification, Properties.Resources.CaptionWarning,
                            MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached when no download is running or the user answered Yes; the null-conditional
            // calls make this a no-op when there is no view model or downloader.
            downloadViewModel?.Downloader?.Cancel();
        }
    }
}
