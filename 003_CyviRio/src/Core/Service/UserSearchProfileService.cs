/*
 * Builds the view models for the search-profile edit screen. Three plain property rows come first,
 * then a purpose picker and a payer picker, whose checkbox states come from flag bits of the
 * current UserSearchProfile, and finally a toggle for skipping Facebook friends. Each picker's
 * OnChange rebuilds its flags from list positions and saves through ProfileService, so the order
 * of entries when the list is built must match the indices read back.
 */
using System.Collections.Generic;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels.Place;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace CyviRio.Core.Service
{
    public class UserSearchProfileService
    {
        /// <summary>
        /// Expression-bodied, so DataProvider.UserSearchProfile is read on every access. The
        /// OnChange lambdas therefore act on whatever profile is current when they run.
        /// </summary>
        UserSearchProfile UserSearchProfile => DataProvider.UserSearchProfile;

        private ProfileService profileService = new ProfileService();

        public List<MvxViewModel> GetUserSearchProfileServiceForEdit()
        {
            var viewModels = new List<MvxViewModel>
            {
                new LookingForPropertyViewModel {Label = "LookingFor", Icon = "searchuser", },
                new PlacePropertyViewModel {Label = "Place", Icon = "place"},
                new CalendarPropertyViewModel {Label = "MyFreeTime", Icon = "time"}
            };

            // List order is a contract: OnChange below reads index 0 as Lunch through index 4 as
            // Sex.
            var purposes = new List<TripleStateCheckboxModel>();

            // A set flag maps to state 1 and a clear flag to state 0. For example, Purpose = Lunch
            // | Sport gives the states 1,0,0,1,0. The Culture label is backed by the Cinema flag.
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_dinner", Label = "Lunch", State = (UserSearchProfile.Purpose & DatePurposeF.Lunch) == 0 ? 0 : 1, TwoStateMode =  true});
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_walk", Label = "Walk", State = (UserSearchProfile.Purpose & DatePurposeF.Walk) == 0 ? 0 : 1, TwoStateMode = true });
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_cinema", Label = "Culture", State = (UserSearchProfile.Purpose & DatePurposeF.Cinema) == 0 ? 0 : 1, TwoStateMode = true});
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_sport", Label = "Sport", State = (UserSearchProfile.Purpose & DatePurposeF.Sport) == 0 ? 0 : 1, TwoStateMode = true});
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_sex", Label = "Sex", State = (UserSearchProfile.Purpose & DatePurposeF.Sex) == 0 ? 0 : 1, TwoStateMode = true});

            // This sixth entry has IsEmpty set and state 0. OnChange reads only indices 0 to 4, so
            // it never adds a flag.
            purposes.Add(new TripleStateCheckboxModel { IconName = "purpose_sex", Label = "Sex", State = 0, IsEmpty = true, TwoStateMode = true });
            viewModels.Add(new PreferencePropertyWithIconViewModel
            {
                Model = new TripleStateListPickerModel
                {
                    List = purposes,
                    Title = "Purpose"
                },
                Icon = "purpose",
                OnChange = (model) =>
                {
                    // Resetting to None first means an unchecked box clears its bit. Only |=
                    // follows, so without the reset old bits would remain set after being
                    // unchecked.
                    UserSearchProfile.Purpose = DatePurposeF.None;

                    // Only state 1 sets a bit. For example, the states 1,1,0,0,0 give Lunch |
                    // Walk.
                    if (model.List[0].State == 1) UserSearchProfile.Purpose |= DatePurposeF.Lunch;
                    if (model.List[1].State == 1) UserSearchProfile.Purpose |= DatePurposeF.Walk;
                    if (model.List[2].State == 1) UserSearchProfile.Purpose |= DatePurposeF.Cinema;
                    if (model.List[3].State == 1) UserSearchProfile.Purpose |= DatePurposeF.Sport;
                    if (model.List[4].State == 1) UserSearchProfile.Purpose |= DatePurposeF.Sex;
                    profileService.SaveUserSearchProfile();
                }
            });

            // Same pattern as the purposes: index 0 is Me, 1 is FiftyFifty and 2 is You, read back
            // in that order by OnChange.
            var payingForDates = new List<TripleStateCheckboxModel>();
            payingForDates.Add(new TripleStateCheckboxModel { Label = "Me", State =  (UserSearchProfile.PayForDate & PayForDateF.Me) == 0 ? 0 : 1, TwoStateMode = true });
            payingForDates.Add(new TripleStateCheckboxModel { Label = "FiftyFifty", State = (UserSearchProfile.PayForDate & PayForDateF.FiftyFifty) == 0 ? 0 : 1, TwoStateMode = true});
            payingForDates.Add(new TripleStateCheckboxModel { Label = "You", State = (UserSearchProfile.PayForDate & PayForDateF.You) == 0 ? 0 : 1, TwoStateMode = true});

            viewModels.Add(new PreferencePropertyWithIconViewModel
            {
                Model = new TripleStateListPickerModel
                {
                    List = payingForDates,
                    Title = "PayingForDate"
                },
                Icon = "payments",
                OnChange = (model) =>
                {
                    // Cleared first so that unchecking a payer removes its bit before the checked
                    // ones are ORed back in.
                    UserSearchProfile.PayForDate = PayForDateF.None;

                    if (model.List[0].State == 1) UserSearchProfile.PayForDate |= PayForDateF.Me;
                    if (model.List[1].State == 1) UserSearchProfile.PayForDate |= PayForDateF.FiftyFifty;
                    if (model.List[2].State == 1) UserSearchProfile.PayForDate |= PayForDateF.You;

                    profileService.SaveUserSearchProfile();
                }
            });

            // The toggle writes the boolean straight to the profile and saves on every change.
            viewModels.Add(new PlaceTypeItemViewModel { IsSelected = UserSearchProfile.AvoidMyFbFriends, Name = "AvoidFbFriends", OnSelectionChange = (b) =>
            {
                UserSearchProfile.AvoidMyFbFriends = b;
                profileService.SaveUserSearchProfile();
            } });


            // Row order on the screen follows insertion order: the three properties, purpose,
            // payer, then the friends toggle.
            return viewModels;
        }
    }
}
