/*
 * Integer picker sheet that wraps the NumberPicker from the number_picker layout and pushes each
 * value change to the view model.
 */
using Android.App;
using Android.Widget;
using CyviRio.Android.Helpers;
using CyviRio.Core;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels.Preference.Picker;

namespace CyviRio.Android.Controls
{
    public class IntBottomSheetDialogFragment : BaseBottomSheetDialogFragment<IntPickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.number_picker;

        public override void SetupDialog(Dialog dialog, int style)
        {
            base.SetupDialog(dialog, style);

            NumberPicker picker = dialog.FindViewById<NumberPicker>(Resource.Id.value);

            // With the FormatInches flag, raw values are shown as inch text while the stored value
            // stays the raw integer.
            if (ViewModel.Model.PickerOptionFlags.HasFlag(PickerOption.FormatInches))
            {
                picker.SetFormatter(new NumberPickerInchFormatter());
            }

            // Writes each new picker value straight to ViewModel.Value as the user scrolls, before
            // save is pressed.
            picker.ValueChanged += (sender, args) =>
            {
                ViewModel.Value = args.NewVal;
            };
        }
    }
}
