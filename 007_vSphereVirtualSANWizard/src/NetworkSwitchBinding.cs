/*
 * Wraps one port group of the shared virtual network as seen from one host, so that a grid row can
 * read and edit it as strings and flags. Network-wide settings (name, type, DHCP, address range,
 * gateway, DNS) live on the port group itself. Expert mode, VLAN id, static IP and initiator IP
 * are kept in per-host lists keyed by the host parent's name, compared case-insensitively. Setters
 * parse the text and throw ArgumentException on bad input, so a binding-aware view can show the
 * error. They then raise change notifications for every dependent property. Renames and type
 * changes also rewrite the network's port group list and the hosts' switch bindings, which refer
 * to port groups only by name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using EvveVex.SmartDeployment;

namespace vSphereVirtualSANWizard {
    /// <summary>
    /// Provides access to the state associated with a <see cref="VmPortGroup"/>.
    /// </summary>
    public class NetworkSwitchBinding : INotifyPropertyChanged {

        /// <summary>
        /// _network and _hosts serve name uniqueness, renames and type changes. _host selects which
        /// per-host entries and switch bindings this row edits.
        /// </summary>
        private readonly VirtualNetwork _network;
        private readonly HostNetworking[] _hosts;
        private readonly HostNetworking _host;
        /// <summary>
        /// Not readonly: SetPortGroupType replaces the port group with a new object of another
        /// class.
        /// </summary>
        private VmPortGroup _portGroup;


        /// <summary>
        /// Creates a new <see cref="NetworkSwitchBinding"/> object.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="hosts"></param>
        /// <param name="host"></param>
        /// <param name="portGroup"></param>
        public NetworkSwitchBinding( VirtualNetwork network, HostNetworking[] hosts, HostNetworking host, VmPortGroup portGroup ) {
            if ( network == null ) {
                throw new ArgumentNullException( nameof( network ) );
            }
            if ( hosts == null ) {
                throw new ArgumentNullException( nameof( hosts ) );
            }
            if ( host == null ) {
                throw new ArgumentNullException( nameof( host ) );
            }
            if ( portGroup == null ) {
                throw new ArgumentNullException( nameof( portGroup ) );
            }
            _network = network;
            _hosts = hosts;
            _host = host;
            _portGroup = portGroup;
        }


        /// <summary>
        /// Gets or sets the port group name.
        /// </summary>
        public string NetworkName {
            get => _portGroup.Name;
            set {
                // SetPortGroupName throws before changing anything when the name is null, blank or
                // already used.
                SetPortGroupName( value );
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the port group type.
        /// </summary>
        public PortGroupType NetworkType {
            get => _portGroup.GroupType;
            set {
                // The type is set first because it may swap _portGroup; the clearing below then
                // acts on the new object.
                SetPortGroupType( value );
                OnPropertyChanged();

                // Only Management groups keep DHCP, gateway and DNS settings; any other type has
                // them cleared.
                if ( value != PortGroupType.Management ) {
                    _portGroup.UseDhcp = false;
                    OnPropertyChanged( nameof( UseDhcp ) );
                    _portGroup.DefaultGateway = null;
                    OnPropertyChanged( nameof( DefaultGateway ) );
                    _portGroup.DnsServers = null;
                    OnPropertyChanged( nameof( DnsServers ) );
                }

                // IsManagement and IsTarget derive from the type, so they are announced on every
                // set, even when the type did not change.
                OnPropertyChanged( nameof( IsManagement ) );
                OnPropertyChanged( nameof( IsTarget ) );
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag indicating whether the port group uses DHCP.
        /// </summary>
        public bool UseDhcp {
            get => _portGroup.UseDhcp;
            set {
                _portGroup.UseDhcp = value;
                OnPropertyChanged();

                // Turning DHCP off keeps existing values and only refreshes the address fields.
                if ( !value ) {
                    OnPropertyChanged( nameof( IPRange ) );
                    OnPropertyChanged( nameof( SpecifiedIP ) );
                } else {
                    // Turning DHCP on discards the address range, gateway and DNS servers, and the
                    // static IP entries of every host, not only this row's host.
                    _portGroup.Network = null;
                    _portGroup.Cidr = 0;
                    OnPropertyChanged( nameof( IPRange ) );
                    _portGroup.DefaultGateway = null;
                    OnPropertyChanged( nameof( DefaultGateway ) );
                    _portGroup.DnsServers = null;
                    OnPropertyChanged( nameof( DnsServers ) );
                    _portGroup.StaticIpBindings?.Clear();

                    OnPropertyChanged( nameof( SpecifiedIP ) );
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating whether to use the expert mode for the host.
        /// </summary>
        public bool UseExpertMode {
            get {
                // A host with no entry reads as false.
                ExpertModeBinding binding = _portGroup.ExpertModeBindings.FirstOrDefault( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                return ( binding?.UseExpertMode ?? false );
            }
            set {
                // Any existing entries for this host are replaced by a single new one.
                _portGroup.ExpertModeBindings.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                _portGroup.ExpertModeBindings.Add(
                    new ExpertModeBinding() {
                        HostName = _host.Parent.Name,
                        UseExpertMode = value
                    }
                );
                OnPropertyChanged();
                if ( value ) {
                    OnPropertyChanged( nameof( VlanId ) );
                    OnPropertyChanged( nameof( SpecifiedIP ) );
                    OnPropertyChanged( nameof( InitiatorIP ) );
                } else {
                    // Leaving expert mode resets this host's VLAN to 0 through the VlanId setter
                    // and drops its static IP. For an extended (Target) group it also drops the
                    // host's initiator IP.
                    VlanId = "0";
                    OnPropertyChanged( nameof( VlanId ) );

                    _portGroup.StaticIpBindings.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                    OnPropertyChanged( nameof( SpecifiedIP ) );

                    if ( _portGroup is ExtendedVmPortGroup extended ) {
                        extended.InitiatorIPs.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                        OnPropertyChanged( nameof( InitiatorIP ) );
                    }
                }
            }
        }

        /// <summary>
        /// NetworkLayoutViewModel refuses to add or remove port groups while any group has this
        /// flag set.
        /// </summary>
        public bool ReadOnly {
            get => _portGroup.ReadOnly;
        }

        /// <summary>
        /// Gets or sets the IP address range.
        /// </summary>
        public string IPRange {
            get {
                string value = ( !_portGroup.UseDhcp && _portGroup.Network != null ) ? $"{_portGroup.Network} / {_portGroup.Cidr}" : "";
                return value;
            }
            set {
                // The range is cleared before validation, so null or invalid input leaves the port
                // group with no range when the exception propagates.
                _portGroup.Network = null;
                _portGroup.Cidr = 0;

                if ( value == null ) {
                    throw new ArgumentNullException( nameof( value ) );
                }

                string[] parts = value.Split( new char[] { '/' } ).Select( p => p.Trim() ).ToArray();
                IPAddress network = null;
                byte cidr = 0;
                bool isValid = ( parts.Length == 2 && IPAddress.TryParse( parts[0], out network ) && byte.TryParse( parts[1], System.Globalization.NumberStyles.None, null, out cidr ) && cidr <= 32 );

                if ( !isValid ) {
                    throw new ArgumentException( "INVALID_IPRANGE_FORMAT", nameof( value ) );
                }

                _portGroup.Network = network;
                _portGroup.Cidr = cidr;
                OnPropertyChanged();
            }
        }

        public string SpecifiedIP {
            get {
                // Returns this host's static IP, or empty when the host has no entry.
                StaticIpBinding binding = _portGroup.StaticIpBindings.FirstOrDefault( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                return binding != null ? binding.StaticIp?.ToString() : String.Empty;
            }
            set {
                // This host's entry is removed before the text is parsed, so invalid text leaves
                // the host without a static IP.
                _portGroup.StaticIpBindings.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                if ( !IPAddress.TryParse( value, out IPAddress newValue ) ) {
                    throw new ArgumentException( "Invalid Specific IP", nameof( value ) );
                }

                _portGroup.StaticIpBindings.Add(
                    new StaticIpBinding() {
                        HostName = _host.Parent.Name,
                        StaticIp = newValue
                    }
                );
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default gateway.
        /// </summary>
        public string DefaultGateway {
            get => _portGroup.DefaultGateway?.ToString();
            set {
                // The gateway is cleared before parsing, so invalid or empty text leaves no
                // gateway.
                _portGroup.DefaultGateway = null;
                if ( !IPAddress.TryParse( value, out IPAddress newValue ) ) {
                    throw new ArgumentException( null, nameof( value ) );
                }

                _portGroup.DefaultGateway = newValue;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the VLAN identifier.
        /// </summary>
        public string VlanId {
            get {
                VlanIdBinding binding = _portGroup.VlanIds.FirstOrDefault( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );

                int vlanId = ( binding?.VlanId ?? 0 );

                // Reading creates a VLAN 0 entry for this host when it has none, so the getter
                // adds to VlanIds.
                if ( binding == null ) {
                    _portGroup.VlanIds.Add(
                        new VlanIdBinding() {
                            HostName = _host.Parent.Name,
                            VlanId = vlanId
                        }
                    );
                }

                return vlanId.ToString();
            }
            set {
                // Empty text means VLAN 0. Other non-numeric text makes Int32.Parse throw before
                // anything is changed.
                if ( string.IsNullOrEmpty( value ) ) {
                    value = "0";
                }

                int newValue = Int32.Parse( value );

                _portGroup.VlanIds.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                _portGroup.VlanIds.Add(
                    new VlanIdBinding() {
                        HostName = _host.Parent.Name,
                        VlanId = newValue
                    }
                );

                OnPropertyChanged();

                // The range check runs after the new value is stored and announced, so an
                // out-of-range id is already in VlanIds when the exception reaches the view.
                if ( VirtualNetwork.CheckVlanIdInvalidRange( newValue ) ) {
                    throw new ArgumentException( "Invalid VLAN ID Range", nameof( value ) );
                }
            }
        }

        /// <summary>
        /// Gets or sets the initiator IP address.
        /// </summary>
        public string InitiatorIP {
            get {
                // Only ExtendedVmPortGroup, used for Target groups, holds initiator IPs; any other
                // group reads as empty.
                ExtendedVmPortGroup extended = _portGroup as ExtendedVmPortGroup;
                StaticIpBinding binding = null;
                if ( extended != null ) {
                    binding = extended.InitiatorIPs.FirstOrDefault( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );
                }

                return binding?.StaticIp.ToString() ?? String.Empty;
            }
            set {
                // On a group that is not extended, the setter stores nothing and raises no change.
                ExtendedVmPortGroup extended = _portGroup as ExtendedVmPortGroup;
                if ( extended != null ) {
                    extended.InitiatorIPs.RemoveAll( b => b.HostName.Equals( _host.Parent.Name, StringComparison.OrdinalIgnoreCase ) );

                    if ( !IPAddress.TryParse( value, out IPAddress newValue ) ) {
                        throw new ArgumentException( null, nameof( value ) );
                    }

                    extended.InitiatorIPs.Add(
                        new StaticIpBinding() {
                            HostName = _host.Parent.Name,
                            StaticIp = newValue
                        }
                    );
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DNS servers.
        /// </summary>
        public string DnsServers {
            get {
                IPAddress[] dnsServers = _portGroup.DnsServers;
                return ( dnsServers != null && dnsServers.Length > 0 ) ? string.Join<IPAddress>( ", ", dnsServers.Select( d => d ) ) : string.Empty;
            }
            set {
                // Empty text stores an empty array, not null. Each comma-separated part is trimmed
                // and must parse. A trailing comma yields an empty part that throws, leaving
                // DnsServers null because it was cleared first.
                _portGroup.DnsServers = null;

                var newValue = new System.Collections.Generic.List<IPAddress>();
                if ( !string.IsNullOrEmpty( value ) ) {
                    string[] parts = value.Split( new char[] { ',' } );
                    foreach ( string part in parts ) {
                        if ( !IPAddress.TryParse( part.Trim(), out IPAddress newIp ) ) {
                            throw new ArgumentException( null, nameof( value ) );
                        }
                        newValue.Add( newIp );
                    }
                }

                _portGroup.DnsServers = newValue.ToArray();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the associated virtual switch.
        /// </summary>
        public VirtualSwitch Switch {
            get {
                // The switch is found through this host's bindings that list the port group name.
                // If several do, the first matching switch in the host's switch order is returned.
                var keys = GetBindings().Select( b => b.SwitchName );
                return _host.Switches.Where( s => keys.Contains( s.Name, StringComparer.OrdinalIgnoreCase ) )?.FirstOrDefault();
            }
            set {
                // The group is first detached from every binding on this host that lists it; a
                // null value stops after this step.
                foreach ( VirtualSwitchBinding binding in GetBindings() ) {
                    binding.PortGroups.RemoveAll( g => g != null && g.Equals( _portGroup.Name, StringComparison.OrdinalIgnoreCase ) );
                }

                if ( value == null ) {
                    return;
                }
                // A binding for the chosen switch is created on this host when none exists yet.
                VirtualSwitchBinding targetSwitch = _host.SwitchBindings.FirstOrDefault( b => b != null && b.SwitchName != null && b.SwitchName.Equals( value.Name, StringComparison.OrdinalIgnoreCase ) );
                if ( targetSwitch == null ) {
                    targetSwitch = new VirtualSwitchBinding() {
                        SwitchName = value.Name
                    };
                    _host.SwitchBindings.Add(targetSwitch);
                }
                targetSwitch.PortGroups.Add( _portGroup.Name );

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a boolean flag indicating whether the port group is associated with a management IP.
        /// </summary>
        public bool IsManagement => _portGroup.GroupType == PortGroupType.Management;

        /// <summary>
        /// Gets a boolean flag indicating whether the port group is associated with a storage IP.
        /// </summary>
        public bool IsTarget => _portGroup.GroupType == PortGroupType.Target;


        /// <summary>
        /// The no-change test below is an exact, case-sensitive comparison; the duplicate search
        /// that follows ignores case.
        /// </summary>
        private void SetPortGroupName( string name ) {
            if ( name == null ) {
                throw new ArgumentNullException( nameof( name ) );
            }
            if ( string.IsNullOrWhiteSpace( name ) ) {
                throw new ArgumentException( null, nameof( name ) );
            }
            if ( name.Equals( _portGroup.Name ) ) {
                // No change
                return;
            }

            // Enforce unique name
            bool exists = ( _network.PortGroups?.Concat<NetworkEntity>( _hosts.Where( h => h?.HostPortGroups != null ).SelectMany( h => h.HostPortGroups ) ).Any( e => e != null && e.Name != null && e.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) ) == true );
            // Duplicates are searched among the network's port groups and every host's
            // HostPortGroups, ignoring case.
            if ( exists ) {
                throw new ArgumentException( $"{name} already exists.", nameof( name ) );
            }

            // Update other port group names
            var bindings = _hosts.Where( h => h?.SwitchBindings != null ).SelectMany( h => h.SwitchBindings ).Where( b => b?.PortGroups != null && b.PortGroups.Contains( _portGroup.Name, StringComparer.OrdinalIgnoreCase ) );
            // Each switch binding on any host that lists the old name gets the new name instead,
            // so the group stays on the same switches. The group's own name changes last because
            // these lookups match the old name.
            foreach ( VirtualSwitchBinding binding in bindings ) {
                binding.PortGroups.RemoveAll( g => g?.Equals( _portGroup.Name, StringComparison.OrdinalIgnoreCase ) ?? false );
                binding.PortGroups.Add( name );
            }

            _portGroup.Name = name;
        }

        private void SetPortGroupType( PortGroupType type ) {
            if ( type == PortGroupType.None ) {
                throw new ArgumentException( null, nameof( type ) );
            }
            if ( type == _portGroup.GroupType ) {
                // No change
                return;
            }

            // We have to modify the port group here since target port groups need
            // to host extended data that isn't present in management port groups.

            VmPortGroup newGroup = ( type == PortGroupType.Target ) ? new ExtendedVmPortGroup() : new VmPortGroup();
            // The old group's settings are copied in through CopyConfiguration, and the type is
            // set afterwards.
            newGroup.CopyConfiguration( _portGroup );
            newGroup.GroupType = type;

            if ( type == PortGroupType.Management ) {
                // A group becoming Management has its expert-mode entries rebuilt with one true
                // entry per deployment-target host, matching a newly added port group.
                newGroup.ExpertModeBindings.RemoveAll( x => true );
                foreach ( HostNetworking host in _hosts.Where( h => h.Parent.IsDeploymentTarget ).ToArray() ) {
                    newGroup.ExpertModeBindings.Add(
                        new ExpertModeBinding() {
                            HostName = host.Parent.Name,
                            UseExpertMode = true
                        }
                    );
                }
            }

            // The old object is removed from the network by name and the new one is appended, so
            // the group moves to the end of the list; this binding then refers to the new object.
            _network.PortGroups.RemoveAll( g => g != null && g.Name != null && g.Name.Equals( _portGroup.Name, StringComparison.OrdinalIgnoreCase ) );
            _network.PortGroups.Add( newGroup );
            _portGroup = newGroup;

            // Only the Management case announces UseExpertMode, since only it rewrites the
            // expert-mode entries.
            if ( type == PortGroupType.Management )
                OnPropertyChanged( nameof( UseExpertMode ) );
        }

        private VirtualSwitchBinding[] GetBindings() {
            // Only this row's host is searched, and the port group name is matched ignoring case.
            var enumerable = _host.SwitchBindings.Where( b => b?.PortGroups != null && b.PortGroups.Contains( _portGroup.Name, StringComparer.OrdinalIgnoreCase ) );
            return enumerable.ToArray();
        }


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null ) {
            PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        #endregion
    }
}
