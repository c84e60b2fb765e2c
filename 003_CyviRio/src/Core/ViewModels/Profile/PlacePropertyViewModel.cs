/*
 * Defines property rows for profile and preference screens, each turning stored data or a picker
 * model into a one-line summary and opening an editor when changed. Value is rebuilt on every
 * read. The place and calendar rows read DataProvider and set TextColor to red for an empty
 * selection and black otherwise. The looking-for row joins gender, age and hair choices. Picker
 * rows await a navigation that returns a model, keep the old one when the result has the wrong
 * type, re-notify Value and pass the model to OnChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels.Datte.Place;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;

namespace CyviRio.Core.ViewModels.Profile
{
    public class PlacePropertyViewModel : BasePropertyWithIconViewModel
    {
        public UserSearchProfile SearchProfile => DataProvider.UserSearchProfile;
        
        /// <summary>
        /// Recomputed on each read, so it tracks the current DataProvider state and sets TextColor
        /// as a side effect.
        /// </summary>
        public override string Value => CreateValue();
        string CreateValue()
        {
            // Each place that is set adds its label; for example MyPlace plus YourPlace gives "My
            // Place, Your Place", while MyPlace alone gives "My Place, " before trimming.
            var result = (SearchProfile.MyPlace != null ? "My Place, " : "") +
                         (SearchProfile.PublicPlace != null ? "Public, " : "") +
                         (SearchProfile.YourPlace != null ? "Your Place" : "");

            // Removes the separator left behind when YourPlace was not the last part added.
            if (result.EndsWith(", "))
            {
                result = result.Substring(0, result.Length - 2);
            }

            // With no place chosen, the row shows a prompt in red.
            if (string.IsNullOrWhiteSpace(result))
            {
                result = "Click to select";
                TextColor = new MvxColor(255, 0, 0);
            }
            else
            {
                TextColor = new MvxColor(0, 0, 0);
            }
            return result;
        }
        protected override void DoChangeCommandAsync()
        {
            ShowViewModel<DatePlaceViewModel>();
        }
    }
    

    public class IntPropertyViewModel : BasePropertyViewModel<IntPickerModel>
    {
        
        public int IntValue
        {
            get { return Model.Value; }
            set
            {
                Model.Value = value;
                RaisePropertyChanged(()=> IntValue);
                RaisePropertyChanged(() => Value);
            }
        }

        public override string Value
        {
            get
            {
                // When the FormatInches flag is set, InchesFormatter formats the value whatever
                // its sign. Otherwise zero or negative values show as empty, and 5 with Unit "km"
                // shows "5 km".
                if ((Model.PickerOptionFlags & PickerOption.FormatInches) != 0) {
                    return InchesFormatter.Format(IntValue);
                }

                return IntValue > 0 ?
                    (IntValue + " " + Model.Unit) : "";
            }
        }

        protected override async Task DoChangeCommand()
        {
            System.Console.WriteLine("start of doChange command");
            // Opens the int picker with the current model and awaits the model it returns.
            var result = await _navigationService.Navigate<IntPickerViewModel, BasePickerModel, BasePickerModel>(Model);

            // A result that is null or not an IntPickerModel keeps the existing model.
            Model = result as IntPickerModel ?? Model;
            RaisePropertyChanged(()=> IntValue);
            RaisePropertyChanged(() => Value);
            OnChange?.Invoke(Model);      

            System.Console.WriteLine("End of doChange command");
        }
    }

    public class CalendarPropertyViewModel : BasePropertyWithIconViewModel
    {
        public override string Value
        {
            get
            {
                // A null or empty slot list shows a red prompt.
                if ((DataProvider.UserTimeSlots?.Count ?? 0) == 0)
                {
                    TextColor = new MvxColor(255, 0, 0);
                    return "Click to select";
                }
                TextColor = new MvxColor(0, 0, 0);
                // Shows the earliest slot by DateTime as weekday, month name, day and 24-hour
                // time, with ", ..." appended when more than one slot exists.
                var firstItem = DataProvider.UserTimeSlots.OrderBy(w=> w.DateTime).First();
                return firstItem.DateTime.ToString("dddd, MMMM d, HH:mm") + (DataProvider.UserTimeSlots.Count > 1 ? ", ..." : "");
            }
        }
        protected override void DoChangeCommandAsync()
        {
            ShowViewModel<CyviRio.Core.ViewModels.Calendar.CalendarPageViewModel>();
        }
    }


    public class LookingForPropertyViewModel : BasePropertyWithIconViewModel
    {
        public override string Value => CreateValue();
        string CreateValue()
        {
            var partnerPreferences = DataProvider.UserPartnerPreferences;
            var result = "";

            // LF_Gender is tested as flags, so Female and Male can both be listed.
            if (((partnerPreferences.LF_Gender) & PrefGenderF.Female) != 0)
            {
                result += PrefGenderF.Female.ToString().Localize() + ", ";
            }

            if (((partnerPreferences.LF_Gender) & PrefGenderF.Male) != 0)
            {
                result += PrefGenderF.Male.ToString().Localize() + ", ";
            }

            // A minimum of 0 adds no age part. Equal bounds show a single number, otherwise a
            // range such as "18 to 30".
            if (partnerPreferences.LF_Age_min != 0)
            {
                

                if (partnerPreferences.LF_Age_min == partnerPreferences.LF_Age_max)
                {
                    result += partnerPreferences.LF_Age_min.ToString().Localize() + ", ";
                }
                else {
                    result += $"{partnerPreferences.LF_Age_min.ToString().Localize()} to {partnerPreferences.LF_Age_max.ToString().Localize()}, ";
                }
            }

            // Each hair colour counts only when its field equals 1, and the Fancy field is
            // labelled with HairColor.FancyOther.
            if (partnerPreferences.LF_HairColor.Blonde == 1)
            {
                result += HairColor.Blonde.ToString().Localize() + ", ";
            }

            if (partnerPreferences.LF_HairColor.Dark == 1)
            {
                result += HairColor.Dark.ToString().Localize() + ", ";
            }

            if (partnerPreferences.LF_HairColor.Red == 1)
            {
                result += HairColor.Red.ToString().Localize() + ", ";
            }

            if (partnerPreferences.LF_HairColor.Fancy == 1)
            {
                result += HairColor.FancyOther.ToString().Localize() + ", ";
            }


            // Strips the trailing separator. An empty result becomes the prompt, but unlike the
            // place row this row leaves TextColor unchanged.
            if (result.EndsWith(", "))
            {
                result = result.Substring(0, result.Length - 2);
            }

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "Click to select";
            }

            return result;
        }
        IMvxNavigationService navigationService;

        public LookingForPropertyViewModel()
        {
            navigationService = Mvx.Resolve<IMvxNavigationService>();
        }

        protected override void DoChangeCommandAsync()
        {
            navigationService.Navigate<EditUserPartnerPreferencesViewModel>();         
        }
    }
    public class PreferencePropertyViewModel : BasePropertyViewModel<TripleStateListPickerModel>
    {
        public bool TwoStateMode;

        private List<TripleStateCheckboxModel> _fields;
        public List<TripleStateCheckboxModel> Fields
        {
            get
            {
                return  _fields;
            }
            // Only Value is notified, because the summary is built from these fields.
            set {
                _fields = value;
                RaisePropertyChanged(()=>Value);
            }
        }
        public override string Value
        {
            get
            {             
                if (_fields == null) return "";
                var result = "";
                // Set when any checkbox has State -1, which appends ", *" to the summary.
                var isAllPositive = false;

                foreach (var checkbox in _fields)
                {                   
                    if (checkbox.State == 1)
                    {
                       // Labels with State 1 are localized and joined by ", ". For example, states
                       // 1, -1 and 1 on A, B and C give "A, C, *", and all State 0 gives "Any".
                       result += string.IsNullOrEmpty(result) ? checkbox.Label.Localize() : string.Format(", {0}", checkbox.Label.Localize());
                    }
                    if (checkbox.State == -1)
                    {
                        isAllPositive = true;
                    }
                }

                if (string.IsNullOrEmpty(result))
                {
                    result = "Any";
                }

                if (isAllPositive)               
                {
                    result += ", *";
                }
                return result;
            }
        }

        protected override async Task DoChangeCommand()
        {
            var result = await _navigationService.Navigate<TripleStateListPickerViewModel, BasePickerModel, BasePickerModel>(Model);

            Model = result as TripleStateListPickerModel ?? Model;
            RaisePropertyChanged(()=>Value);     
            OnChange?.Invoke(Model);

            System.Console.WriteLine("End of doChange command");
        }
    }
    public class PreferencePropertyWithIconViewModel : BasePropertyWithIconViewModel
    {
        public TripleStateListPickerModel Model { get; set; }

        public  Action<TripleStateListPickerModel> OnChange { get; set; }


        public override string Label => Model?.Title;

        public override string Value
        {
            get
            {
                // Uses the same summary rules as PreferencePropertyViewModel, read from
                // Model.List. A missing model or list shows an empty string.
                if (Model?.List == null) return "";
                var result = "";
                var isAllPositive = false;

                foreach (var checkbox in Model.List)
                {


                    if (checkbox.State == 1)
                    {
                        result += string.IsNullOrEmpty(result) ? checkbox.Label.Localize() : string.Format(", {0}", checkbox.Label.Localize());
                    }
                    if (checkbox.State == -1)
                    {
                        isAllPositive = true;

                    }
                }


                if (string.IsNullOrEmpty(result))
                {
                    result = "Any";
                }

                if (isAllPositive)
                {
                    result += ", *";
                }
                return result;
            }
        }
        /// <summary>
        /// The overridden method returns void, so callers cannot await the picker; the model update
        /// and OnChange run when navigation completes.
        /// </summary>
        protected override async void DoChangeCommandAsync()
        {
            var result = await Mvx.Resolve<IMvxNavigationService>().Navigate<TripleStateListPickerViewModel, BasePickerModel, BasePickerModel>(Model);

            Model = result as TripleStateListPickerModel ?? Model;
            RaisePropertyChanged(() => Value);
           
            OnChange?.Invoke(Model);
        }
    }

    public class TripleOptionPropertyViewModel : BasePropertyViewModel<TripleOptionRadioPickerModel>
    {
        public override string Value
        {
            get
            {
                // SelectedOption -1 maps to NegativeLabel, 1 to PositiveLabel, and any other
                // value, including 0, to NeutralLabel.
                if (Model == null) return "";
                
               if (Model.SelectedOption == -1)
                {
                    return Model.NegativeLabel;
                }else if (Model.SelectedOption == 1)
                {
                    return Model.PositiveLabel;
                }
                return Model.NeutralLabel;
               
            }
        }
        
        protected override async Task DoChangeCommand()
        {
            var result = await _navigationService.Navigate<TripleOptionRadioPickerViewModel, BasePickerModel, BasePickerModel>(Model); 

            // As in the other picker rows, a null or wrongly typed result leaves Model unchanged
            // before Value is re-notified.
            Model = result as TripleOptionRadioPickerModel ?? Model;
            RaisePropertyChanged(()=>Value);
            OnChange?.Invoke(Model);
        }

    }
}
