namespace CyviRio.Core.ViewModels.Preference.Picker
{
    /// <summary>
    /// Integer picker that writes Value straight into the IntPickerModel. It re-raises CanContinue
    /// because the new value may change whether the model counts as filled. Min, Max and Unit pass
    /// through unchanged.
    /// </summary>
    public class IntPickerViewModel : BasePickerViewModel
    {

        private IntPickerModel IntModel => Model as IntPickerModel;

        public int Value
        {
            get { return IntModel.Value; }
            set
            {
                IntModel.Value = value;
                RaisePropertyChanged(() => Value);
                RaisePropertyChanged(() => CanContinue);
            }
        }

        public int Max => IntModel.Max;
        public string Unit => IntModel.Unit;
        public int Min => IntModel.Min;
    }
}
