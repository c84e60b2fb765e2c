/*
 * Base for picker screens that are opened with a BasePickerModel and return one when closed. Save
 * closes with the edited model and cancel closes with null. Continue passes the model to an
 * optional callback, but only when the model reports itself filled. Subclasses cast Model to their
 * own type and raise CanContinue after changing it.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using CyviRio.Core.ViewModels.Picker;
    using MvvmCross.Core.ViewModels;

    public abstract class BasePickerViewModel : MvxViewModel<BasePickerModel, BasePickerModel>
    {
        public BasePickerModel Model { get; set; }

        public string Title => Model.Title;
        public string ButtonLabel => Model.ButtonLabel;

        private MvxAsyncCommand _saveCommand;
        public IMvxAsyncCommand ChangeCommand
        {
            get
            {
                _saveCommand = _saveCommand ?? new MvxAsyncCommand(DoSaveCommand);
                return _saveCommand;
            }
        }
        protected async Task DoSaveCommand()
        {
            await Close(Model);
        }
        public void Cancel()
        {
            Close(null);
        }

        public override Task Initialize(BasePickerModel parameter)
        {
            // A model that is already set is kept, so a Model assigned before initialization is
            // not replaced by the navigation parameter.
            Model = Model ?? parameter;
            RaiseAllPropertiesChanged();
            return Task.CompletedTask;
        }

        private MvxCommand _continueCommand;
        public ICommand ContinueCommand
        {
            get
            {
                _continueCommand = _continueCommand ?? new MvxCommand(() =>
                {
                    // Continue does nothing when the model is not filled or when no callback is
                    // attached.
                    if (CanContinue)
                    {
                        OnContinue?.Invoke(Model);
                    }
                });
                return _continueCommand;
            }
        }

        public Action<BasePickerModel> OnContinue { get; set; }
        
        public bool CanContinue => Model.IsFilled();

    }
}
