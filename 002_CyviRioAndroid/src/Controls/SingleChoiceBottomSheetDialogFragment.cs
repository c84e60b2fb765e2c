/*
 * Single-choice picker sheet that supplies only the single_choice_picker layout; everything else
 * comes from the base fragment.
 */
using CyviRio.Core.ViewModels.Preference.Picker;

namespace CyviRio.Android.Controls
{
    public class SingleChoiceBottomSheetDialogFragment : BaseBottomSheetDialogFragment<SingleChoicePickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.single_choice_picker;
    }
}
