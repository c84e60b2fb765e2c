/*
 * Checkbox row whose IsSelected setter runs OnSelectionChange before raising its change
 * notification, on every assignment, even when the value is unchanged.
 */
using System;
namespace CyviRio.Core.ViewModels.Place
{
    public class PlaceCheckboxViewModel : BasePlaceItemViewModel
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

        /// <summary>
        /// If set after IsSelected in an initializer, the starting value triggers no callback.
        /// </summary>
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
