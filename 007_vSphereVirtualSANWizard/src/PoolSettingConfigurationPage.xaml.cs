/*
 * Dialog code-behind that decides whether the pool settings held in a PoolSettingLayoutViewModel
 * DataContext are accepted. The button handler runs Validate. On success it sets DialogResult to
 * true, which closes the modal window; on failure it shows the first error-severity message and
 * leaves the window open, logging either outcome. When the window closes, Window_Closing commits
 * the edits with Apply only if DialogResult is true, and calls Discard for any other way of
 * closing.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using EvveVex.SmartDeployment.Engine.Common;

namespace vSphereVirtualSANWizard
{
    public partial class PoolSettingConfigurationPage : Window
    {
        public PoolSettingConfigurationPage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var dataContext = DataContext as PoolSettingLayoutViewModel;
            Log.LogInfo("$PoolSettingConfigurationPage Button_Click()");
            if (dataContext != null)
            {
                if (dataContext.Validate())
                {
                    Log.LogInfo("$PoolSettingConfigurationPage Button_Click() validate OK");
                    DialogResult = true;
                }
                else
                {
                    // Assumes a failed Validate leaves at least one result with Error severity in
                    // ValidationResults; otherwise First throws InvalidOperationException.
                    var validationError = dataContext.ValidationResults
                        .First(r => r.Severity == IssueSeverity.Error);
                    Log.LogInfo($"$PoolSettingConfigurationPage Button_Click() validate Error {validationError.Message}");
                    MessageBox.Show(this, validationError.Message, dataContext.DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                Log.LogInfo("$PoolSettingConfigurationPage Button_Click() validate Error ");
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var dataContext = DataContext as PoolSettingLayoutViewModel;
            if (dataContext != null)
            {
                if (DialogResult == true)
                {
                    dataContext.Apply();
                }
                else
                {
                    dataContext.Discard();
                }
            }
        }
    }
}
