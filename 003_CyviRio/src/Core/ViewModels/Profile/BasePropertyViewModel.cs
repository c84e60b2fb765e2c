using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;

namespace CyviRio.Core.ViewModels.Profile
{
    /// <summary>
    /// A row that shows one value and edits it through a picker; a read-only row ignores its change
    /// command. Without a label of its own the row shows its picker's title.
    /// </summary>
    public abstract class BasePropertyViewModel : MvxViewModel, IPropertyViewModel
    {
        protected IMvxNavigationService _navigationService = Mvx.Resolve<IMvxNavigationService>();

        private string _label;
        public string Label
        {
            get { return _label ?? PickerModel?.Title; }
            set
            {
                _label = value;
                RaisePropertyChanged(() => Label);
            }
        }

        public virtual string Value { get; set; }

        public bool Readonly { get; set; }

        public abstract BasePickerModel PickerModel { get; }

        private MvxAsyncCommand _changeCommand;
        public IMvxAsyncCommand ChangeCommand =>
            _changeCommand = _changeCommand ?? new MvxAsyncCommand(() => Readonly ? Task.CompletedTask : DoChangeCommand());

        protected virtual Task DoChangeCommand()
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// OnChange gets the model after its picker closes.
    /// </summary>
    public abstract class BasePropertyViewModel<TModel> : BasePropertyViewModel where TModel : BasePickerModel
    {
        public TModel Model { get; set; }

        public Action<TModel> OnChange { get; set; }

        public override BasePickerModel PickerModel => Model;
    }

    /// <summary>
    /// A row with an icon whose change command opens a screen of its own.
    /// </summary>
    public abstract class BasePropertyWithIconViewModel : MvxViewModel
    {
        public virtual string Label { get; set; }

        public abstract string Value { get; }

        public string Icon { get; set; }

        public MvxColor TextColor { get; set; } = new MvxColor(0, 0, 0);

        private MvxCommand _changeCommand;
        public ICommand ChangeCommand => _changeCommand = _changeCommand ?? new MvxCommand(DoChangeCommandAsync);

        protected virtual void DoChangeCommandAsync()
        {
        }
    }

    /// <summary>
    /// Picture, name and age at the top of a profile; tapping the picture runs OnPictureClick.
    /// </summary>
    public class ProfileHeaderViewModel : MvxViewModel
    {
        public string Age { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public Action OnPictureClick { get; set; }

        private MvxCommand _pictureClickCommand;
        public ICommand PictureClickCommand => _pictureClickCommand = _pictureClickCommand ?? new MvxCommand(() => OnPictureClick?.Invoke());
    }

    /// <summary>
    /// One option out of a list. The picker edits the model in place and a cancelled picker gives
    /// null, so OnChange runs only while an option is chosen: a row that had none keeps none.
    /// </summary>
    public class SingleChoicePropertyViewModel : BasePropertyViewModel<SingleChoicePickerModel>
    {
        public override string Value => Model?.SelectedOption?.Localize();

        protected override async Task DoChangeCommand()
        {
            var result = await _navigationService.Navigate<SingleChoicePickerViewModel, BasePickerModel, BasePickerModel>(Model);

            Model = result as SingleChoicePickerModel ?? Model;
            RaisePropertyChanged(() => Value);
            if (Model.IsFilled())
                OnChange?.Invoke(Model);
        }
    }

    public class TextPropertyViewModel : BasePropertyViewModel<TextPickerModel>
    {
        public override string Value => Model?.Value;

        protected override async Task DoChangeCommand()
        {
            var result = await _navigationService.Navigate<TextPickerViewModel, BasePickerModel, BasePickerModel>(Model);

            Model = result as TextPickerModel ?? Model;
            RaisePropertyChanged(() => Value);
            OnChange?.Invoke(Model);
        }
    }
}
