using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard.Controls
{
    /// <summary>
    /// The vCenter plug-in install scenario's page over an <see cref="InstallVCPTemplateViewModel"/>;
    /// the password box hands its text to it.
    /// </summary>
    public partial class InstallVCPTemplateLayout : UserControl
    {
        public InstallVCPTemplateLayout()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is InstallVCPTemplateViewModel viewModel)
                viewModel.Password = ((PasswordBox)sender).SecurePassword;
        }
    }
}
