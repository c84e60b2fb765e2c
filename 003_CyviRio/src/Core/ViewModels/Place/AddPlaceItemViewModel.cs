/*
 * List row whose command runs AddNewPlace; the command is built on first read, so AddNewPlace must
 * be set before the view binds.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Place
{
    public class AddPlaceItemViewModel : BasePlaceItemViewModel
    {
        private MvxCommand _addCommand;

        public System.Action AddNewPlace { get; set; }

        public System.Windows.Input.ICommand AddCommand
        {
            get
            {
                _addCommand = _addCommand ?? new MvxCommand(AddNewPlace);
                return _addCommand;
            }
        }

    }
}
