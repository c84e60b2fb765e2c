/*
 * Three-way radio picker whose model holds one integer: -1 for negative, 0 for neutral and 1 for
 * positive. Each click command assigns its constant through SelectedOption. That setter raises the
 * three Is flags and CanContinue, so all buttons and the continue state refresh together.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    #region using
    
    using System.Windows.Input;
    using CyviRio.Core.ViewModels.Picker;
    using MvvmCross.Core.ViewModels;
    
    #endregion

    public class TripleOptionRadioPickerViewModel : BasePickerViewModel
    {
        private TripleOptionRadioPickerModel MyModel => Model as TripleOptionRadioPickerModel;

        public int SelectedOption
        {
            get { return MyModel.SelectedOption; }
            // Any integer is accepted; a value outside -1 to 1 leaves all three Is flags false.
            set
            {
                MyModel.SelectedOption = value;
                RaisePropertyChanged(() => SelectedOption);
                RaisePropertyChanged(() => IsNegative);
                RaisePropertyChanged(() => IsNeutral);
                RaisePropertyChanged(() => IsPositive);
                RaisePropertyChanged(() => CanContinue);
            }
        }

        public string NegativeLabel => MyModel.NegativeLabel;
        public string NeutralLabel => MyModel.NeutralLabel;
        public string PositiveLabel => MyModel.PositiveLabel;

        private MvxCommand _negativeClickCommand;
        public ICommand NegativeClickCommand
        {
            get
            {
                _negativeClickCommand = _negativeClickCommand ?? new MvxCommand(() =>
                {
                    // Assigning through the property rather than the model keeps the
                    // notifications. Writing MyModel directly would leave the buttons showing the
                    // old choice.
                    SelectedOption = -1;
                });
                return _negativeClickCommand;
            }
        }
        private MvxCommand _neutralClickCommand;
        public ICommand NeutralClickCommand
        {
            get
            {
                _neutralClickCommand = _neutralClickCommand ?? new MvxCommand(() =>
                {
                    SelectedOption = 0;
                });
                return _neutralClickCommand;
            }
        }
        private MvxCommand _positiveClickCommand;
        public ICommand PositiveClickCommand
        {
            get
            {
                _positiveClickCommand = _positiveClickCommand ?? new MvxCommand(() =>
                {
                    SelectedOption = 1;
                });
                return _positiveClickCommand;
            }
        }

        /// <summary>
        /// These flags read the model directly. Setting MyModel.SelectedOption without going
        /// through the property changes them without any notification.
        /// </summary>
        public bool IsNegative => MyModel.SelectedOption == -1;
        public bool IsNeutral => MyModel.SelectedOption == 0;
        public bool IsPositive => MyModel.SelectedOption == 1;
    }
}
