using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard.Controls
{
    /// <summary>
    /// The vCenter plug-in update scenario's page over an <see cref="UpdateVCPTemplateViewModel"/>;
    /// the password box hands its text to it.
    /// </summary>
    public partial class UpdateVCPTemplateLayout : UserControl
    {
        public UpdateVCPTemplateLayout()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is UpdateVCPTemplateViewModel viewModel)
                viewModel.Password = ((PasswordBox)sender).SecurePassword;
        }
    }
}
