using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace vSphereVirtualSANWizard.Controls
{
    /// <summary>
    /// The network page's editor over a <see cref="NetworkLayoutViewModel"/>: switches with their adapters and the port
    /// groups of the selected host. The bindings' setters refuse wrong input by throwing, which the grids show as
    /// validation errors; IsValid reports the first of them.
    /// </summary>
    public partial class NetworkLayout : UserControl
    {
        public NetworkLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first validation error's text after the last IsValid, or null.
        /// </summary>
        public string ErrorContent { get; private set; }

        private NetworkLayoutViewModel ViewModel => DataContext as NetworkLayoutViewModel;

        /// <summary>
        /// Commits the grids' pending edits and tells whether any cell still holds a refused value.
        /// </summary>
        public bool IsValid()
        {
            ErrorContent = null;
            foreach (var grid in new[] { switchGrid, networkGrid })
            {
                grid.CommitEdit(DataGridEditingUnit.Row, true);
                var error = FindError(grid);
                if (error != null)
                {
                    ErrorContent = error.ErrorContent?.ToString();
                    return false;
                }
            }
            return true;
        }

        private static ValidationError FindError(DependencyObject element)
        {
            if (Validation.GetHasError(element))
                return Validation.GetErrors(element)[0];

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var error = FindError(VisualTreeHelper.GetChild(element, i));
                if (error != null)
                    return error;
            }
            return null;
        }

        private void AddSwitch_Click(object sender, RoutedEventArgs e) => ViewModel?.AddSwitch();

        private void RemoveSwitch_Click(object sender, RoutedEventArgs e) => ViewModel?.RemoveSwitch();

        private void AddPortGroup_Click(object sender, RoutedEventArgs e) => ViewModel?.AddPortGroup();

        private void RemovePortGroup_Click(object sender, RoutedEventArgs e) => ViewModel?.RemovePortGroup();
    }
}
