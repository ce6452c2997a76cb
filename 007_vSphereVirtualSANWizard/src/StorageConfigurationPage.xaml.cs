/*
 * Code-behind for a modal dialog that edits storage assignments through a StorageSectionViewModel
 * held as DataContext. Selections in two tree views are pushed into the view model, and the Add
 * and Remove buttons delegate to it. OK validates before setting DialogResult to true, which
 * closes the window. Window_Closing then calls Apply when DialogResult is true and Discard
 * otherwise, so closing by any other route drops the pending edits.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace vSphereVirtualSANWizard
{
    public partial class StorageConfigurationPage : Window
    {
        public StorageConfigurationPage()
        {
            InitializeComponent();
        }

        private void HostsTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            if (viewModel != null)
            {
                // The as cast yields null when the selected node is not a DatastoreViewModel, so
                // choosing any other kind of node clears SelectedDatastore.
                viewModel.SelectedDatastore = e.NewValue as DatastoreViewModel;
            }
        }

        private void TargetHostsTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            if (viewModel != null)
            {
                // Same pattern: only HostStorageViewModel nodes set SelectedTargetHost, and any
                // other selection sets it to null.
                viewModel.SelectedTargetHost = e.NewValue as HostStorageViewModel;
            }
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            viewModel?.Add();
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            viewModel?.Remove();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            if (viewModel != null)
            {
                if (viewModel.Validate())
                {
                    DialogResult = true;
                }
                else
                {
                    // A failed Validate must leave an Error-severity result, or First throws.
                    var validationError = viewModel.ValidationResults
                        .First(r => r.Severity == IssueSeverity.Error);
                    MessageBox.Show(this, validationError.Message, viewModel.DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var viewModel = DataContext as StorageSectionViewModel;
            if (viewModel != null)
            {
                if (DialogResult == true)
                {
                    viewModel.Apply();
                }
                else
                {
                    viewModel.Discard();
                }
            }
        }
    }
}
