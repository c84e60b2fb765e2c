namespace CyviRio.Core.ViewModels.Preference
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using CyviRio.Communication.Contract.DataObjects;
    using CyviRio.Core.Comunication.Infractructure;
    using CyviRio.Core.Service;
    using MvvmCross.Core.ViewModels;

    public class EditUserPartnerPreferencesViewModel : BaseViewModel
    {
        private List<MvxViewModel> _items;

        public override string Title => "I'm looking for";

        public List<MvxViewModel> Items
        {
            get { return _items; }
            set
            {
                SetProperty(ref _items, value);
                RaisePropertyChanged(() => Items);
            }
        }

        public override async Task Initialize()
        {
            // Items stays null until this await completes. Assigning the list through the setter
            // then notifies the view.
            Items = await new UserPartnerPreferencesService().GetUserPartnerPreferencesForEdit();

        }
    }
}
