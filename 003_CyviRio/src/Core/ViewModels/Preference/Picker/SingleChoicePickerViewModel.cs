/*
 * Single-choice picker that stores only the selected label in the model and rebuilds option
 * objects from the model's labels on each read. SingleChoiceOption equality rests on the label
 * alone. A newly built SelectedItem therefore equals the Items entry with the same label.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    using System.Collections.Generic;
    using System.Linq;
    using CyviRio.Core.ViewModels.Picker;
    using MvvmCross.Core.ViewModels;

    public class SingleChoicePickerViewModel : BasePickerViewModel
    {
        private SingleChoicePickerModel MyModel => Model as SingleChoicePickerModel;
       

        public SingleChoiceOption SelectedItem
        {
            get
            {
                // A new option is built on each read, with IsSelected false and SeparatorIsVisible
                // true.
                return new SingleChoiceOption {Label = MyModel.SelectedOption};
            }
            set
            {
                // Only the label is stored, and a null value throws here.
                MyModel.SelectedOption = value.Label;
                RaisePropertyChanged(() => CanContinue);
            }
        }

        /// <summary>
        /// The list is rebuilt on every read, so flags set on these objects are lost on the next
        /// read.
        /// </summary>
        public List<SingleChoiceOption> Items => MyModel.Options.Select(w => new SingleChoiceOption {Label = w}).ToList();
    }

    public class SingleChoiceOption : MvxViewModel
    {
        private string _label;
        private bool _isSelected;

        public string Label
        {
            get { return _label; }
            set
            {
                _label = value;
                RaisePropertyChanged(() => Label);
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public bool SeparatorIsVisible
        {
            get { return _separatorVisible;}
            set
            {
                _separatorVisible = value;
                RaisePropertyChanged(() => SeparatorIsVisible);
            }
        }

        public override bool Equals(object obj)
        {
            // A null or non-option obj gives a null label, which equals only an option whose own
            // label is null.
            return string.Equals((obj as SingleChoiceOption)?._label, _label);
        }

        protected bool Equals(SingleChoiceOption other)
        {
            return string.Equals(_label, other._label);
        }

        public override int GetHashCode()
        {
            return _label?.GetHashCode() ?? 0;
        }

        private bool _separatorVisible = true;
    }
}
