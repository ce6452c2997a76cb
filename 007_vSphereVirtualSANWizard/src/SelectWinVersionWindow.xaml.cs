/*
 * Accepts the dialog with a true result only when the view model bound as DataContext reports
 * valid settings; otherwise the window stays open for correction.
 */
using System.Windows;
using vSphereVirtualSANWizard.ViewModel;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    ///     Logika interakcji dla klasy SelectWinVersionWindow.xaml
    /// </summary>
    public partial class SelectWinVersionWindow : Window
    {
        public SelectWinVersionWindow ()
        {
            InitializeComponent ();
        }

        private void AcceptButton_Click (object sender, RoutedEventArgs e)
        {
            // validate the settings
            if (!selectWinVersionViewModel.CheckValidity ())
            {
                // A null result leaves a modally shown dialog open instead of closing it.
                DialogResult = null;
                return;
            }
            DialogResult = true;
        }

        /// <summary>
        /// Read from DataContext on each access, so it uses whichever view model is bound when the
        /// button is clicked.
        /// </summary>
        private SelectWinVersionViewModel selectWinVersionViewModel => DataContext as SelectWinVersionViewModel;
    }
}
