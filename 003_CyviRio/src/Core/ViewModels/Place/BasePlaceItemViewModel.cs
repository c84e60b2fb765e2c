/*
 * Common base type for every row shown in the place list.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Place
{
    public class BasePlaceItemViewModel : MvxViewModel
    {
    }
}
