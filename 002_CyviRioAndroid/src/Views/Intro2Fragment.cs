/*
 * Intro page with a Facebook login button and an underlined learn-more link. The link opens a
 * localized web address in an external viewer.
 */
using System;

using Android.OS;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Core.ViewModels;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using Android.Runtime;

namespace CyviRio.Android.Views
{
	[MvxFragment(typeof(IntroViewModel), Resource.Id.content_frame, true)]
	[Register("Intro2Fragment")]
	public class Intro2Fragment : BaseFragment<IntroLoginToFacebookViewModel>
	{
		protected override int FragmentLayoutId => Resource.Layout.Fragment_Intro_2;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			var button = view.FindViewById(Resource.Id.button);
			// Assumes the host is IntroActivity; the login itself is carried out by the activity.
			button.Click += (sender, args) =>
			{
				(Activity as IntroActivity).LoginWithFacebook();
			};

			var learnMore = view.FindViewById<TextView>(Resource.Id.learnMore);
			// OR-ing in the underline flag keeps the text's other paint flags.
			learnMore.PaintFlags |= PaintFlags.UnderlineText;
			learnMore.Click += LearnMore_Click; ;
			return view;
		}

		void LearnMore_Click(object sender, EventArgs e)
		{
			var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView);
			// The address comes from the localization key learnMoreUrl, so it can differ per
			// language. ACTION_VIEW lets the system pick the app that opens it.
			intent.SetData(global::Android.Net.Uri.Parse(CyviRio.Core.Infrastructure.StringLocalizationExtension.Localize("learnMoreUrl")));
			StartActivity(intent);
		}
	}
}
