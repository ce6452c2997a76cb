using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard.Controls
{
    /// <summary>
    /// The storage-provider update scenario's page over a <see cref="VasaProviderUpdateTemplateViewModel"/>;
    /// the password boxes hand their text to it.
    /// </summary>
    public partial class VasaProviderUpdateTemplateLayout : UserControl
    {
        public VasaProviderUpdateTemplateLayout()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is VasaProviderUpdateTemplateViewModel viewModel)
                viewModel.Password = ((PasswordBox)sender).SecurePassword;
        }

        private void VasaPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is VasaProviderUpdateTemplateViewModel viewModel)
                viewModel.RalnezoVasaPassword = ((PasswordBox)sender).SecurePassword;
        }
    }
}
