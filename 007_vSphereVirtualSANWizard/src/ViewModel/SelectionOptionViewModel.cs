/*
 * One selectable entry: a fixed numeric id and a label, plus a checked flag that raises no change
 * notification when set.
 */
namespace vSphereVirtualSANWizard.ViewModel
{
    public class SelectionOptionViewModel
    {
        public SelectionOptionViewModel(int optionId, string displayName)
        {
            OptionId = optionId;
            DisplayName = displayName;
        }

        public int OptionId { get; }

        public string DisplayName { get; }

        public bool IsChecked { get; set; }
    }
}
