/*
 * Shows the settings screen as a fragment bound to SettingsViewModel, in the settings activity's
 * content frame, and adds it to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainSettingsViewModel), Resource.Id.content_frame, true)]
    [Register("SettingsFragment")]
    public class SettingsFragment : BaseFragment<SettingsViewModel>
    {
        #region BaseFragment Overrides
        protected override int FragmentLayoutId => Resource.Layout.fragment_settings;
        #endregion
    }
}
