/*
 * List row carrying the description text shown at the top of the place list.
 */
namespace CyviRio.Core.ViewModels.Datte.Place
{
    public class PlaceDescriptionViewModel : ViewModels.Place.BasePlaceItemViewModel
    {
        public string Description { get; set; }
    }
}
