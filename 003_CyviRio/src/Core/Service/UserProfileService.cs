/*
 * Builds the MvvmCross view-model rows for the user profile: a header, a flat edit list, and a
 * step-by-step creator that shows one editable picker per step. Every row reads its starting value
 * from the current profile, and its callback writes the picked value back into that profile. Each
 * write then goes through OnDataChanged, which clears NotInitialized, publishes a
 * ProfileChangedMessage and saves the whole profile. Weight and height are stored in kg and cm and
 * are converted to the unit chosen in UnitProvider only for display. Two static helpers map
 * 1-based photo numbers onto the loaded photo list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Helpers;
using CyviRio.Core.Messages;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;

namespace CyviRio.Core.Service
{
    /// <summary>
    /// Holds no profile data of its own; reads and writes go to DataProvider's shared profile and
    /// photos.
    /// </summary>
    public class UserProfileService
    {
        /// <summary>
        /// Carries both CreatorProgressMessage and ProfileChangedMessage; both are published with
        /// this service as sender.
        /// </summary>
        private IMvxMessenger mvxMessenger;
        private UnitProvider unitProvider;
        /// <summary>
        /// Evaluated on every access, so each callback writes to whichever profile DataProvider
        /// holds at that moment, not to a captured copy.
        /// </summary>
        private UserProfile UserProfile => DataProvider.UserProfile;
        /// <summary>
        /// The weight bounds and default are in kg; the builders convert them with KgToLbs when the
        /// user's unit is not kg.
        /// </summary>
        private int MaxWeightInKg = 300;
        private int MinWeightInKg = 10;
        private int DefaultWeightInKg = 80;
        /// <summary>
        /// The height bounds and default are in cm; the builders convert them with CmToInch when
        /// the user's unit is not cm.
        /// </summary>
        private int MaxHeightInCm = 230;
        private int MinHeightInCm = 80;
        private int DefaultHeightInCm = 170;
        /// <summary>
        /// Used by OnDataChanged to save the profile and by the creator's free-time step to save
        /// time slots.
        /// </summary>
        private ProfileService profileService = new ProfileService();
        
        /// <summary>
        /// Both dependencies come from the Mvx container, so they must be registered before this
        /// service is created.
        /// </summary>
        public UserProfileService()
        {
            mvxMessenger = Mvx.Resolve<IMvxMessenger>();
            unitProvider = Mvx.Resolve<UnitProvider>();
        }

        #region User Profile Header

        /// <summary>
        /// Age and Name use null-conditional access, so a missing profile gives empty header fields
        /// rather than an exception.
        /// </summary>
        public ProfileHeaderViewModel GetUserProfileHeader()
        {
            return new ProfileHeaderViewModel
            {
                Age = UserProfile?.Age?.ToString(),
                Name = UserProfile?.Name,
                Image = "https://api.dating.example/api/userprofile/profileimage/",
                OnPictureClick = () =>
                {
                    // The navigation service is resolved only when the picture is tapped, not when
                    // the header is built.
                    Mvx.Resolve<IMvxNavigationService>()
                        .Navigate<ProfilePicturesViewModel>();
                }
            };
        }
        #endregion

        #region User Profile Rowing

        /// <summary>
        /// Number of creator steps: weight, height, the 13 enum fields and the free-time choice,
        /// indexed 0 to 15 in GetUserProfileForCreator.
        /// </summary>
        public static int TotalFieldCount => 16;

        /// <summary>
        /// Walks the fields in a fixed order with a running index. Fields before the requested step
        /// are added as read-only rows. The field at the step is added as an editable picker, a
        /// CreatorProgressMessage with that index is published, and the list is returned at once.
        /// For example, step 2 gives read-only weight and height rows, then the hair-type picker,
        /// and publishes progress 2. Any step that matches no index (16 or more, or negative) adds
        /// the first 15 read-only rows, no free-time row, and publishes a completed
        /// ProfileChangedMessage.
        /// </summary>
        public List<MvxViewModel> GetUserProfileForCreator(int step)
        {
            var index = 0;
            var list = new List<MvxViewModel>();
            // At step 0 nothing comes before weight, so the list holds only this picker.
            if (step == index)
            {
                // The creator picker starts from DefaultWeightInKg, converted to the display unit,
                // not from the stored weight.
                list.Add(new IntPickerViewModel
                {
                    Model = new IntPickerModel
                    {
                        Max = unitProvider.GetWeightUnit() == WeightUnit.kg ? MaxWeightInKg : MaxWeightInKg.KgToLbs(),
                        Min = unitProvider.GetWeightUnit() == WeightUnit.kg ? MinWeightInKg : MinWeightInKg.KgToLbs(),
                        Title = "Weight",
                        Value = unitProvider.GetWeightUnit() == WeightUnit.kg ? DefaultWeightInKg : DefaultWeightInKg.KgToLbs(),
                        Unit = unitProvider.GetWeightUnit().AsLabel()
                    },
                    OnContinue = model =>
                    {
                        // The picked value is in the display unit; it is converted back to kg
                        // because SaveWeight stores kg.
                        SaveWeight(unitProvider.GetWeightUnit() == WeightUnit.kg ? (model as IntPickerModel).Value : (model as IntPickerModel).Value.LbsToKg());
                    }
                });

                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                // Passing false makes the earlier weight answer a read-only row above the current
                // picker.
                AddWeight(list, false);
            }

            index++;
            if (step == index)
            {
                // Like weight, the creator height picker starts from DefaultHeightInCm, converted
                // to the display unit, not from the stored height.
                var model = new IntPickerModel
                {
                    Max = unitProvider.GetHeightUnit() == HeightUnit.cm ? MaxHeightInCm : MaxHeightInCm.CmToInch(),
                    Min = unitProvider.GetHeightUnit() == HeightUnit.cm ? MinHeightInCm : MinHeightInCm.CmToInch(),
                    Title = "Height",
                    Value = unitProvider.GetHeightUnit() == HeightUnit.cm ? DefaultHeightInCm : DefaultHeightInCm.CmToInch(),
                    Unit = unitProvider.GetHeightUnit().AsLabel()
                };

                // In inch mode the flag is OR-ed in, keeping any flags the model already has, so
                // the picker formats the value as inches.
                if (unitProvider.GetHeightUnit() == HeightUnit.inch)
                {
                    model.PickerOptionFlags |= PickerOption.FormatInches;
                }

                list.Add(new IntPickerViewModel
                {
                    Model = model,
                    OnContinue = picked =>
                    {
                        // Converted back to cm with InchToCm before saving, because the profile
                        // stores height in cm.
                        SaveHeight(unitProvider.GetHeightUnit() == HeightUnit.cm ? (picked as IntPickerModel).Value : (picked as IntPickerModel).Value.InchToCm());
                    }
                });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddHeight(list, false);
            }

            index++;
            if (step == index)
            {
                // From here on each step uses AddEnumPicker, which fires on Continue, and, for
                // earlier steps, AddEnumProperty with editable false. The label and setter passed
                // to both must match, or the read-only row would show a different field.
                AddEnumPicker<HairType>(list, "HairStyle", UserProfile.HairType,
                    type => { UserProfile.HairType = type; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<HairType>(list, "HairStyle", UserProfile.HairType,
                    type => { UserProfile.HairType = type; }, editable: false);
            }
            index++;
            if (step == index)
            {
                AddEnumPicker<HairColor>(list, "HairColor", UserProfile.HairColor,
                    color => { UserProfile.HairColor = color; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<HairColor>(list, "HairColor", UserProfile.HairColor,
                    color => { UserProfile.HairColor = color; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<Grade3>(list, "Piercing", UserProfile.Piercing,
                    grade3 => { UserProfile.Piercing = grade3; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Grade3>(list, "Piercing", UserProfile.Piercing,
                    grade3 => { UserProfile.Piercing = grade3; }, editable: false);
            }

            index++;
            if (step == index)
            {
                // The label is passed as the text "Tatoos", while the profile property is Tattoos.
                AddEnumPicker<Grade3>(list, "Tatoos", UserProfile.Tattoos, grade3 => { UserProfile.Tattoos = grade3; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Grade3>(list, "Tatoos", UserProfile.Tattoos,
                    grade3 => { UserProfile.Tattoos = grade3; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<Grade3>(list, "Smoking", UserProfile.Smoking, grade3 => { UserProfile.Smoking = grade3; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Grade3>(list, "Smoking", UserProfile.Smoking,
                    grade3 => { UserProfile.Smoking = grade3; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<Ethnicity>(list, "Ethnicity", UserProfile.Ethnicity,
                    ethnicity => { UserProfile.Ethnicity = ethnicity; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Ethnicity>(list, "Ethnicity", UserProfile.Ethnicity,
                    ethnicity => { UserProfile.Ethnicity = ethnicity; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<Gender>(list, "Gender", UserProfile.Gender, gender => { UserProfile.Gender = gender; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Gender>(list, "Gender", UserProfile.Gender,
                    gender => { UserProfile.Gender = gender; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<SexualOrientation>(list, "SexualOrientation", UserProfile.SexualOrientation,
                    orientation => { UserProfile.SexualOrientation = orientation; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<SexualOrientation>(list, "SexualOrientation", UserProfile.SexualOrientation,
                    orientation => { UserProfile.SexualOrientation = orientation; }, editable: false);
            }

            index++;
            if (step == index)
            {
                // The setter parameter is named orientation, but it assigns SexualPreferences.
                AddEnumPicker<UserSexualPreference>(list, "SexualPreference", UserProfile.SexualPreferences,
                    orientation => { UserProfile.SexualPreferences = orientation; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<UserSexualPreference>(list, "SexualPreference", UserProfile.SexualPreferences,
                    orientation => { UserProfile.SexualPreferences = orientation; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<EducationLevel>(list, "EducationLevel", UserProfile.EducationLevel,
                    level => { UserProfile.EducationLevel = level; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<EducationLevel>(list, "EducationLevel", UserProfile.EducationLevel,
                    level => { UserProfile.EducationLevel = level; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<PoliticalViews>(list, "PoliticalViews", UserProfile.PoliticalViews,
                    views => { UserProfile.PoliticalViews = views; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<PoliticalViews>(list, "PoliticalViews", UserProfile.PoliticalViews,
                    views => { UserProfile.PoliticalViews = views; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<Religion>(list, "Religion", UserProfile.Religion,
                    religion => { UserProfile.Religion = religion; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<Religion>(list, "Religion", UserProfile.Religion,
                    religion => { UserProfile.Religion = religion; }, editable: false);
            }

            index++;
            if (step == index)
            {
                AddEnumPicker<ReligionImportance>(list, "ReligionImportance", UserProfile.ReligionImportance,
                    importance => { UserProfile.ReligionImportance = importance; });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                AddEnumProperty<ReligionImportance>(list, "ReligionImportance", UserProfile.ReligionImportance,
                    importance => { UserProfile.ReligionImportance = importance; }, editable: false);
            }

            index++;
            if (step == index)
            {
                // The free-time picker always starts at EveningAll instead of a stored value. On
                // Continue the choice is turned into time slots and saved through profileService,
                // and AddEnumPicker then still calls OnDataChanged, which saves the profile too.
                AddEnumPicker<CreatorFreeTimeOption>(list, "CreatorFreeTime",
                    CreatorFreeTimeOption.EveningAll,
                    result =>
                    {
                        // Subscribe starts the save; the result and any error are ignored, so a
                        // failed save is not reported here.
                        profileService.SaveUserAvailableTimeSlots(
                            CreatorFreeTimeHelper.CreateTimeSlots(result)).Subscribe(_ => { }, error => { });
                    });
                mvxMessenger.Publish(new CreatorProgressMessage(this, index));
                return list;
            }
            else
            {
                // Past the last step there is no free-time read-only row; only completion is
                // announced, with IsComplete set.
                mvxMessenger.Publish(new ProfileChangedMessage(this) { IsComplete = true });
            }


            return list;
        }

        /// <summary>
        /// Builds every field as an editable row, with no progress messages. Height comes before
        /// weight here, the reverse of the creator order. The list is framed by About me at the top
        /// and Phone at the bottom, neither of which appears in the creator.
        /// </summary>
        public List<MvxViewModel> GetUserProfileForEdit()
        {
            var list = new List<MvxViewModel>();
            AddAboutMe(list);
            AddHeight(list);
            AddWeight(list);

            AddEnumProperty<HairType>(list, "HairStyle", UserProfile.HairType,
                type => { UserProfile.HairType = type; });
            AddEnumProperty<HairColor>(list, "HairColor", UserProfile.HairColor,
                color => { UserProfile.HairColor = color; });
            AddEnumProperty<Grade3>(list, "Piercing", UserProfile.Piercing,
                grade3 => { UserProfile.Piercing = grade3; });
            AddEnumProperty<Grade3>(list, "Tatoos", UserProfile.Tattoos, grade3 => { UserProfile.Tattoos = grade3; });
            AddEnumProperty<Grade3>(list, "Smoking", UserProfile.Smoking, grade3 => { UserProfile.Smoking = grade3; });
            AddEnumProperty<Ethnicity>(list, "Ethnicity", UserProfile.Ethnicity,
                ethnicity => { UserProfile.Ethnicity = ethnicity; });
            AddEnumProperty<Gender>(list, "Gender", UserProfile.Gender, gender => { UserProfile.Gender = gender; });
            AddEnumProperty<SexualOrientation>(list, "SexualOrientation", UserProfile.SexualOrientation,
                orientation => { UserProfile.SexualOrientation = orientation; });
            AddEnumProperty<UserSexualPreference>(list, "SexualPreference", UserProfile.SexualPreferences,
                orientation => { UserProfile.SexualPreferences = orientation; });
            AddEnumProperty<EducationLevel>(list, "EducationLevel", UserProfile.EducationLevel,
                level => { UserProfile.EducationLevel = level; });
            AddEnumProperty<PoliticalViews>(list, "PoliticalViews", UserProfile.PoliticalViews,
                views => { UserProfile.PoliticalViews = views; });
            AddEnumProperty<Religion>(list, "Religion", UserProfile.Religion,
                religion => { UserProfile.Religion = religion; });
            AddEnumProperty<ReligionImportance>(list, "ReligionImportance", UserProfile.ReligionImportance,
                importance => { UserProfile.ReligionImportance = importance; });
            AddPhone(list);

            return list;
        }

        /// <summary>
        /// Options are the enum's member names, so the stored text and the parse key are the same
        /// names. A null source leaves SelectedOption null, so nothing starts selected.
        /// </summary>
        private void AddEnumProperty<T>(List<MvxViewModel> list, string label, T? source, Action<T> OnChange,
            bool editable = true) where T : struct
        {
            var options = Enum.GetNames(typeof(T));
            var model = new SingleChoicePickerModel
            {
                Options = options.ToList(),
                SelectedOption = source?.ToString(),
                Title = label
            };
            var vm = new SingleChoicePropertyViewModel
            {
                Model = model,
                OnChange = s =>
                {
                    // TryParse's result is ignored. If SelectedOption does not parse, value stays
                    // default(T) and is still passed to OnChange and saved.
                    T value;
                    Enum.TryParse(s.SelectedOption, out value);
                    OnChange(value);
                    // OnChange only sets the profile field; OnDataChanged afterwards is what
                    // publishes the change and saves.
                    OnDataChanged();
                },
                Readonly = !editable
            };
            list.Add(vm);
        }

        /// <summary>
        /// Same option and parse logic as AddEnumProperty, but it builds a picker that reports on
        /// Continue instead of a property row. It is public, unlike the other row builders.
        /// </summary>
        public void AddEnumPicker<T>(List<MvxViewModel> list, string label, T? source, Action<T> OnChange)
            where T : struct
        {
            var options = Enum.GetNames(typeof(T));
            var model = new SingleChoicePickerModel
            {
                Options = options.ToList(),
                SelectedOption = source?.ToString(),
                Title = label
            };
            var vm = new SingleChoicePickerViewModel()
            {
                Model = model,
                OnContinue = s =>
                {
                    T value;
                    // The continue callback receives a general model, so it is cast back to
                    // SingleChoicePickerModel before SelectedOption is read.
                    Enum.TryParse((s as SingleChoicePickerModel).SelectedOption, out value);
                    OnChange(value);
                    OnDataChanged();
                },
            };
            list.Add(vm);
        }

        /// <summary>
        /// The shared builder for the weight row: used by the edit list (editable) and by creator
        /// steps after weight (read-only).
        /// </summary>
        private void AddWeight(List<MvxViewModel> list, bool editable = true)
        {
            // Unlike the creator picker, the starting value is the stored weight. It is converted
            // with Convert.ToInt32 and then to lbs when needed, so the row shows whole units.
            var model = new IntPickerModel
            {
                Max = unitProvider.GetWeightUnit() == WeightUnit.kg ? MaxWeightInKg : MaxWeightInKg.KgToLbs(),
                Min = unitProvider.GetWeightUnit() == WeightUnit.kg ? MinWeightInKg : MinWeightInKg.KgToLbs(),
                Title = "Weight",
                Value = unitProvider.GetWeightUnit() == WeightUnit.kg ?
                    Convert.ToInt32(UserProfile.Weight) :
                    Convert.ToInt32(UserProfile.Weight).KgToLbs(),
                Unit = unitProvider.GetWeightUnit().AsLabel()
            };
            var vm = new IntPropertyViewModel
            {
                Model = model,
                OnChange = changed =>
                {
                    // Converts back to kg for SaveWeight; SaveWeight calls OnDataChanged itself,
                    // so this callback does not.
                    SaveWeight(unitProvider.GetWeightUnit() == WeightUnit.kg ? changed.Value : changed.Value.LbsToKg());
                },
                Readonly = !editable
            };
            list.Add(vm);
        }

        private void AddAboutMe(List<MvxViewModel> list, bool editable = true)
        {
            // The read uses ?. but the OnChange write below does not, so a change needs a loaded
            // profile.
            var model = new TextPickerModel{ 
                Value = UserProfile?.Description,
                Title = "About me", 
                InputType = InputType.Text };                   
            var vm = new TextPropertyViewModel
            {
                Model = model,
                OnChange = changed =>
                {
                    // The free text is stored as entered, with no trimming or length check here.
                    UserProfile.Description = changed.Value;
                    OnDataChanged();
                },
                Readonly = !editable
            };
            list.Add(vm);
        }

        /// <summary>
        /// Mirrors AddWeight for height: the stored cm value is shown in the display unit and saved
        /// back in cm.
        /// </summary>
        private void AddHeight(List<MvxViewModel> list, bool editable = true)
        {
            var model = new IntPickerModel
            {
                Max = unitProvider.GetHeightUnit() == HeightUnit.cm ? MaxHeightInCm : MaxHeightInCm.CmToInch(),
                Min = unitProvider.GetHeightUnit() == HeightUnit.cm ? MinHeightInCm : MinHeightInCm.CmToInch(),
                Title = "Height",
                Value = unitProvider.GetHeightUnit() == HeightUnit.cm ?
                     Convert.ToInt32(UserProfile.Height) :
                     Convert.ToInt32(UserProfile.Height).CmToInch(),
                Unit = unitProvider.GetHeightUnit().AsLabel()
            };

            // The inch-format flag is needed here as well as in the creator step, because this row
            // is built separately.
            if (unitProvider.GetHeightUnit() == HeightUnit.inch)
            {
                model.PickerOptionFlags |= PickerOption.FormatInches;
            }
            var vm = new IntPropertyViewModel
            {
                Model = model,
                OnChange = changed =>
                {
                    // SaveHeight stores cm and calls OnDataChanged, so the conversion is the only
                    // step here.
                    SaveHeight(unitProvider.GetHeightUnit() == HeightUnit.cm ? changed.Value : changed.Value.InchToCm());
            },
                Readonly = !editable
            };
            list.Add(vm);
        }

        /// <summary>
        /// The phone row takes no editable parameter and does not set Readonly; it appears only in
        /// the edit list.
        /// </summary>
        private void AddPhone(List<MvxViewModel> list)
        {
            // InputType.Number only affects the input used; the value is still stored as text in
            // ContactDetails.
            var model = new TextPickerModel
            {
                Title = "Phone",
                Value = UserProfile.ContactDetails,
                InputType = InputType.Number
            };
            var vm = new TextPropertyViewModel
            {
                Model = model,
                OnChange = changed =>
                {
                    UserProfile.ContactDetails = changed.Value;
                    OnDataChanged();
                },
            };
            list.Add(vm);
        }

        /// <summary>
        /// Expects kg. Callers that show lbs convert with LbsToKg before calling.
        /// </summary>
        public void SaveWeight(int weight)
        {
            UserProfile.Weight = weight;
            this.OnDataChanged();
        }

        /// <summary>
        /// Expects cm. Callers that show inches convert with InchToCm before calling.
        /// </summary>
        public void SaveHeight(int height)
        {
            UserProfile.Height = height;
            this.OnDataChanged();
        }
        /// <summary>
        /// Runs after every single field change, so each edit publishes one ProfileChangedMessage
        /// and triggers one SaveProfile of the whole profile.
        /// </summary>
        private void OnDataChanged()
        {
            // The NotInitialized flag is cleared on the first change.
            if (UserProfile.NotInitialized)
            {
                UserProfile.NotInitialized = false;
            }

            // The message has IsComplete unset, unlike the one the creator publishes after its
            // last step.
            mvxMessenger.Publish(new ProfileChangedMessage(this));
            profileService.SaveProfile();
        }
        #endregion

        #region Profile Image

        /// <summary>
        /// photoNum is 1-based: with three photos, 3 reads index 2 and 4 returns null. Only the
        /// upper bound is checked, so callers must pass 1 or more.
        /// </summary>
        public static string PictureIdFromNum(int photoNum)
        {
            if (DataProvider.UserPhotos == null || DataProvider.UserPhotos.Photos == null || DataProvider.UserPhotos.Photos.Length < photoNum)
            {
                return null;
            }
            // Subtracting 1 maps the 1-based photo number onto the zero-based Photos array.
            return DataProvider.UserPhotos.Photos[photoNum-1].PhotoId;
        }

        /// <summary>
        /// Uses the same null and length guard as PictureIdFromNum and returns null in the same
        /// cases. Otherwise it appends the chosen photo's PhotoId to a fixed address prefix.
        /// </summary>
        public static string ProfilePictureUrlForNum(int photoNum)
        {
            if (DataProvider.UserPhotos == null || DataProvider.UserPhotos.Photos == null || DataProvider.UserPhotos.Photos.Length < photoNum)
            {
                return null;
            }

            return $"https://api.dating.example/api/userprofile/photos/null/{DataProvider.UserPhotos.Photos[photoNum - 1].PhotoId}";
        }
        #endregion
    }
}
