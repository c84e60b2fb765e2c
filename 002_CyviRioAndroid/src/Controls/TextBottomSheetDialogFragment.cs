/*
 * Text picker sheet that switches the edit field to the number keyboard class for numeric input.
 */
using Android.App;
using Android.Text;
using Android.Widget;
using CyviRio.Core;
using CyviRio.Core.ViewModels.Preference.Picker;

namespace CyviRio.Android.Controls
{
    public class TextBottomSheetDialogFragment : BaseBottomSheetDialogFragment<TextPickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.text_picker;

        public override void SetupDialog(Dialog dialog, int style)
        {

            base.SetupDialog(dialog, style);

            EditText editText = dialog.FindViewById<EditText>(Resource.Id.value);

            // Other input types keep whatever the text_picker layout sets; numeric input is also
            // capped at 20 characters.
            if (ViewModel.InputType == InputType.Number)
            {
                editText.InputType = InputTypes.ClassNumber;
                editText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(20) });
            }
        }
    }
}
