/*
 * Holds, in public fields, collections of the types DatacenterRetriever exposes: hosts,
 * datacenters, networks and loaded configurations, the last three keyed by managed object
 * reference.
 */
using Vim25Api;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace vSphereVirtualSANWizard {
	public class VcenterInfoData {
		public ObservableCollection<HostEntity> HostInventory;
		public Dictionary<ManagedObjectReference, DatacenterEntity> Datacenters;
		public Dictionary<ManagedObjectReference, VirtualNetwork> Networks;
		public Dictionary<ManagedObjectReference, DeploymentConfiguration> PrevConfigs;
	}
}
