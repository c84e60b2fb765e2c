/*
 * Shows the search screen in the main screen's content frame. ResetBackStack makes BaseActivity
 * clear the whole back stack before the fragment is shown, so it becomes the only entry and back
 * from it goes to the two-press exit.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using CyviRio.Core;
using CyviRio.Core.Attributes;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [ResetBackStack]
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("SearchFragment")]
    public class SearchFragment : BaseFragment<SearchViewModel>
    {
        #region BaseFragment Overrides
        protected override int FragmentLayoutId => Resource.Layout.fragment_location;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            return root;
        }
        #endregion
    }
}
