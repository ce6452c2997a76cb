using System;
using System.Windows;

namespace vSphereVirtualSANWizard
{
    public partial class AboutWindow
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var app = Application.Current;
            var ownerWindow = app.MainWindow;

            // Uses the dialog's measured ActualWidth and ActualHeight, which are known only after
            // layout has run on load.
            Left = ownerWindow.Left + (ownerWindow.Width - ActualWidth) / 2;
            Top = ownerWindow.Top + (ownerWindow.Height - ActualHeight) / 2;

            copyrightTB.Text = string.Format("Copyright © {0} Example Vendor Inc. All rights reserved.{1}", DateTime.Now.Year, Environment.NewLine);
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(this.Close));
        }
    }
}
