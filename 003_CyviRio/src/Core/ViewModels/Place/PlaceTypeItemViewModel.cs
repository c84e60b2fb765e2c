/*
 * Place-type toggle row. Its IsSelected setter calls OnSelectionChange on every assignment, before
 * notifying, so the initial value stays silent only when the callback is attached afterwards.
 */
using System;
namespace CyviRio.Core.ViewModels.Place
{
    public class PlaceTypeItemViewModel : BasePlaceItemViewModel
    {
        string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public Action<bool> OnSelectionChange { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                if (OnSelectionChange != null) OnSelectionChange(value);
                RaisePropertyChanged(() => IsSelected);
            }
        }
    }
}
