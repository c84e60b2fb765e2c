/*
 * Read-only list item over a TripleStateCheckboxModel that exposes its state, its label as Name,
 * and its icon name. It raises no change notifications.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    using CyviRio.Core.ViewModels.Picker;
    using MvvmCross.Core.ViewModels;

    public class TripleStateCheckboxPickerViewModel: MvxViewModel
    {
        public TripleStateCheckboxModel Model { get; }
        public int State => Model.State;
        public string Name => Model.Label;
        
        public string IconName => Model.IconName;
       
        public TripleStateCheckboxPickerViewModel(TripleStateCheckboxModel model)
        {
            Model = model;
        }
    }
}
