/*
 * Shows a range preference as text and opens the range picker to change it.
 */
namespace CyviRio.Core.ViewModels.Preference
{
    #region using
    
    using System.Threading.Tasks;
    using CyviRio.Core.Infrastructure;
    using CyviRio.Core.ViewModels.Picker;
    using CyviRio.Core.ViewModels.Profile;
    
    #endregion

    public class RangePropertyViewModel : BasePropertyViewModel<RangePickerModel>
    {
        /// <summary>
        /// For indices 1 and 3 over options A, B, C, D, the text is "B to D", localized; equal
        /// indices show one label.
        /// </summary>
        public override string Value => Model.MinIndex != Model.MaxIndex
            ? $"{Model.Options[Model.MinIndex].Localize()} to {Model.Options[Model.MaxIndex].Localize()}"
            : Model.Options[Model.MinIndex].Localize();

        protected override async Task DoChangeCommand()
        {
            // A null result falls back to the current model, but OnChange still fires.
            Model = await _navigationService.Navigate<RangePickerViewModel, BasePickerModel, BasePickerModel>(Model) as RangePickerModel ?? Model;
            RaiseAllPropertiesChanged();
            OnChange?.Invoke(Model);
        }

    }
}
