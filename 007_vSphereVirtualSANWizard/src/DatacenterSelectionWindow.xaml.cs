/*
 * Lets the user pick one datacenter from a combo box, then narrows the shared host inventory to
 * that datacenter's hosts and records its managed object reference. The constructor builds one
 * DCItem per dictionary entry and counts matching hosts by comparing datacenter names. The Go
 * handler checks health, then host count, and only then mutates the caller's collection and sets
 * DialogResult. Datacenters are matched by name throughout, not by reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Interaction logic for DatacenterSelectionWindow.xaml
	/// </summary>
	public partial class DatacenterSelectionWindow : Window
	{
		string mWorkingDatacenter = null;
		public string WorkingDatacenter { get { return mWorkingDatacenter; } }
		Vim25Api.ManagedObjectReference mWorkingDatacenterMor = null;
		public Vim25Api.ManagedObjectReference WorkingDatacenterMor { get { return mWorkingDatacenterMor; } }
		ObservableCollection<HostEntity> mHostInventory;
		Dictionary<Vim25Api.ManagedObjectReference, DatacenterEntity> mDatacenters;

		public DatacenterSelectionWindow(ObservableCollection<HostEntity> hostInventory, Dictionary<Vim25Api.ManagedObjectReference, DatacenterEntity> datacenters)
		{
			InitializeComponent();

			mHostInventory = hostInventory;
			mDatacenters = datacenters;
			
			// Host counts are taken once here, so the counts stored in the items do not change if
			// the inventory changes while the window is open.
			foreach(KeyValuePair<Vim25Api.ManagedObjectReference, DatacenterEntity> pair in mDatacenters)
			{
				string datacenter = pair.Value.Name;
				comboBox_datacenters.Items.Add(new DCItem()
				{
					dcname = datacenter,
					hostCount = mHostInventory.Where(he => he.Datacenter.Name == datacenter).Count()
				});
			}

			comboBox_datacenters.SelectedIndex = 0;
		}

		private void button_Go_Click(object sender, RoutedEventArgs e)
		{
			DCItem selection = (DCItem)comboBox_datacenters.SelectedItem;
			mWorkingDatacenter = selection.dcname;
			// Single throws if no datacenter, or more than one, has this name.
			DatacenterEntity entity = mDatacenters.Single(pair => pair.Value.Name == mWorkingDatacenter).Value;
			if (!entity.Health.IsHealthy)
			{
				System.Windows.MessageBox.Show(entity.Health.ProblemDisplayString, "Unusable datacenter", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			int hostCount = mHostInventory.Where(a=>a.Datacenter.Name == mWorkingDatacenter).Count();
			if(hostCount>0)
			{
				// The query is deferred, so ToList below takes a snapshot first; removing items
				// while enumerating the live query would modify the collection under its own
				// enumerator.
				var toRemove = mHostInventory.Where(a => a.Datacenter.Name != mWorkingDatacenter);
				foreach(HostEntity host in toRemove.ToList())
				{
					mHostInventory.Remove(host);
				}
				// First entry whose name matches wins; the reference stays null if the handler
				// never reaches this point.
				foreach(KeyValuePair<Vim25Api.ManagedObjectReference, DatacenterEntity> pair in mDatacenters)
				{
					if(pair.Value.Name==mWorkingDatacenter)
					{
						mWorkingDatacenterMor = pair.Key;
						break;
					}
				}
				this.DialogResult = true;
				this.Close();
			}
			else
			{
				System.Windows.MessageBox.Show("There doesn't appear to be any host resources in the selected datacenter. Please select a datacenter with valid resources and try again.", "Empty Datacenter", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}

		/// <summary>
		/// The combo box displays ToString, so an item with a null name shows as empty text.
		/// </summary>
		public class DCItem
		{
			public string dcname { get; set; }
			public int hostCount { get; set; }

			public override string ToString()
			{
				return dcname ?? "";
			}
		}

		private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// WPF reports keys pressed with Alt held (and F10) as Key.System; marking them handled
			// stops further routing of those key events in this window.
			if(e.Key == Key.System)
			{
				e.Handled = true;
			}
		}
	}
}
