using System.Windows;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Shows message boxes on behalf of a view model.
    /// </summary>
    public interface IMessageBoxService
    {
        MessageBoxResult Show(string message, string caption);

        MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image);
    }
}
