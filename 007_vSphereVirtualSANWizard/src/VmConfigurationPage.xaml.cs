/*
 * Code-behind for a modal dialog that edits VM settings through a VmSectionViewModel, including
 * two passwords that can each be shown masked or as plain text. Each password has a PasswordBox
 * and a TextBox, with only one visible at a time. The change handlers and the visibility toggles
 * keep that pair, the view model's SecureString property and its plain-text property in step. On
 * load, values from the view model fill both controls and may choose the focused field; OK copies
 * the visible controls into the view model and validates; closing calls Apply when DialogResult is
 * true and Discard otherwise.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EvveVex.Integrations.Common.Core;
using System;

namespace vSphereVirtualSANWizard
{
    public partial class VmConfigurationPage : Window
    {
        /// <summary>
        /// Both flags start false, so each password is masked on load and the first toggle click
        /// reveals it.
        /// </summary>
        private bool _isPasswordVisible = false;
        private bool _isRalnezoAdminPasswordVisible = false;
        public VmConfigurationPage()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                // A null SecureString gives an empty string, so both controls and the plain-text
                // property start empty rather than null.
                var vmPassword = viewModel.Password?.ToUnsecureString() ?? string.Empty;
                var ralnezoAdminPassword = viewModel.RalnezoAdminPassword?.ToUnsecureString() ?? string.Empty;                            
                PasswordBox.Password = vmPassword;
                PasswordTextBox.Text = vmPassword;
                viewModel.VmPasswordText = vmPassword;
                
                RalnezoAdminPasswordBox.Password = ralnezoAdminPassword;
                RalnezoAdminPasswordTextBox.Text = ralnezoAdminPassword;
                viewModel.RalnezoAdminPasswordText = ralnezoAdminPassword;
                
                // Called with false on load, each update reads the TextBox just filled, writes it
                // back to the PasswordBox, shows the masked control and focuses it; since the
                // admin update runs second, its box ends with focus unless FocusedElement
                // overrides below.
                UpdatePasswordVisibility(_isPasswordVisible);
                UpdateRalnezoAdminPasswordVisibility(_isRalnezoAdminPasswordVisible);
                // The view model can name a field to focus, matched against resource strings; this
                // runs after the visibility updates so its Focus call wins over theirs.
                if (!string.IsNullOrWhiteSpace(viewModel.FocusedElement))
                {
                    if (viewModel.FocusedElement.Equals(Properties.Resources.VmConfigPass))
                    {
                        PasswordBox.Focus();
                    }
                    if (viewModel.FocusedElement.Equals(Properties.Resources.RalnezoAdminPassword))
                    {
                        RalnezoAdminPasswordBox.Focus();
                    }
                }
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                // Update password based on current visibility
                if (PasswordBox.Visibility == Visibility.Visible)
                {
                    // Reads whichever control the user sees, so the view model gets exactly the
                    // displayed value before Validate runs; a Copy of SecurePassword gives the
                    // view model its own SecureString instance.
                    viewModel.Password = PasswordBox.SecurePassword.Copy();
                    viewModel.VmPasswordText = PasswordBox.Password;
                }
                else
                {
                    viewModel.Password = PasswordTextBox.Text.ToSecureString();
                    viewModel.VmPasswordText = PasswordTextBox.Text;
                }
                
                // Update RALNEZO admin password based on current visibility  
                if (RalnezoAdminPasswordBox.Visibility == Visibility.Visible)
                {
                    viewModel.RalnezoAdminPassword = RalnezoAdminPasswordBox.SecurePassword.Copy();
                    viewModel.RalnezoAdminPasswordText = RalnezoAdminPasswordBox.Password;
                }
                else
                {
                    viewModel.RalnezoAdminPassword = RalnezoAdminPasswordTextBox.Text.ToSecureString();
                    viewModel.RalnezoAdminPasswordText = RalnezoAdminPasswordTextBox.Text;
                }
                
                if (viewModel.Validate())
                {
                    DialogResult = true;
                }
                else
                {
                    // A failed Validate must leave at least one Error-severity result, or First
                    // throws.
                    var validationError = viewModel.ValidationResults
                        .First(r => r.Severity == IssueSeverity.Error);
                    MessageBox.Show(this, validationError.Message, viewModel.DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void ToggleRalnezoAdminPasswordVisibility_Click(object sender, RoutedEventArgs e)
        {
            // The flag is flipped before the update so the update receives the new state: from
            // false, a click passes true and reveals the text.
            _isRalnezoAdminPasswordVisible = !_isRalnezoAdminPasswordVisible;
            UpdateRalnezoAdminPasswordVisibility(_isRalnezoAdminPasswordVisible);
        }

        private void TogglePasswordVisibility_Click(object sender, RoutedEventArgs e)
        {
            _isPasswordVisible = !_isPasswordVisible;
            UpdatePasswordVisibility(_isPasswordVisible);
        }

        /// <summary>
        /// Moves the password from the control being hidden to the one being shown, then pushes it
        /// into both view model properties. Example: with abc typed in the masked box and isVisible
        /// true, the TextBox gets abc, the view model gets abc and its SecureString form, and the
        /// TextBox is shown and focused with the caret at index 3.
        /// </summary>
        private void UpdatePasswordVisibility(bool isVisible)
        {
            // Get current password from visible control
            string currentPassword = string.Empty;
            if (isVisible)
            {
                // Switching to visible - get from password box
                currentPassword = PasswordBox.Password;
                PasswordTextBox.Text = currentPassword; // Sync to text box
            }
            else
            {
                // Switching to hidden - get from text box
                currentPassword = PasswordTextBox.Text;
                PasswordBox.Password = currentPassword; // Sync to password box
            }

            // Update view model properties
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                viewModel.VmPasswordText = currentPassword;
                viewModel.Password = currentPassword.ToSecureString();
            }

            // Toggle visibility
            PasswordBox.Visibility = isVisible ? Visibility.Collapsed : Visibility.Visible;
            PasswordTextBox.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;

            // Update icon
            ToggleVisibilityButton.Content = CreateIconImage(isVisible ? "EyeInvisibleOutlined" : "EyeOutlined");

            // Focus the visible control
            if (isVisible)
            {
                PasswordTextBox.Focus();
                // Placing the caret after the last character lets typing continue at the end of
                // the revealed password instead of at the start.
                PasswordTextBox.CaretIndex = PasswordTextBox.Text.Length;
            }
            else
            {
                PasswordBox.Focus();
            }
        }

        /// <summary>
        /// Same steps as UpdatePasswordVisibility, applied to the admin password pair and its own
        /// toggle button.
        /// </summary>
        private void UpdateRalnezoAdminPasswordVisibility(bool isVisible)
        {
            // Get current password from visible control
            string currentPassword = string.Empty;
            if (isVisible)
            {
                // Switching to visible - get from password box
                currentPassword = RalnezoAdminPasswordBox.Password;
                RalnezoAdminPasswordTextBox.Text = currentPassword; // Sync to text box
            }
            else
            {
                // Switching to hidden - get from text box
                currentPassword = RalnezoAdminPasswordTextBox.Text;
                RalnezoAdminPasswordBox.Password = currentPassword; // Sync to password box
            }

            // Update view model properties
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                viewModel.RalnezoAdminPasswordText = currentPassword;
                viewModel.RalnezoAdminPassword = currentPassword.ToSecureString();
            }

            // Toggle visibility
            RalnezoAdminPasswordBox.Visibility = isVisible ? Visibility.Collapsed : Visibility.Visible;
            RalnezoAdminPasswordTextBox.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;

            // Update icon
            ToggleRalnezoAdminPasswordVisibilityButton.Content = CreateIconImage(isVisible ? "EyeInvisibleOutlined" : "EyeOutlined");

            // Focus the visible control
            if (isVisible)
            {
                RalnezoAdminPasswordTextBox.Focus();
                RalnezoAdminPasswordTextBox.CaretIndex = RalnezoAdminPasswordTextBox.Text.Length;
            }
            else
            {
                RalnezoAdminPasswordBox.Focus();
            }
        }

        /// <summary>
        /// Builds a 16x16 uniformly stretched image from the application's pack resource
        /// Resources/&lt;name&gt;.png; on any exception it returns an empty Image so the toggle
        /// button still receives content.
        /// </summary>
        private Image CreateIconImage(string iconResourceName)
        {
            try
            {
                string exePath = AppDomain.CurrentDomain.BaseDirectory;
                string iconPath = Path.Combine(exePath, "Resources", iconResourceName + ".png");

                // Create an Image control to display the icon
                Image iconImage = new Image
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/Resources/" + iconResourceName + ".png")),
                    Width = 16,
                    Height = 16,
                    Stretch = Stretch.Uniform
                };

                return iconImage;
            }
            catch (Exception)
            {
                // Fallback if the image source fails
                return new Image();
            }
        }

        /// <summary>
        /// Shared by both password boxes: ReferenceEquals on the sender decides which view model
        /// pair is updated, and a sender that is neither box, or not a PasswordBox, changes
        /// nothing.
        /// </summary>
        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                PasswordBox passwordBox = sender as PasswordBox;
                if (ReferenceEquals(passwordBox, PasswordBox))
                {
                    viewModel.Password = passwordBox.SecurePassword.Copy();
                    viewModel.VmPasswordText = passwordBox.Password;
                }
                else if (ReferenceEquals(passwordBox, RalnezoAdminPasswordBox))
                {
                    viewModel.RalnezoAdminPassword = passwordBox.SecurePassword.Copy();
                    viewModel.RalnezoAdminPasswordText = passwordBox.Password;
                }
            }
        }

        private void RalnezoAdminPasswordTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                TextBox textBox = sender as TextBox;
                // Typing in the revealed admin field keeps both admin properties current, so OK or
                // a toggle sees the latest text.
                if (ReferenceEquals(textBox, RalnezoAdminPasswordTextBox))
                {
                    viewModel.RalnezoAdminPasswordText = textBox.Text;
                    viewModel.RalnezoAdminPassword = textBox.Text.ToSecureString();
                }
            }
        }

        private void PasswordTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                TextBox textBox = sender as TextBox;
                // Mirrors the admin handler for the VM password pair.
                if (ReferenceEquals(textBox, PasswordTextBox))
                {
                    viewModel.VmPasswordText = textBox.Text;
                    viewModel.Password = textBox.Text.ToSecureString();
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var viewModel = DataContext as VmSectionViewModel;
            if (viewModel != null)
            {
                // DialogResult is only true after OK passed validation; closing any other way
                // leaves it false or null, and Discard is called.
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
