namespace vSphereVirtualSANWizard {
    /// <summary>
    /// Provides display state for a validation result.
    /// </summary>
    public class ConfigValidationResultViewModel {

        /// <summary>
        /// The relative image path to the error icon.
        /// </summary>
        public const string ErrorImage = "../Resources/icons8-Error Filled-18.png";
        /// <summary>
        /// The relative image path to the warning icon.
        /// </summary>
        public const string WarningImage = "../Resources/icons8-Attention Filled-18.png";
        /// <summary>
        /// The relative image path to the information icon.
        /// </summary>
        public const string InfoImage = "../Resources/icons8-Information Filled-18.png";


        private EvveVex.Executive.IssueSeverity _severity;


        /// <summary>
        /// Creates a new <see cref="ConfigValidationResultViewModel"/> object.
        /// </summary>
        public ConfigValidationResultViewModel()
            : this( null ) {
        }

        /// <summary>
        /// Creates a new <see cref="ConfigValidationResultViewModel"/> object for the specified message.
        /// </summary>
        /// <param name="message"></param>
        public ConfigValidationResultViewModel( string message )
            : this( message, EvveVex.Executive.IssueSeverity.Information ) {
        }

        /// <summary>
        /// Creates a new <see cref="ConfigValidationResultViewModel"/> object for the specified message.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        public ConfigValidationResultViewModel( string message, EvveVex.Executive.IssueSeverity severity ) {
            Message = message;
            // Set through the property so Image always follows the severity; a parameterless
            // result is Information.
            Severity = severity;
        }


        /// <summary>
        /// Gets the image path associated with the result.
        /// </summary>
        public string Image { get; private set; }

        /// <summary>
        /// Gets or sets the message associated with the result.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the severity of the result.
        /// </summary>
        public EvveVex.Executive.IssueSeverity Severity {
            get {
                return _severity;
            }
            set {
                _severity = value;
                // Image raises no change event; views see a new icon only when they read it again.
                Image = ToImagePath( _severity );
            }
        }


        private static string ToImagePath( EvveVex.Executive.IssueSeverity severity ) {
            switch ( severity ) {
                case EvveVex.Executive.IssueSeverity.Error:
                    return ErrorImage;

                case EvveVex.Executive.IssueSeverity.Warning:
                    return WarningImage;

                case EvveVex.Executive.IssueSeverity.Information:
                    return InfoImage;
            }

            // Severities other than the three handled get an empty path, so no icon is shown.
            return "";
        }
    }
}
