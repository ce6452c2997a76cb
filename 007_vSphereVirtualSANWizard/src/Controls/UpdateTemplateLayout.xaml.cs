using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard.Controls
{
    /// <summary>
    /// The update scenario's page over an <see cref="UpdateTemplateViewModel"/>;
    /// the password box hands its text to it.
    /// </summary>
    public partial class UpdateTemplateLayout : UserControl
    {
        public UpdateTemplateLayout()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is UpdateTemplateViewModel viewModel)
                viewModel.Password = ((PasswordBox)sender).SecurePassword;
        }
    }
}
