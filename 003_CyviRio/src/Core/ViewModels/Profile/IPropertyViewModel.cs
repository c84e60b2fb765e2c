/*
 * MvvmCross view model contract pairing a string label and value with a read-only picker model.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Profile
{
    public interface IPropertyViewModel : IMvxViewModel
    {
        string Value { get; set; }
        string Label { get; set; }

        BasePickerModel PickerModel { get; }
    }
}
