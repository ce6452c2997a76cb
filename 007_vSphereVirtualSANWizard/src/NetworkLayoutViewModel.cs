/*
 * Drives the network layout screen. It holds the cluster's host networking and one shared virtual
 * network, tracks which deployment-target host is selected, and exposes that host's switches and
 * the network's port groups to the view as arrays of binding objects. Each edit (adding or
 * removing a switch or port group) changes the underlying models directly and then calls Update,
 * which rebuilds both binding arrays for the selected host. Selecting a different host also runs
 * Update. Hosts is recomputed on each access, so only hosts whose parent is a deployment target
 * are offered or edited.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using EvveVex.SmartDeployment;

namespace vSphereVirtualSANWizard {
    /// <summary>
    /// Provides view model services for the network layout view.
    /// </summary>
    public class NetworkLayoutViewModel : INotifyPropertyChanged {

        /// <summary>
        /// The full host list as passed in, including hosts that are not deployment targets; Hosts
        /// filters it on every read.
        /// </summary>
        private readonly HostNetworking[] _hosts;
        private HostNetworking _selectedHost;
        private SwitchNicBinding[] _switchNicBindings;
        private NetworkSwitchBinding[] _networkSwitchBindings;
        private SwitchNicBinding _selectedSwitchNicBinding;


        /// <summary>
        /// Creates a new <see cref="NetworkLayoutViewModel"/> object.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="hosts"></param>
        public NetworkLayoutViewModel( VirtualNetwork network, HostNetworking[] hosts ) {
            if ( network == null ) {
                throw new ArgumentNullException( nameof( network ) );
            }
            if ( hosts == null ) {
                throw new ArgumentNullException( nameof( hosts ) );
            }

            _hosts = hosts;
            Network = network;

            // With no deployment-target host, nothing is selected, Update never runs and both
            // binding arrays remain null.
            if ( Hosts.Length != 0 ) {
                SelectedHost = Hosts[0];
            }
        }


        /// <summary>
        /// Gets a list of selectable network port group types.
        /// </summary>
        public PortGroupType[] NetworkTypes => Enum.GetValues( typeof( PortGroupType ) ).Cast<PortGroupType>().Where( t => t != PortGroupType.None ).ToArray();


        /// <summary>
        /// Gets a list of cluster hosts.
        /// </summary>
        public HostNetworking[] Hosts => _hosts.Where( h => h.Parent.IsDeploymentTarget ).ToArray();


        /// <summary>
        /// Gets the associated network.
        /// </summary>
        public VirtualNetwork Network { get; }


        /// <summary>
        /// Gets or sets the selected host details.
        /// </summary>
        public HostNetworking SelectedHost {
            get {
                // Reading corrects the selection. If the stored host is null or is no longer a
                // deployment target, the getter selects the first one through the setter, which
                // raises change events and rebuilds the bindings as a side effect of the read.
                if ( ( _selectedHost == null || !Hosts.Contains( _selectedHost ) ) && ( Hosts.Length != 0 ) ) {
                    SelectedHost = Hosts[0];
                }
                // When no host qualifies, the selection is cleared, which also goes through the
                // setter.
                if ( Hosts.Length < 1 ) {
                    SelectedHost = null;
                }

                return _selectedHost;
            }
            set {
                // Assigning the host that is already selected raises nothing and skips the
                // rebuild.
                if ( _selectedHost != value ) {
                    _selectedHost = value;
                    OnPropertyChanged();
                    OnSelectedHostChanged();
                }
            }
        }


        /// <summary>
        /// Gets the list of switch/NIC bindings.
        /// </summary>
        public SwitchNicBinding[] SwitchNicBindings {
            get => _switchNicBindings;
            set {
                // Update always assigns a freshly built array, so this reference check passes on
                // every rebuild and the view is notified each time.
                if ( _switchNicBindings != value ) {
                    _switchNicBindings = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Gets or sets the selected switch NIC configuration item.
        /// </summary>
        public SwitchNicBinding SelectedSwitchNicBinding {
            get => _selectedSwitchNicBinding;
            set {
                _selectedSwitchNicBinding = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Gets the list of network/switch bindings.
        /// </summary>
        public NetworkSwitchBinding[] NetworkSwitchBindings {
            get => _networkSwitchBindings;
            set {
                if ( _networkSwitchBindings != value ) {
                    _networkSwitchBindings = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Gets or sets the selected network configuration item.
        /// </summary>
        public NetworkSwitchBinding SelectedNetworkSwitchBinding { get; set; }


        /// <summary>
        /// Configures a new default switch name for the associated host.
        /// </summary>
        public void AddSwitch() {
            // Both guards return silently; a host whose parent is unavailable cannot get new
            // switches.
            if ( _selectedHost == null ) {
                return;
            }

            if ( _selectedHost.Parent != null && _selectedHost.Parent.IsNotAvailable ) {
                return;
            }

            // NetworkDiscovery supplies the name from the base text "vSwitch". The new switch has
            // no binding entry until a port group is assigned to it.
            string switchName = NetworkDiscovery.GetNextSwitchName( _selectedHost, "vSwitch" );
            var sw = new VirtualSwitch() { Name = switchName };

            _selectedHost.Switches.Add( sw );

            Update();
        }

        /// <summary>
        /// Removes the configuration switch.
        /// </summary>
        public void RemoveSwitch() {
            if ( SelectedSwitchNicBinding == null ) {
                return;
            }

            if ( _selectedHost.Parent != null && _selectedHost.Parent.IsNotAvailable ) {
                return;
            }

            string switchName = SelectedSwitchNicBinding.SwitchName;
            // The selected row identifies the switch only by name, matched case-insensitively here
            // and for the bindings below.
            var virtualSwitch = _selectedHost.Switches.FirstOrDefault( s => s != null && s.Name != null && s.Name.Equals( switchName, StringComparison.OrdinalIgnoreCase ) );
            if ( virtualSwitch == null ) {
                return;
            }

            // Remove the switch bindings
            _selectedHost.SwitchBindings.RemoveAll( b => b != null && b.SwitchName != null && b.SwitchName.Equals( virtualSwitch.Name, StringComparison.OrdinalIgnoreCase ) );

            // Remove the switch from the host
            _selectedHost.Switches.Remove( virtualSwitch );

            Update();
        }

        /// <summary>
        /// Configures a new default port group name.
        /// </summary>
        public void AddPortGroup() {
            // Adding is blocked when any port group in the network is read-only, not only a
            // selected one.
            if ( Network.PortGroups.Any( g => g.ReadOnly ) ) {
                return;
            }

            // VirtualNetwork.GetNextPortGroupName receives the deployment-target hosts, the
            // current port groups and the base text "New Network".
            string portGroupName = VirtualNetwork.GetNextPortGroupName( Hosts, Network.PortGroups.ToArray(), "New Network" );
            var portgroup = new VmPortGroup() {
                Name = portGroupName, GroupType = PortGroupType.Management, UseDhcp = false
            };
            // Each deployment-target host gets an expert-mode entry set to true, the same set that
            // NetworkSwitchBinding builds when a group becomes Management.
            foreach ( HostNetworking host in Hosts ) {
                portgroup.ExpertModeBindings.Add(
                    new ExpertModeBinding() {
                        HostName = host.Parent.Name,
                        UseExpertMode = true,
                    }
                );
            }
            Network.PortGroups.Add( portgroup );

            Update();
        }

        /// <summary>
        /// Removes the selected port group.
        /// </summary>
        public void RemovePortGroup() {
            if ( SelectedNetworkSwitchBinding == null ) {
                return;
            }

            if ( Network.PortGroups.Any( g => g.ReadOnly ) ) {
                return;
            }

            // The port group is located by the selected row's name, ignoring case.
            string portGroupName = SelectedNetworkSwitchBinding.NetworkName;
            VmPortGroup portGroup = Network.PortGroups.FirstOrDefault( g => g != null && g.Name != null && g.Name.Equals( portGroupName, StringComparison.OrdinalIgnoreCase ) );

            if ( portGroup == null ) {
                return;
            }

            // Remove the port group from any switch bindings
            var bindings = Hosts.Where( h => h?.SwitchBindings != null ).SelectMany( h => h.SwitchBindings );
            // The name is scrubbed from switch bindings on every deployment-target host, not only
            // the selected one, before the group itself is removed.
            foreach ( VirtualSwitchBinding binding in bindings ) {
                binding?.PortGroups.RemoveAll( g => g != null && g.Equals( portGroup.Name, StringComparison.OrdinalIgnoreCase ) );
            }

            // Remove the port group itself
            Network.PortGroups.Remove( portGroup );

            Update();
        }


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null ) {
            PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        #endregion


        /// <summary>
        /// Rebuilds both arrays from scratch: one SwitchNicBinding per switch on the selected host
        /// and one NetworkSwitchBinding per port group, each scoped to the selected host. The
        /// selected items are not reset here.
        /// </summary>
        private void Update() {
            if ( _selectedHost == null ) {
                return;
            }

            SwitchNicBindings  = _selectedHost.Switches.Select( s => new SwitchNicBinding( _selectedHost, s ) ).ToArray();
            NetworkSwitchBindings = Network.PortGroups.Select( g => new NetworkSwitchBinding( Network, Hosts, _selectedHost, g ) ).ToArray();
        }

        private void OnSelectedHostChanged() {
            Update();
        }
    }
}
