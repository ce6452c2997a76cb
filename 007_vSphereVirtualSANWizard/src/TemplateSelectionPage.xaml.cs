/*
 * Modal dialog whose OK button only sets DialogResult to true, closing the window with an accepted
 * result.
 */
using System.Windows;

namespace vSphereVirtualSANWizard
{
    public partial class TemplateSelectionPage : Window
    {
        public TemplateSelectionPage()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
