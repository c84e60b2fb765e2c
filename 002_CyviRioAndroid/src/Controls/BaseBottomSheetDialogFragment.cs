/*
 * Hosts MvvmCross picker view models in an Android bottom sheet. BaseBottomSheetDialogFragment
 * builds a MyBottomSheetDialog, inflates a shared frame, nests the subclass's pickerLayout inside
 * it and wires the save button, which dismisses the sheet and runs the view model's change
 * command. The show listener opens the sheet collapsed and not hideable. A hide callback, the
 * replacement dismiss listener and the OnDismiss override each call ViewModel.Cancel. Subclasses
 * extend SetupDialog after calling the base version, because the views they look up exist only
 * once it has run.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyviRio.Android.Helpers;
using CyviRio.Core;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.Design;
using DialogFragment = Android.Support.V4.App.DialogFragment;


namespace CyviRio.Android.Controls
{
    /// <summary>
    /// Adapts the Java dismiss interface to a C# delegate; OnDismissAction must be set before
    /// dismissal, as it is invoked directly.
    /// </summary>
    public class DismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
    {
        public System.Action OnDismissAction;
        public void OnDismiss(IDialogInterface dialog)
        {
            OnDismissAction();
        }
    }

    public class BottomSheetDialogShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
    {
        public System.Action OnHide;

        public void OnShow(IDialogInterface dialog)
        {
            BottomSheetDialog bottomSheetDialog = (BottomSheetDialog)dialog;
            // Finds the sheet container by the design library's bottom sheet id and takes the
            // behaviour attached to it.
            FrameLayout bottomSheet = bottomSheetDialog.FindViewById<FrameLayout>(MvvmCross.Droid.Support.Design.Resource.Id.design_bottom_sheet);
            BottomSheetBehavior bottomSheetBehavior = BottomSheetBehavior.From(bottomSheet);

            bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed; 

            // OnHide is handed on to the callback, which calls it once the sheet reaches the
            // hidden state.
            bottomSheetBehavior.SetBottomSheetCallback(new BottomSheetDialogCallback {OnHide = OnHide} );

            bottomSheetBehavior.Hideable = false;
        }
    }

    /// <summary>
    /// Dismisses itself when a touch is released outside the window's decor view, on top of the
    /// standard dialog touch handling.
    /// </summary>
    public class MyBottomSheetDialog : BottomSheetDialog
	{
		public MyBottomSheetDialog(
		  Context context,
		  int theme) : base(context, theme)
		{

		}

		public override bool DispatchTouchEvent(MotionEvent ev)
		{
			if (ev.Action == MotionEventActions.Up)
			{
				var dialogBounds = new Rect();
				Window.DecorView.GetHitRect(dialogBounds);

                // The event's X and Y are truncated to int; a release inside the rect falls
                // through to the base dispatch.
                bool value = dialogBounds.Contains((int)ev.GetX(), (int)ev.GetY());
				if (!value)
				{
					Dismiss();
					return true;
				}
			}

			return base.DispatchTouchEvent(ev);
		}
	}

    /// <summary>
    /// Forwards only the hidden state to OnHide; slide offsets and all other states are ignored.
    /// </summary>
    public class BottomSheetDialogCallback : BottomSheetBehavior.BottomSheetCallback
    {
        public System.Action OnHide;

        public override void OnSlide(View bottomSheet, float slideOffset)
        { }

        public override void OnStateChanged(View bottomSheet, int newState)
        {
            if (newState == BottomSheetBehavior.StateHidden)
            {
                OnHide();
            }
        }
    }

	public abstract class BaseBottomSheetDialogFragment<T> : MvxBottomSheetDialogFragment<T>
    where T : BasePickerViewModel
	{
		protected abstract int pickerLayout { get; }

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new MyBottomSheetDialog(Context, Theme);
		}

		public override void SetupDialog(Dialog dialog, int style)
		{
            // The binding context must wrap ViewModel before either BindingInflate call, so both
            // inflated layouts bind to it.
            BindingContext = new MvxAndroidBindingContext(Context, new MvxAndroidLayoutInflaterHolder(Context), ViewModel);

            base.SetupDialog(dialog, style);

            dialog.SetOnShowListener(new BottomSheetDialogShowListener { OnHide = () =>
            {
                ViewModel.Cancel();
            } });

			int frame = ViewModel.Model.PickerOptionFlags.HasFlag(PickerOption.Grow) 
                ? Resource.Layout.base_picker_grow 
                : Resource.Layout.base_picker;

            View view = this.BindingInflate(frame, null);
			View child = this.BindingInflate(pickerLayout, null);

            // The picker goes into the frame's child container, so subclasses can find its views
            // through the dialog after this method returns.
            view
                .FindViewById<FrameLayout>(Resource.Id.child)
                .AddView(child);

			view.FindViewById(Resource.Id.save_button).Click += OnSave;

			dialog.SetContentView(view);

            // Replaces the dismiss listener, so any dismissal of the dialog calls Cancel on the
            // view model.
            dialog.SetOnDismissListener(new DismissListener { OnDismissAction = () => { ViewModel.Cancel(); } } );

            // NotCancelable blocks back and outside taps through the dialog flags.
            // MyBottomSheetDialog still dismisses on a touch released outside.
            if (ViewModel.Model.PickerOptionFlags.HasFlag(PickerOption.NotCancelable))
            {
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetCancelable(false);
            }

            // Linebreak tints the line view with the yellowButton colour; without the flag it
            // keeps its layout background.
            if (ViewModel.Model.PickerOptionFlags.HasFlag(PickerOption.Linebreak))
            {
                view.FindViewById(Resource.Id.line).Background = new ColorDrawable(new Color(ContextCompat.GetColor(Context, Resource.Color.yellowButton)));
            }
        }

        private void OnSave(object sender, System.EventArgs eventArgs)
        {
            Dismiss();
            ViewModel.ChangeCommand.Execute();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            ViewModel.Cancel();
        }
    }
}
