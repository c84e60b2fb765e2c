/*
 * Shows a three-option picker for a plain model and a callback, without a view model or data
 * binding. SetupDialog inflates tripleoption_picker, keeps the three option views in fields, and
 * routes their clicks to OnClick with -1, 0 or 1. OnClick stores the choice in the model and
 * restyles the options through SetView. Save hands the changed model to the callback and then
 * dismisses. Each click changes the model in place, whether or not save is pressed later.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content;
using System;
using Android.Graphics;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Support.V7.AppCompat.Widget;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding.BindingContext;
using static Android.Views.View;
using CyviRio.Android.Helpers;
using SeekBar = Android.Widget.SeekBar;
using static Android.Widget.SeekBar;
using MvvmCross.Platform;
using MvvmCross.Droid.Support.Design;
using MvvmCross.Droid.Support.Fragment;
using CyviRio.Core.ViewModels.Preference.Picker;
using Android.Util;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels.Picker;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace CyviRio.Android.Controls
{
	public class TripleOptionModelBottomSheetDialogFragment : BottomSheetDialogFragment
	{
		string label;
		TripleOptionRadioPickerModel model;
		System.Action<TripleOptionRadioPickerModel> callback;
		TextView negative;
		TextView neutral; 
		TextView positive;

		/// <summary>
		/// Used by the system to recreate the fragment; the model and callback are then gone.
		/// </summary>
		public TripleOptionModelBottomSheetDialogFragment()
		{
		}

		public TripleOptionModelBottomSheetDialogFragment(string label, TripleOptionRadioPickerModel model, System.Action<TripleOptionRadioPickerModel> callback)
		{
			this.label = label;
			this.model = model;
			this.callback = callback;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A recreated fragment has no model or callback to show or save, so it closes.
			if (model == null)
			{
				// With ShowsDialog off no dialog is built, so SetupDialog never runs against the
				// null model.
				ShowsDialog = false;
				DismissAllowingStateLoss();
			}
		}

		public override void SetupDialog(Dialog dialog, int style)
		{
			base.SetupDialog(dialog, style);
			View view = View.Inflate(Context, Resource.Layout.tripleoption_picker, null);

			view.FindViewById<TextView>(Resource.Id.category_label).Text = label;

			// These fields must be set before SetView runs, since it restyles them on every
			// change.
			negative = view.FindViewById<TextView>(Resource.Id.negative);
			neutral = view.FindViewById<TextView>(Resource.Id.neutral);
			positive = view.FindViewById<TextView>(Resource.Id.positive);

			negative.SetText(model.NegativeLabel, TextView.BufferType.Normal);
			neutral.SetText(model.NeutralLabel, TextView.BufferType.Normal);
			positive.SetText(model.PositiveLabel, TextView.BufferType.Normal);

			negative.Click += (sender, args) =>
			{
				OnClick(-1);
			};
			neutral.Click += (sender, args) =>
			{
				OnClick(0);
			};
			positive.Click += (sender, args) =>
			{
				OnClick(1);
			};

			// Applies the model's initial selection before the view is shown.
			SetView();

			view.FindViewById<TextView>(Resource.Id.save_button).Click += OnSave;

			dialog.SetContentView(view);
		}


		private void OnClick(int position)
		{
			// Clicking the option that is already selected does nothing.
			if (model.SelectedOption == position) return;

			model.SelectedOption = position;
			SetView();
		}


		private void SetView()
		{
			// One option is styled selected and the other two unselected; a SelectedOption outside
			// -1..1 leaves all styles as they are.
			switch (model.SelectedOption)
			{
				case -1:
					SetSelected(negative, -1);
					SetUnSelected(neutral);
					SetUnSelected(positive);
					break;
				case 0:
					SetSelected(neutral, 0);
					SetUnSelected(negative);
					SetUnSelected(positive);
					break;
				case 1:
					SetSelected(positive, 1);
					SetUnSelected(negative);
					SetUnSelected(neutral);
					break;
			}
		}

		private void SetUnSelected(TextView textView)
		{
			textView.Background = ContextCompat.GetDrawable(Activity, Resource.Drawable.pickertripleoptionunselected);
			textView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.secondary_text_color)));
		}

		private void SetSelected(TextView textView, int position)
		{
			// Negative gets the negative drawable with yellowButton text, positive the positive
			// drawable with body_text_1, and neutral its own drawable with secondary_text_color,
			// the same text colour as unselected options.
			int background = position == -1 ? Resource.Drawable.pickertripleoptionnegative :
					position == 1 ? Resource.Drawable.pickertripleoptionpositive :
					Resource.Drawable.pickertripleoptionneutral;

			int textColor = position == -1 ? Resource.Color.yellowButton :
					position == 1 ? Resource.Color.body_text_1 :
					Resource.Color.secondary_text_color;

			textView.Background = ContextCompat.GetDrawable(Activity, background);
			textView.SetTextColor(new Color(ContextCompat.GetColor(Context, textColor)));
		}

		private void OnSave(object sender, EventArgs eventArgs)
		{
			// The callback runs before Dismiss and receives the same model instance that was
			// passed to the constructor.
			callback(model);
			Dismiss();
		}
	}
}
