/*
 * Backs a page where the user picks an operating system type and a Windows version from two
 * radio-style option lists built from enums. The first entry of each list is checked at
 * construction. SelectedType and SelectedOption read the single checked entry, and CheckValidity
 * uses both to reject one combination with a message box.
 */
using System;
using System.Linq;
using System.Windows;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Clients.Common.WpfHelper;

namespace vSphereVirtualSANWizard.ViewModel
{
    public class SelectWinVersionViewModel : BindableBase
    {
        public SelectWinVersionViewModel(string displayName, string description)
        {
            DisplayName = displayName;
            Description = description;
                       
            // Enum.GetValues lists aliases separately, so Distinct keeps one entry per numeric
            // value. Entries are then sorted by description text in descending order. An enum with
            // no values would make the [0] index below throw.
            OStype =
                Enum.GetValues(typeof(OperatingSystemType))
                    .Cast<OperatingSystemType>()
                    .Distinct() // the aliases repeat values
                    .Select(v => new SelectionOptionViewModel((int)v, v.GetDescription()))
                    .OrderByDescending(v => v.DisplayName)
                    .ToArray();
            // Preselects whichever entry sorted first, so the default depends on the description
            // text rather than on enum order.
            OStype[0].IsChecked = true;
            Options =
                Enum.GetValues(typeof(KnownWindowsVersion))
                    .Cast<KnownWindowsVersion>()
                    .Distinct() // the aliases repeat values
                    .Select(v => new SelectionOptionViewModel((int)v, v.GetDescription()))
                    .OrderByDescending(v => v.DisplayName)
                    .ToArray();
            Options[0].IsChecked = true;
        }

        public string DisplayName { get; }

        public string Description { get; }

        public SelectionOptionViewModel[] OStype { get; }

        public SelectionOptionViewModel[] Options { get; }

        /// <summary>
        /// Throws when no entry or more than one entry is checked; since IsChecked is set from
        /// outside, both states can arise. Otherwise returns the chosen enum value as an int.
        /// </summary>
        public int SelectedType
        {
            get
            {
                SelectionOptionViewModel[] selectedOption =
                    OStype.Where(o => o.IsChecked)
                        .ToArray();
                if (selectedOption.Length == 0)
                {
                    throw new Exception("No_Selected_Option");
                }
                if (selectedOption.Length > 1)
                {
                    throw new Exception("Multi_Selected_Option");
                }

                return selectedOption[0].OptionId;
            }
        }

        public int SelectedOption
        {
            get
            {
                SelectionOptionViewModel[] selectedOption =
                    Options.Where(o => o.IsChecked)
                        .ToArray();
                if (selectedOption.Length == 0)
                {
                    throw new Exception("No_Selected_Option");
                }
                if (selectedOption.Length > 1)
                {
                    throw new Exception("Multi_Selected_Option");
                }

                return
                    selectedOption[0]
                        .OptionId;
            }
        }


        /// <summary>
        /// Reads both selections, so it throws when either list has no checked entry or several.
        /// Server2016 together with the Server type shows a warning and returns false; any other
        /// pair returns true.
        /// </summary>
        public bool CheckValidity()
        {
            int value = this.SelectedOption;
            int OStype = this.SelectedType;
            if (value == (int)KnownWindowsVersion.Server2016 
                && OStype == (int)OperatingSystemType.Server)
            {
                MessageBox.Show(Properties.Resources.Server2016NotSupported,
                    "Selection Alert",
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation
                );
                return false;
            }
            return true;
        }
    }
}
