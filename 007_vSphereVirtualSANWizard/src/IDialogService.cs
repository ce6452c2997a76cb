using System.Windows;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Opens the dialog that belongs to a view model.
    /// </summary>
    public interface IDialogService
    {
        bool? ShowDialog(object viewModel);
    }

    public static class DialogServiceExtensions
    {
        /// <summary>
        /// Shows text (such as a licence) for the user to accept; true when accepted.
        /// </summary>
        public static bool? ShowDialog(this IDialogService service, object viewModel, string title, string text)
        {
            return MessageBox.Show(text, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
