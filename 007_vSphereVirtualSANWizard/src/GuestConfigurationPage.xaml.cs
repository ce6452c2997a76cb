/*
 * Dialog window that edits a GuestSectionViewModel held in DataContext. Browse writes a chosen
 * .iso path into the model, OK accepts only once the model validates, and closing either commits
 * the edits with Apply or drops them with Discard, depending on whether OK succeeded.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for GuestConfigurationPage.xaml
    /// </summary>
    public partial class GuestConfigurationPage : Window
    {
        public GuestConfigurationPage()
        {
            InitializeComponent();
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog()
            {
                DefaultExt = ".iso",
                Filter = "ISO Images (.iso)|*.iso"
            };

            // ShowDialog returns a nullable bool, so comparing to true skips both a cancel (false)
            // and null.
            if (dialog.ShowDialog() == true)
            {
                if (DataContext is GuestSectionViewModel model)
                    model.InstallationMedia = dialog.FileName;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (!(DataContext is GuestSectionViewModel model))
                return;

            if (model.Validate())
            {
                // Setting DialogResult closes the dialog, which raises Window_Closing below, where
                // the true result leads to Apply.
                DialogResult = true;
            }
            else
            {
                var issue = model.ValidationResults.First(r => r.Severity == IssueSeverity.Error);
                MessageBox.Show(this, issue.Message, model.DisplayName, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!(DataContext is GuestSectionViewModel model))
                return;

            if (DialogResult == true)
                model.Apply();
            else
                model.Discard();
        }
    }
}
