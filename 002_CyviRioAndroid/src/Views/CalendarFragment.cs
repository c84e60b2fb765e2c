/*
 * A fragment that shows the calendar page view model with the calendar_view layout, hosted in the
 * content_frame of the main screen's activity. It asks the base fragment to show a Done button.
 * When the fragment pauses, it tells the view model that its view is disappearing.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Core.ViewModels.Calendar;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("CalendarFragment")]
    public class CalendarFragment : BaseFragment<CalendarPageViewModel>
    {
        protected override bool ShowDoneButton
        {
            get { return true; }
        }

        protected override int FragmentLayoutId
        {
            get { return Resource.Layout.calendar_view; }

        }

        /// <summary>
        /// Only delegates to the base, which inflates FragmentLayoutId and binds it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Called on every pause, including when the app goes to the background. The null check
            // covers a view model that is not yet attached.
            ViewModel?.ViewDisappearing();
        }
    }
}
