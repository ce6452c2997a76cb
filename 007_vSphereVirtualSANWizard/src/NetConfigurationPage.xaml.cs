/*
 * Dialog window that edits a NetSectionViewModel from DataContext and checks two things before
 * accepting: first the networkLayout grid's own validity, then the model's Validate. Either
 * failure shows a message box titled with the model's DisplayName and keeps the window open. On
 * success DialogResult is set, and the closing handler then applies or discards the edits.
 */
using EvveVex.SmartDeployment.Engine.Common;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for NetConfigurationPage.xaml
    /// </summary>
    public partial class NetConfigurationPage : Window
    {
        public NetConfigurationPage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Log.LogInfo("NetConfigurationPage Button_Click()");

            if (!(DataContext is NetSectionViewModel model))
                return;

            // The grid check runs first, so an invalid grid is reported before model validation.
            // The fallback text is used only when ErrorContent is null or empty.
            var bSuccess = networkLayout.IsValid();
            if  (!bSuccess)
            {
                string error = !string.IsNullOrEmpty(networkLayout.ErrorContent) ? networkLayout.ErrorContent : "DataGrid is in Invalid state. Please correct it.\"";
                MessageBox.Show(this, error, model.DisplayName, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (model.Validate())
            {
                Log.LogInfo("NetConfigurationPage Button_Click() validate OK");
                DialogResult = true;
            }
            else
            {
                var issue = model.ValidationResults.First(r => r.Severity == IssueSeverity.Error);
                Log.LogInfo("NetConfigurationPage Button_Click() validate Error " + issue.Message);
                MessageBox.Show(this, issue.Message, model.DisplayName, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!(DataContext is NetSectionViewModel model))
                return;

            // A close without a successful OK, such as the title-bar button, leaves DialogResult
            // unset, so the edits are discarded.
            if (DialogResult == true)
                model.Apply();
            else
                model.Discard();
        }
    }
}
