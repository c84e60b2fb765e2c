/*
 * Intro page shown while login is in progress. After the base inflation, it recolors the
 * indeterminate progress spinner with the app's pink color.
 */
using Android.OS;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Core.ViewModels;
using Android.Views;
using Android.Graphics;
using Android.Content.Res;
using Android.Widget;
using Android.Support.V4.Content;
using Android.Runtime;

namespace CyviRio.Android.Views
{
	[MvxFragment(typeof(IntroViewModel), Resource.Id.content_frame, true)]
	[Register("Intro3Fragment")]
	public class Intro3Fragment : BaseFragment<IntroLoginInProgressViewModel>
	{
		protected override int FragmentLayoutId => Resource.Layout.Fragment_Intro_3;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			var progress = view.FindViewById<ProgressBar>(Resource.Id.ProgressLogging);
            // SrcIn keeps the drawable's shape and transparency but replaces its color with
            // PinkColor. ContextCompat resolves the color resource across API levels.
            progress.IndeterminateDrawable.SetColorFilter(new PorterDuffColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.PinkColor)), PorterDuff.Mode.SrcIn));

			return view;
		}
	} 
}
