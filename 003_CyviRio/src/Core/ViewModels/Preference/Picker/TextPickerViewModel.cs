/*
 * Text picker that passes Value and InputType through to the TextPickerModel. Setting Value raises
 * CanContinue, but InputType raises nothing, so a view sees an InputType change only when it
 * re-reads all properties.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    using CyviRio.Core.ViewModels.Picker;

    public class TextPickerViewModel : BasePickerViewModel
    {
        private TextPickerModel MyModel => Model as TextPickerModel;

        public InputType InputType
        {
            get { return MyModel.InputType; }
            set { MyModel.InputType = value; }
        }
        public string Value
        {
            get { return MyModel.Value; }
            set
            {
                MyModel.Value = value;
                RaisePropertyChanged(() => Value);
                RaisePropertyChanged(() => CanContinue);
            }
        }
        
    }
}
