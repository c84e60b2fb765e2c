/*
 * Shows the accepted-date screen inside the content frame of the date accept activity. It lets its
 * view model close the hosting activity and switches the status bar to the main purple color while
 * visible.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(DateAcceptActivityViewModel), Resource.Id.content_frame, true)]
    [Register("DateAcceptedFragment")]
    public class DateAcceptedFragment : BaseFragment<DateAcceptedViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_dateaccept_accepted;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            // Set after the base call has inflated and bound the view. Invoking CloseAction
            // finishes the whole activity, not just this fragment.
            ViewModel.CloseAction = () =>
            {
                Activity.Finish();
            };
            return root;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Applied on every resume, so it replaces the green color DateAcceptActivity sets on
            // create.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Activity.Window.SetStatusBarColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.main_purple)));
            }
        }
        #endregion
    }
}
