/*
 * Place-list item type that adds no members to BasePlaceItemViewModel.
 */
using CyviRio.Core.ViewModels.Place;

namespace CyviRio.Core.ViewModels
{
    public class SeparatorViewModel : BasePlaceItemViewModel
    {
        public SeparatorViewModel()
        {

        }
    }
}
