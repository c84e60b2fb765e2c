/*
 * List row showing a place's name and address; each setter raises its own change notification so
 * bound labels update.
 */
namespace CyviRio.Core.ViewModels.Place
{
    public class PlaceAddressViewModel : BasePlaceItemViewModel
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

        string _address;
        public string Address
        {
            get { return _address; }
            set { 
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }
    }
}
