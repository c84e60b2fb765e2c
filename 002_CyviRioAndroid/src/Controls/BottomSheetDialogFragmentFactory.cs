/*
 * Maps a picker view model to the bottom sheet fragment that shows it. It tests the runtime type
 * against each known picker view model and assigns the cast model to the new fragment's ViewModel.
 * The triple state list picker is shown by the preference sheet fragment.
 */
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Droid.Support.Design;

namespace CyviRio.Android.Controls
{
    public static class BottomSheetDialogFragmentFactory
    {
        public static MvxBottomSheetDialogFragment CreateForViewModel(BasePickerViewModel viewModel)
        {
            if (viewModel is IntPickerViewModel)
                return new IntBottomSheetDialogFragment { ViewModel = viewModel as IntPickerViewModel };

            if (viewModel is SingleChoicePickerViewModel)
                return new SingleChoiceBottomSheetDialogFragment { ViewModel = viewModel as SingleChoicePickerViewModel };

            if (viewModel is TripleOptionRadioPickerViewModel)
                return new TripleOptionBottomSheetDialogFragment(){ ViewModel = viewModel as TripleOptionRadioPickerViewModel };

            if (viewModel is CyviRio.Core.ViewModels.Picker.RangePickerViewModel)
                return new RangeBottomSheetDialogFragment { ViewModel = viewModel as CyviRio.Core.ViewModels.Picker.RangePickerViewModel };

            if (viewModel is TextPickerViewModel)
                return new TextBottomSheetDialogFragment { ViewModel = viewModel as TextPickerViewModel };

            if (viewModel is TripleStateListPickerViewModel)
                return new PreferenceSheetDialogFragment { ViewModel = viewModel as TripleStateListPickerViewModel };

            // Any other picker type, or a null view model, falls through to null, so callers must
            // check the result before showing it.
            return null;
        }
    }
}
