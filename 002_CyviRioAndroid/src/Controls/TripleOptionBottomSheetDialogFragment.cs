/*
 * Three-option radio picker sheet that supplies only the tripleoption_picker layout and binds
 * through the base fragment.
 */
using Android.Widget;
using CyviRio.Core.ViewModels.Preference.Picker;

namespace CyviRio.Android.Controls
{
    public class TripleOptionBottomSheetDialogFragment : BaseBottomSheetDialogFragment<TripleOptionRadioPickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.tripleoption_picker;
    }
}
