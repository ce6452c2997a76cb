using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace vSphereVirtualSANWizard {
    /// <summary>
    /// Provides displayable state for a configurable item.
    /// </summary>
    public class ConfigParameterViewModel : INotifyPropertyChanged {

        private bool _showNote;
        private bool _showMenu;

        /// <summary>
        /// Raised when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Creates a new <see cref="ConfigParameterViewModel"/> object with the specified display name and value.
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="value"></param>
        public ConfigParameterViewModel( string displayName, object value )
            : this( displayName, value, string.Empty, false, false, null ) {
        }

        /// <summary>
        /// Creates a new <see cref="ConfigParameterViewModel"/> object with the specified display name and value.
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="value"></param>
        public ConfigParameterViewModel( string displayName, object value, string note, bool showNote, bool showMenu, SectionViewModel section ) {
            // The short constructor passes an empty note, both flags off and no section.
            Section = section;
            DisplayName = displayName;
            // DisplayName, Value and Note raise no change events; only ShowNote and ShowMenu
            // notify, so other changes show only after a rebind.
            Value = value;
            Note = note;
            _showNote = showNote;
            _showMenu = showMenu;
        }


        /// <summary>
        /// Gets the associated section.
        /// </summary>
        public SectionViewModel Section { get; private set; }

        /// <summary>
        /// Gets or sets the item's display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the item value.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Gets or sets the associated note text.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets the boolean visibility flag for additional help text.
        /// </summary>
        public bool ShowNote {
            get {
                return _showNote;
            }
            set {
                // Notifies only on a real change, so setting the same value raises nothing.
                if ( _showNote != value ) {
                    _showNote = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the boolean visibility flag for the menu item.
        /// </summary>
        public bool ShowMenu {
            get {
                return _showMenu;
            }
            set {
                if ( _showMenu != value ) {
                    _showMenu = value;
                    OnPropertyChanged();
                }
            }
        }


        protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null ) {
            PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }
    }
}
