/*
 * Shows the history screen as a fragment bound to HistoryViewModel, in the settings activity's
 * content frame, and adds it to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainSettingsViewModel), Resource.Id.content_frame, true)]
    [Register("HistoryFragment")]
    public class HistoryFragment : BaseFragment<HistoryViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_history;
        
        #endregion
    }
}
