/*
 * Presents template options as checkable items with localized titles and reads back the one that
 * is checked. The first option starts checked. SelectedOption requires exactly one checked item at
 * the moment it is read.
 */
using System;
using System.Linq;
using EvveVex.Executive;
using vSphereVirtualSANWizard.Properties;

namespace vSphereVirtualSANWizard { 
    public class SelectionOptionViewModel
    {
        public SelectionOptionViewModel(TemplateOptions option)
        {
            Option = option;
        }

        public TemplateOptions Option { get; }

        public string DisplayName
        {
            get
            {
                switch (Option)
                {
                    case TemplateOptions.VirtualSan:
                        return Resources.VirtualSanTemplateTitle;

                    case TemplateOptions.VirtualSanNode:
                        return Resources.VirtualSanNodeTemplateTitle;

                    case TemplateOptions.VirtualSanUpdate:
                        return Resources.VirtualSanUpdateTemplateTitle;

                    case TemplateOptions.VasaUpdate:
                        return Resources.VasaUpdateTemplateTitle;

                    case TemplateOptions.InstallVCP:
                        return Resources.InstallVCPTemplateTitle;

                    case TemplateOptions.UpdateVCP:
                        return Resources.UpdateVCPTemplateTitle;

                    default:
                        // Options without their own title fall back to the enum member's name.
                        return Option.ToString();
                }
            }
        }

        public bool IsChecked { get; set; }
    }

    public class TemplateSelectionViewModel
    {
        public TemplateSelectionViewModel(TemplateOptions[] options)
        {
            if (options == null)
                throw new ArgumentNullException(nameof(options));

            // At least two options are required; fewer throws ArgumentException.
            if (options.Length < 2)
                throw new ArgumentException(null, nameof(options));

            Options = options.Select(o => new SelectionOptionViewModel(o)).ToArray();
            // Starts with the first option checked so SelectedOption has an answer before any user
            // input.
            Options[0].IsChecked = true;
        }

        public SelectionOptionViewModel[] Options { get; }

        public TemplateOptions SelectedOption
        {
            get
            {
                var selected = Options.Where(o => o.IsChecked).ToArray();
                // IsChecked can be set freely, and nothing here unchecks the other items, so
                // either no checked item or several are possible; each case throws.
                if (selected.Length == 0)
                    throw new Exception("No_Selected_Option");

                if (selected.Length > 1)
                    throw new Exception("Multi_Selected_Option");

                return selected[0].Option;
            }
        }
    }
}
