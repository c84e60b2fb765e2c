/*
 * Holds one selected option; IsFilled is false when it is null, empty, whitespace or exactly "0".
 */
using System.Collections.Generic;
using CyviRio.Core.ViewModels.Picker;

namespace CyviRio.Core.ViewModels.Picker
{
    public class SingleChoicePickerModel : BasePickerModel
    {
        public List<string> Options;

        public string SelectedOption;
        public override bool IsFilled()
        {
            return !string.IsNullOrWhiteSpace(SelectedOption) && "0" != SelectedOption;
        }
    }
}
