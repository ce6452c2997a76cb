/*
 * Opens modal editor windows from the configuration summary view and copies parameter values to
 * the clipboard. A fixed map pairs each section view-model type with the window type that edits
 * it. Both the section button and the edit link look up the clicked section there, create that
 * window with the section as its data context, and revalidate the configuration after it closes.
 * The section button also logs a telemetry event when the dialog is accepted, then asks the main
 * window to toggle the pool section.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Linq;
using EvveVex.SmartDeployment.Telemetry.Common.Clients;
using System.Windows.Documents;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Interaction logic for ConfigurationLayout.xaml
	/// </summary>
	public partial class ConfigurationLayout : UserControl
	{
		public ConfigurationLayout()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lookups compare exact runtime types, so a subclass of a listed view model finds no
		/// editor; SingleOrDefault throws if a type is listed twice.
		/// </summary>
		private readonly Tuple<Type, Type>[] _viewMap = new[]
		{
			new Tuple<Type, Type>(typeof(VmSectionViewModel), typeof(VmConfigurationPage)),
			new Tuple<Type, Type>(typeof(StorageSectionViewModel), typeof(StorageConfigurationPage)),
			new Tuple<Type, Type>(typeof(GuestSectionViewModel), typeof(GuestConfigurationPage)),
			new Tuple<Type, Type>(typeof(NetSectionViewModel), typeof(NetConfigurationPage)),

			new Tuple<Type, Type>(typeof(PoolSettingLayoutViewModel), typeof(PoolSettingConfigurationPage))
		};

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			SectionViewModel vm = ((FrameworkElement)sender).DataContext as SectionViewModel;
			if (vm != null)
			{
				// reset focus status
				vm.FocusedElement = string.Empty;

				var getEditor = _viewMap.SingleOrDefault(t => t.Item1 == vm.GetType())?.Item2;
				if (getEditor != null)
				{
					Window dlg = (Window)Activator.CreateInstance(getEditor);
					dlg.Owner = Window.GetWindow(this);

					dlg.DataContext = vm;

					// Take snapshot to compare changes after modal
					var tmyparamsets = vm.TmyEventParams;

					var dialogResult = dlg.ShowDialog();
					// ShowDialog returns bool?, so only an explicit true (accepted) writes
					// telemetry; false or null skip it.
					if (dialogResult.HasValue && dialogResult.Value)
					{
						var currparamset = vm.TmyEventParams;

						var store = Telemetry.TelemetryStore.GetStore();
						store.Write(new EvveVex.SmartDeployment.Telemetry.Common.TmyEventData
						{
							Application = "VDW",
							Component = EvveVex.SmartDeployment.Telemetry.Common.Clients.Constants.UI_COMPONENT_NAME,

							Event = new EvveVex.SmartDeployment.Telemetry.Common.Event
							{
								EventType = "Section edited",
								Time = System.DateTime.UtcNow
							},

							Params = new[]
							{
								new  EvveVex.SmartDeployment.Telemetry.Common.TmyEventParam{
								// The entry is named after the editor window type, e.g.
								// "VmConfigurationPage", and is joined with the parameters that
								// differ between the snapshot and the current values.
								Name = "Section",
								Value = getEditor.Name,
								}
							}.Union(Tools.TmyCompareChangedParams(tmyparamsets, currparamset))
						});
					}

					// Revalidation runs after every close of the editor, whether or not the dialog
					// was accepted.
					var model = DataContext as DeploymentConfigurationViewModel;
					model?.Validate();
				}
			}

			// Runs even when no section or editor matched, and the cast requires the host window
			// to be a MainWindow.
			MainWindow p = (MainWindow)Window.GetWindow(this);
			p.TogglePoolSection();
		}

		private void HyperlinkCopy_OnClick(object sender, RoutedEventArgs e)
		{
			ConfigParameterViewModel parameter = ((Hyperlink)sender).DataContext as ConfigParameterViewModel;
			if (parameter != null)
			{
				// A null value copies an empty string.
				Clipboard.SetText(parameter.Value?.ToString() ?? string.Empty);
				parameter.ShowNote = false;
			}
		}

		private void HyperlinkEdit_OnClick(object sender, RoutedEventArgs e)
		{
			ConfigParameterViewModel parameter = ((Hyperlink)sender).DataContext as ConfigParameterViewModel;

			// A null parameter yields a null section, so nothing opens; unlike the section button,
			// this path writes no telemetry and ignores the dialog result.
			SectionViewModel vm = parameter?.Section;
			if (vm != null)
			{
				// set focus status
				vm.FocusedElement = parameter.DisplayName;

				var getEditor = _viewMap.SingleOrDefault(t => t.Item1 == vm.GetType())?.Item2;
				if (getEditor != null)
				{
					Window dlg = (Window)Activator.CreateInstance(getEditor);
					dlg.Owner = Window.GetWindow(this);

					dlg.DataContext = vm;
					dlg.ShowDialog();

					var model = DataContext as DeploymentConfigurationViewModel;
					model?.Validate();
				}

			}
		}
	}
}
