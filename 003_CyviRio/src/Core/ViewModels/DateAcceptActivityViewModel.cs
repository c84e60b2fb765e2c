/*
 * Empty view model that adds nothing to MvxViewModel.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels
{
    public class DateAcceptActivityViewModel : MvxViewModel
    {
    }
}
