/*
 * Empty view model used by the date location header view.
 */
namespace CyviRio.Core.ViewModels.Preference
{
    using MvvmCross.Core.ViewModels;

    public class DateLocationHeaderViewModel : MvxViewModel
    {
        
    }
}
