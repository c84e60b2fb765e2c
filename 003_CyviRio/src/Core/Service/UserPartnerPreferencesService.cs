/*
 * Builds the editable rows of a partner-preferences screen and writes each edit straight back to
 * the shared preferences object. GetUserPartnerPreferencesForEdit first makes sure
 * DataProvider.UserPartnerPreferences is loaded, then calls one Add… helper per preference, in
 * display order. Each helper copies the current stored values into a picker model and attaches an
 * OnChange callback. When the user edits a row, the callback translates the picker state back into
 * the preference fields and calls OnDataChanged, which asks ProfileService to save. All callbacks
 * read the preferences through the UserPartnerPreferences property, so they act on whatever object
 * DataProvider holds at the time of the edit.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;

#endregion

namespace CyviRio.Core.Service
{
    public class UserPartnerPreferencesService : IUserPartnerPreferencesService
    {
        private IMvxMessenger mvxMessenger;

        /// <summary>
        /// Re-reads DataProvider on every access instead of caching a reference, so both the
        /// initial values and the change callbacks use the object DataProvider holds at that
        /// moment, including one replaced after a download.
        /// </summary>
        private UserPartnerPreferences UserPartnerPreferences
        {
            get { return DataProvider.UserPartnerPreferences; }
        }

        /// <summary>
        /// Used here both to download the preferences when none are held and to save them after
        /// every edit.
        /// </summary>
        private ProfileService profileService = new ProfileService();

        /// <summary>
        /// The messenger is resolved from the MvvmCross IoC container at construction, so Mvx must
        /// have IMvxMessenger registered before this service is created.
        /// </summary>
        public UserPartnerPreferencesService()
        {
            mvxMessenger = Mvx.Resolve<IMvxMessenger>();
        }

        /// <summary>
        /// Adds a range row over five ordered age options. The enum value n sits at list index n-1,
        /// so the enum's underlying values are expected to run 1 to 5 in the same order as the
        /// Options list.
        /// </summary>
        private void AddAgePreferenceProperty(List<MvxViewModel> list)
        {
            RangePropertyViewModel rangePropertyViewModel = new RangePropertyViewModel()
            {
                Model = new RangePickerModel()
                {
                    Title = "Age",
                    Options = new List<string>()
                    {
                        PrefAge.MuchYounger.ToString(),
                        PrefAge.Younger.ToString(),
                        PrefAge.SameAge.ToString(),
                        PrefAge.Older.ToString(),
                        PrefAge.MuchOlder.ToString()
                    },
                    MinIndex = (int)UserPartnerPreferences.LF_Age_min - 1,
                    MaxIndex = (int)UserPartnerPreferences.LF_Age_max - 1
                },
                OnChange = models =>
                {
                    // Reverses the index shift: index 0 becomes (PrefAge)0 + 1, i.e. value 1;
                    // enum-plus-int arithmetic keeps the PrefAge type. Both bounds are written on
                    // every change, even if only one thumb moved.
                    UserPartnerPreferences.LF_Age_min = (PrefAge)models.MinIndex + 1;
                    UserPartnerPreferences.LF_Age_max = (PrefAge)models.MaxIndex + 1;
                    OnDataChanged();
                }
            };

            list.Add(rangePropertyViewModel);
        }

        /// <summary>
        /// Returns the rows in the order the helpers are called below; that order is the order the
        /// screen lists them. Every helper dereferences UserPartnerPreferences, so the download
        /// must finish first.
        /// </summary>
        public async Task<List<MvxViewModel>> GetUserPartnerPreferencesForEdit()
        {
            // Only downloads when nothing is held yet, so an already loaded object, including one
            // with unsaved edits, is reused as is.
            if (UserPartnerPreferences == null)
            {
                await profileService.DownloadUserPartnerPreference();
            }

            List<MvxViewModel> data = new List<MvxViewModel>();

            AddGenderPreferenceProperty(data);
            AddAgePreferenceProperty(data);
            AddHeightPreferenceProperty(data);
            AddBodyTypePreferenceProperty(data);
            AddHairStylePreferenceProperty(data);
            AddHairColorPreferenceProperty(data);

            // The three Like-type rows pass the stored int? straight through, and the callback
            // stores the chosen int unchanged.
            AddTripleOptionProperty(data, "Piercing", UserPartnerPreferences.LF_Piercing, i => { UserPartnerPreferences.LF_Piercing = i; }, TripleOptionRadioPickerType.Like);

            AddTripleOptionProperty(data, "Tatoos", UserPartnerPreferences.LF_Tattoos, i => { UserPartnerPreferences.LF_Tattoos = i; }, TripleOptionRadioPickerType.Like);

            AddTripleOptionProperty(data, "Smoking", UserPartnerPreferences.LF_Smoking, i => { UserPartnerPreferences.LF_Smoking = i; }, TripleOptionRadioPickerType.Like);

            // Sexual preference uses the generic enum picker, so its options are the
            // UserSexualPreference names themselves.
            AddEnumProperty<UserSexualPreference>(data, "SexualPreference", UserPartnerPreferences.LF_SexualPreferences, orientation => UserPartnerPreferences.LF_SexualPreferences = orientation);

            AddEthnicityPreferenceProperty(data);

            // Importance-type rows keep a PrefImportance in the model, so the value is converted
            // to an int for the picker and the picked int is converted back before being stored.
            AddTripleOptionProperty(data, "EducationLevel", PrefImportanceConverter.ToInt(UserPartnerPreferences.LF_EducationLevel), i => { UserPartnerPreferences.LF_EducationLevel = PrefImportanceConverter.ToPrefImportance(i); }, TripleOptionRadioPickerType.Importance);

            AddTripleOptionProperty(data, "PoliticalViews", PrefImportanceConverter.ToInt(UserPartnerPreferences.LF_PoliticalViews), i => { UserPartnerPreferences.LF_PoliticalViews = PrefImportanceConverter.ToPrefImportance(i); }, TripleOptionRadioPickerType.Importance);

            AddTripleOptionProperty(data, "Religion", PrefImportanceConverter.ToInt(UserPartnerPreferences.LF_Religion), i => { UserPartnerPreferences.LF_Religion = PrefImportanceConverter.ToPrefImportance(i); }, TripleOptionRadioPickerType.Importance);

            return data;
        }

        /// <summary>
        /// Adds a single-choice row listing every name of enum T. Enum.GetNames orders the names by
        /// underlying value, and the option strings are exactly those names, which is what lets the
        /// callback parse them back. A null source leaves SelectedOption null.
        /// </summary>
        private void AddEnumProperty<T>(List<MvxViewModel> list, string label, T? source, Action<T> OnChange)
            where T : struct
        {
            var arr = Enum.GetNames(typeof(T));
            var val = source.HasValue ? source.Value.ToString() : null;
            SingleChoicePropertyViewModel data = new SingleChoicePropertyViewModel
            {
                Model = new SingleChoicePickerModel
                {
                    Options = arr.ToList(),
                    SelectedOption = val,
                    Title = label
                },
                OnChange = s =>
                {
                    T result;
                    // The result of TryParse is ignored: if the selected string is null or not a
                    // name of T, result is left as default(T), the enum member with underlying
                    // value 0 or that bare value, and that is what gets stored.
                    Enum.TryParse(s.SelectedOption, out result);
                    OnChange(result);
                    OnDataChanged();
                },
                Readonly = false
            };

            list.Add(data);
        }

        /// <summary>
        /// Adds a two-state row for the gender flags. Each checkbox is 1 when its flag bit is set
        /// and 0 when it is not, so a stored value with both bits set shows both boxes checked.
        /// </summary>
        private void AddGenderPreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName =  "gender_female",
                Label = PrefGenderF.Female.ToString(),
                State = (UserPartnerPreferences.LF_Gender & PrefGenderF.Female) == 0 ? 0 : 1,
                IsSquare = true,
                MaxHeight = 110
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "gender_male",
                Label = PrefGenderF.Male.ToString(),
                State = (UserPartnerPreferences.LF_Gender & PrefGenderF.Male) == 0 ? 0 : 1,
                IsSquare = true,
                MaxHeight = 110
            });

            // Forces both the individual checkboxes and the row below into two-state mode, so only
            // states 0 and 1 are expected when the callback reads them.
            fields.ForEach(obj => { obj.TwoStateMode = true; });

            PreferencePropertyViewModel dataViewModel = new PreferencePropertyViewModel
            {
                Label = "Gender",
                Fields = fields,
                TwoStateMode = true,
                OnChange = models =>
            {
                // Clears all bits first and rebuilds from the checkboxes; without the reset,
                // unchecking a box would leave its old bit set. Index 0 is Female and 1 is Male
                // because of the order they were added, e.g. only the second box checked gives
                // LF_Gender == PrefGenderF.Male, and none checked leaves 0.
                UserPartnerPreferences.LF_Gender = 0;
                
                if (models.List[0].State == 1)
                {
                    UserPartnerPreferences.LF_Gender |= PrefGenderF.Female;
                }
                if (models.List[1].State == 1)
                {
                    UserPartnerPreferences.LF_Gender |= PrefGenderF.Male;
                }

                OnDataChanged();
            },
                Model = new TripleStateListPickerModel()
                {
                    Title = "Gender",
                    List = fields
                }
            };



            list.Add(dataViewModel);
        }

        /// <summary>
        /// Adds a three-option radio row; type selects the Like or Importance variant of the
        /// picker. A null stored value is shown as option 0, and that 0 is only written back if the
        /// user then changes the row.
        /// </summary>
        private void AddTripleOptionProperty(List<MvxViewModel> list, string label, int? selectedOption,
            Action<int> OnChanged,
            TripleOptionRadioPickerType type)
        {
            TripleOptionRadioPickerModel model = new TripleOptionRadioPickerModel(type)
            {
                SelectedOption = selectedOption ?? 0,
                Title = label
            };

            list.Add(new TripleOptionPropertyViewModel
            {
                OnChange = model1 =>
                {
                    // Stores the picked int through the caller's setter before saving, so the save
                    // sees the new value.
                    OnChanged(model1.SelectedOption);
                    OnDataChanged();
                },
                Model = model
            });
        }

        /// <summary>
        /// Returns the first argument when the signed-in user's profile gender is Female and the
        /// second for any other value. At the call sites the first argument is the "_male_" icon,
        /// so a Female profile gets the male-named icons and every other profile the female-named
        /// ones. DataProvider.UserProfile must be set before the rows are built.
        /// </summary>
        string SelectForGender(string forFemale, string forMale)
        {
            if (DataProvider.UserProfile.Gender == Gender.Female)
            {
                return forFemale;
            }
            else
            {
                return forMale;
            }
        }

        /// <summary>
        /// Adds a three-checkbox height row. Each checkbox State is copied from the matching
        /// LF_Height field, and the callback writes the states back by list position, so the Add
        /// order here must match the indexes read in OnChange.
        /// </summary>
        private void AddHeightPreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("height_male_1","height_female_1") ,
                Label = "Short",
                State = UserPartnerPreferences.LF_Height.Short
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("height_male_2","height_female_2") ,
                Label = "Normal",
                State = UserPartnerPreferences.LF_Height.Normal
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("height_male_3","height_female_3") ,
                Label = "Tall",
                State = UserPartnerPreferences.LF_Height.Tall
            });

            PreferencePropertyViewModel dataViewModel = new PreferencePropertyViewModel
            {
                Label = "Height",
                Fields = fields,
                OnChange = models =>
                {
                    // States are copied back as ints without validation; whatever value a checkbox
                    // holds, including a third state, is stored as is.
                    UserPartnerPreferences.LF_Height.Short = models.List[0].State;
                    UserPartnerPreferences.LF_Height.Normal = models.List[1].State;
                    UserPartnerPreferences.LF_Height.Tall = models.List[2].State;
                    OnDataChanged();
                },
                Model = new TripleStateListPickerModel()
                {
                    Title = "Height",
                    List = fields
                }
            };
            list.Add(dataViewModel);
        }

        /// <summary>
        /// Adds a four-checkbox body-type row. Icons depend on the profile gender through
        /// SelectForGender, and the callback writes back by index in the same order the fields were
        /// added.
        /// </summary>
        private void AddBodyTypePreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("body_male_1","body_female_1") ,
                Label = "Slim",
                State = UserPartnerPreferences.LF_BodyType.Slim
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("body_male_2","body_female_2") ,
                Label = "Normal",
                State = UserPartnerPreferences.LF_BodyType.Normal
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("body_male_3","body_female_3") ,
                Label = "Sporty",
                State = UserPartnerPreferences.LF_BodyType.Sporty
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("body_male_4","body_female_4") ,
                Label = "Chubby",
                State = UserPartnerPreferences.LF_BodyType.Chubby
            });

            var dataViewModel = new PreferencePropertyViewModel()
            {
                Label = "BodyType",
                Fields = fields,
                OnChange = models =>
                {
                    // Overwrites all four body-type fields on every change, not just the one the
                    // user toggled.
                    UserPartnerPreferences.LF_BodyType.Slim = models.List[0].State;
                    UserPartnerPreferences.LF_BodyType.Normal = models.List[1].State;
                    UserPartnerPreferences.LF_BodyType.Sporty = models.List[2].State;
                    UserPartnerPreferences.LF_BodyType.Chubby = models.List[3].State;
                    OnDataChanged();
                },
                Model = new TripleStateListPickerModel()
                {
                    Title = "BodyType",
                    List = fields
                }
            };
            list.Add(dataViewModel);
        }

        /// <summary>
        /// Adds a four-checkbox hair-style row. The last checkbox, labelled "FancyOther", maps to
        /// the Fancy field, and index 3 in the callback refers to it.
        /// </summary>
        private void AddHairStylePreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("hairstyle_male_1","hairstyle_female_1") ,
                Label = "Bold",
                State = UserPartnerPreferences.LF_Hair.Bold
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("hairstyle_male_2","hairstyle_female_2") ,
                Label = "Short",
                State = UserPartnerPreferences.LF_Hair.Short
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("hairstyle_male_4","hairstyle_female_4") ,
                Label = "Long",
                State = UserPartnerPreferences.LF_Hair.Long
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = SelectForGender("hairstyle_male_5","hairstyle_female_5") ,
                Label = "FancyOther",
                State = UserPartnerPreferences.LF_Hair.Fancy
            });

            var dataViewModel = new PreferencePropertyViewModel()
            {
                Label = "HairStyle",
                Fields = fields,
                OnChange = models =>
                {
                    // Indexes 0 to 3 follow the Add order above: Bold, Short, Long, Fancy.
                    UserPartnerPreferences.LF_Hair.Bold = models.List[0].State;
                    UserPartnerPreferences.LF_Hair.Short = models.List[1].State;
                    UserPartnerPreferences.LF_Hair.Long = models.List[2].State;
                    UserPartnerPreferences.LF_Hair.Fancy = models.List[3].State;
                    OnDataChanged();
                },
                Model = new TripleStateListPickerModel()
                {
                    Title = "HairStyle",
                    List = fields
                }
            };
            list.Add(dataViewModel);
        }

        /// <summary>
        /// Adds a four-checkbox hair-colour row. Its icons do not depend on the profile gender, and
        /// its square, height-limited styling matches the gender row.
        /// </summary>
        private void AddHairColorPreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "hair_color_1",
                Label = "Dark",
                State = UserPartnerPreferences.LF_HairColor.Dark,
                IsSquare = true,
                MaxHeight = 110
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "hair_color_2",
                Label = "Blonde",
                IsSquare = true,
                MaxHeight = 110,
                State = UserPartnerPreferences.LF_HairColor.Blonde
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "hair_color_3",
                Label = "Red",
                State = UserPartnerPreferences.LF_HairColor.Red,
                IsSquare = true,
                MaxHeight = 110
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "hair_color_4",
                Label = "FancyOther",
                State = UserPartnerPreferences.LF_HairColor.Fancy,
                IsSquare = true,
                MaxHeight = 110
            });

            var dataViewModel = new PreferencePropertyViewModel()
            {
                Label = "HairColor",
                Fields = fields,
                OnChange = models =>
                {
                    // Indexes 0 to 3 follow the Add order above: Dark, Blonde, Red, Fancy.
                    UserPartnerPreferences.LF_HairColor.Dark = models.List[0].State;
                    UserPartnerPreferences.LF_HairColor.Blonde = models.List[1].State;
                    UserPartnerPreferences.LF_HairColor.Red = models.List[2].State;
                    UserPartnerPreferences.LF_HairColor.Fancy = models.List[3].State;
                    OnDataChanged();
                },
                Model = new TripleStateListPickerModel()
                {
                    Title = "HairColor",
                    List = fields
                }
            };
            list.Add(dataViewModel);
        }

        /// <summary>
        /// Adds a six-checkbox ethnicity row with square icons and no MaxHeight. The callback reads
        /// indexes 0 to 5, so the list must keep exactly these six fields in this order.
        /// </summary>
        private void AddEthnicityPreferenceProperty(List<MvxViewModel> list)
        {
            List<TripleStateCheckboxModel> fields = new List<TripleStateCheckboxModel>();

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_1",
                Label = "White Caucasian",
                State = UserPartnerPreferences.LF_Ethnicity.White,
                IsSquare = true
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_2",
                Label = "AmerIndian",
                State = UserPartnerPreferences.LF_Ethnicity.AmerIndian,
                IsSquare = true
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_3",
                Label = "Black",
                State = UserPartnerPreferences.LF_Ethnicity.Black,
                IsSquare = true
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_4",
                Label = "Asian",
                State = UserPartnerPreferences.LF_Ethnicity.Asian,
                IsSquare = true
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_5",
                Label = "Hispanic",
                State = UserPartnerPreferences.LF_Ethnicity.Hispanic,
                IsSquare = true
            });

            fields.Add(new TripleStateCheckboxModel()
            {
                IconName = "ethnicity_6",
                Label = "Aboriginal",
                State = UserPartnerPreferences.LF_Ethnicity.Aboriginal,
                IsSquare = true
            });

            var dataViewModel = new PreferencePropertyViewModel()
            {
                Label = "Ethnicity",
                Fields = fields,
                OnChange = models =>
                {
                    // Each label maps to the field of the same position, e.g. index 0, "White
                    // Caucasian", is stored in the White field.
                    UserPartnerPreferences.LF_Ethnicity.White = models.List[0].State;
                    UserPartnerPreferences.LF_Ethnicity.AmerIndian = models.List[1].State;
                    UserPartnerPreferences.LF_Ethnicity.Black = models.List[2].State;
                    UserPartnerPreferences.LF_Ethnicity.Asian = models.List[3].State;
                    UserPartnerPreferences.LF_Ethnicity.Hispanic = models.List[4].State;
                    UserPartnerPreferences.LF_Ethnicity.Aboriginal = models.List[5].State;
                    OnDataChanged();
                },
                Model = new TripleStateListPickerModel()
                {
                    Title = "Ethnicity",
                    List = fields
                }
            };
            list.Add(dataViewModel);
        }

        /// <summary>
        /// Called by every change callback in this class, so each single edit triggers its own save
        /// through ProfileService; edits are not batched or delayed here.
        /// </summary>
        private void OnDataChanged()
        {
            profileService.SaveUserPartnerPreference();
        }
    }
}
