/*
 * Collects and confirms an admin password in a dialog window. Each password box change is copied
 * into the view model. OK runs the view model's validation and closes the dialog with a true
 * result only when there are no errors; otherwise it shows the first error and stays open.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Serialization;
using vSphereVirtualSANWizard.Properties;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Common.Validation;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Interaction logic for RalnezoAdminPasswordPage.xaml
    /// </summary>
    public partial class RalnezoAdminPasswordPage : Window
    {
        public RalnezoAdminPasswordPage()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // A PasswordBox does not bind; each change goes to the view model, which holds plain text.
            if (!(DataContext is RalnezoAdminConfigurationViewModel vm))
                return;

            // Both boxes share this handler, and any sender other than PasswordBox is taken to be
            // the repeat box.
            if (ReferenceEquals(sender, PasswordBox))
                vm.Password = PasswordBox.Password;
            else
                vm.RepeatePassword = RepeatPasswordBox.Password;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            RalnezoAdminConfigurationViewModel vm = (DataContext as RalnezoAdminConfigurationViewModel);

            if (vm != null)
            {
                ValidationResult[] results = vm.Validate().ToArray();
                if (results.Length == 0)
                {
                    // Setting DialogResult on a window shown with ShowDialog closes it, and
                    // ShowDialog returns true.
                    DialogResult = true;
                }
                else
                {
                    // Only the first validation message is shown, even when several fail.
                    MessageBox.Show(this, results.First().Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
    }
}
