/*
 * Shows a range slider whose two handles pick a minimum and a maximum index into the view model's
 * options. The slider spans 0 to Options − 1 and starts at the view model's current MinIndex and
 * MaxIndex. Each handle change writes its index back.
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
using DialogFragment = Android.Support.V4.App.DialogFragment;
using Android.Util;
using CyviRio.Core.ViewModels.Picker;
using Xamarin.RangeSlider;
using CyviRio.Core.Unit;

namespace CyviRio.Android.Controls
{
    public class RangeBottomSheetDialogFragment : BaseBottomSheetDialogFragment<RangePickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.range_picker;

        public override void SetupDialog(Dialog dialog, int style)
        {
            base.SetupDialog(dialog, style);

            RangeSliderControl slider = dialog.FindViewById<RangeSliderControl>(Resource.Id.double_slider);

            // The values are indices, not option values: with 5 options the slider runs from 0 to
            // 4.
            slider.SetRangeValues(0, ViewModel.Options - 1);

            slider.SetSelectedMinValue(ViewModel.MinIndex);
            slider.SetSelectedMaxValue(ViewModel.MaxIndex);

            // Each handler reads the slider's current selected value, not the event arguments, and
            // converts it to an int.
            slider.LowerValueChanged += (sender, args) => 
            {
                ViewModel.MinIndex = Convert.ToInt32(slider.GetSelectedMinValue());
            };

            slider.UpperValueChanged += (sender, args) => 
            {
                ViewModel.MaxIndex = Convert.ToInt32(slider.GetSelectedMaxValue());
            };
        }
    }
}
