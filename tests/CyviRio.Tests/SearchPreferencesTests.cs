/*
 * Drives a signed-in user's search tab through its rows and the pickers they open, then checks
 * what the stored profile ends up holding. Each test opens the tab through the main screen's
 * RightClicked command and changes values as a user would. It then polls the stored search
 * profile, partner preferences or time slots until the change appears. Changes are made one at a
 * time, and each save is awaited before the next, because later checks read the whole stored
 * object. The calendar test runs under a temporary time zone and restores the previous zone in a
 * finally block.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Calendar;
using CyviRio.Core.ViewModels.Datte.Place;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Place;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Profile;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The search tab and the screens its rows open, driven as their rows and pickers are.</summary>
    public class SearchPreferencesTests : AppTest
    {
        /// <summary>
        /// Logs in as lena, waits for the search screen and opens the search profile. It then waits
        /// for the rows, because Items stays null until the download succeeds, as the
        /// failed-download test shows.
        /// </summary>
        private async Task<UserSearchProfileViewModel> OpenSearchTab()
        {
            await StartReady<SearchViewModel>("lena");
            App.Presenter.Activity<MainScreenViewModel>().RightClicked.Execute(null);
            var search = Top<UserSearchProfileViewModel>();
            Eventually(() => search.Items != null, "the search profile's rows");
            return search;
        }

        [Fact]
        public async Task A_failed_download_of_the_search_profile_alerts_once()
        {
            await StartReady<SearchViewModel>("lena");
            // The server is reset after start-up and before the tab opens, and the test then
            // expects the search-profile download to fail.
            Server.Reset();
            App.Presenter.Activity<MainScreenViewModel>().RightClicked.Execute(null);

            Eventually(() => Dialog("alert: Error: Can not get search profile"), "the search profile alert");
            // Single rather than Contains: the failure must raise exactly one alert, and no rows
            // are built from it.
            Assert.Single(App.Dialogs.Shown, dialog => dialog == "alert: Error: Can not get search profile");
            Assert.Null(Top<UserSearchProfileViewModel>().Items);
        }

        /// <summary>
        /// Single throws if the label is missing or repeated, which fails the test rather than
        /// picking an arbitrary row.
        /// </summary>
        private T Row<T>(UserSearchProfileViewModel search, string label) where T : BasePropertyWithIconViewModel
            => search.Items.OfType<T>().Single(r => r.Label == label);

        [Fact]
        public async Task The_search_tab_shows_what_the_user_looks_for_and_saves_purpose_payer_and_friends()
        {
            var search = await OpenSearchTab();
            // Once rows exist, the download flag must be cleared again.
            Assert.False(DataProvider.GetSearchProfileInProgress);
            Assert.Equal(("Much Younger to Much Older", "Public"),
                (Row<LookingForPropertyViewModel>(search, "LookingFor").Value, Row<PlacePropertyViewModel>(search, "Place").Value));
            // Only the ending is checked, because the first slot's text depends on today's date,
            // and the ", ..." suffix follows the earliest slot.
            Assert.EndsWith(", ...", Row<CalendarPropertyViewModel>(search, "MyFreeTime").Value);

            var purpose = search.Items.OfType<PreferencePropertyWithIconViewModel>().Single(r => r.Label == "Purpose");
            purpose.ChangeCommand.Execute(null);
            var picker = Top<TripleStateListPickerViewModel>();
            // The stored purpose is a flags value, and after turning on the first entry the test
            // expects Lunch | Walk.
            picker.MyModel.List[0].State = 1;
            picker.ChangeCommand.Execute();
            // The picker's save completes later, so the stored profile is polled, and .Result
            // blocks on each poll.
            Eventually(() => Backend.GetUserSearchProfile().Result.Purpose == (DatePurposeF.Lunch | DatePurposeF.Walk), "the purpose saved");

            var payer = search.Items.OfType<PreferencePropertyWithIconViewModel>().Single(r => r.Label == "PayingForDate");
            payer.ChangeCommand.Execute(null);
            picker = Top<TripleStateListPickerViewModel>();
            // The second entry of the payer picker is expected to store FiftyFifty.
            picker.MyModel.List[1].State = 1;
            picker.ChangeCommand.Execute();
            Eventually(() => Backend.GetUserSearchProfile().Result.PayForDate == PayForDateF.FiftyFifty, "the payer saved");

            // The tab holds exactly one PlaceTypeItemViewModel, and selecting it stores
            // AvoidMyFbFriends without any confirm command.
            search.Items.OfType<PlaceTypeItemViewModel>().Single().IsSelected = true;
            Eventually(() => Backend.GetUserSearchProfile().Result.AvoidMyFbFriends, "avoiding friends saved");

            // These two rows are only checked for the screen they open, and Back returns to the
            // tab so that the Place row can be tapped.
            Row<LookingForPropertyViewModel>(search, "LookingFor").ChangeCommand.Execute(null);
            Top<EditUserPartnerPreferencesViewModel>();
            App.Presenter.Back();
            Row<PlacePropertyViewModel>(search, "Place").ChangeCommand.Execute(null);
            Top<DatePlaceViewModel>();
        }

        [Fact]
        public async Task Partner_preferences_write_each_kind_of_row_and_save_it()
        {
            // Opens the partner preferences from the LookingFor row of a freshly loaded tab.
            Row<LookingForPropertyViewModel>(await OpenSearchTab(), "LookingFor").ChangeCommand.Execute(null);
            var preferences = Top<EditUserPartnerPreferencesViewModel>();
            // Each change saves the whole preferences, so each save is awaited before the next change.
            void Saved(Func<UserPartnerPreferences, bool> check, string what)
                => Eventually(() => check(Backend.GetUserPartnerPreference().Result), what);

            // Gender uses the checkbox picker, where State 1 on entry 0 stores Female.
            preferences.Items.OfType<PreferencePropertyViewModel>().Single(r => r.Label == "Gender").ChangeCommand.Execute(null);
            var checkboxes = Top<TripleStateListPickerViewModel>();
            checkboxes.MyModel.List[0].State = 1;
            checkboxes.ChangeCommand.Execute();
            Saved(p => p.LF_Gender == PrefGenderF.Female, "the gender");

            // Age is the only range row, and indexes 1 and 3 store Younger and Older, which the
            // tab later shows as "Younger to Older".
            preferences.Items.OfType<RangePropertyViewModel>().Single().ChangeCommand.Execute(null);
            var range = Top<RangePickerViewModel>();
            (range.MinIndex, range.MaxIndex) = (1, 3);
            range.ChangeCommand.Execute();
            Saved(p => (p.LF_Age_min, p.LF_Age_max) == (PrefAge.Younger, PrefAge.Older), "the ages");

            preferences.Items.OfType<TripleOptionPropertyViewModel>().Single(r => r.Label == "Smoking").ChangeCommand.Execute(null);
            // Top is looked up again for each command, so the radio picker must stay on top until
            // it is confirmed, and the negative option stores -1.
            Top<TripleOptionRadioPickerViewModel>().NegativeClickCommand.Execute(null);
            Top<TripleOptionRadioPickerViewModel>().ChangeCommand.Execute();
            Saved(p => p.LF_Smoking == -1, "smoking");

            preferences.Items.OfType<TripleOptionPropertyViewModel>().Single(r => r.Label == "Religion").ChangeCommand.Execute(null);
            // The positive option on Religion stores the importance Very.
            Top<TripleOptionRadioPickerViewModel>().PositiveClickCommand.Execute(null);
            Top<TripleOptionRadioPickerViewModel>().ChangeCommand.Execute();
            Saved(p => p.LF_Religion == PrefImportance.Very, "religion's importance");

            // The one single-choice row is answered by picking an option by its label, then
            // confirming.
            preferences.Items.OfType<SingleChoicePropertyViewModel>().Single().ChangeCommand.Execute(null);
            var choice = Top<SingleChoicePickerViewModel>();
            choice.SelectedItem = choice.Items.Single(o => o.Label == "Dominant");
            choice.ChangeCommand.Execute();
            // Earlier fields are checked again here, which shows that each whole-object save kept
            // the values written before it.
            Saved(p => p.LF_SexualPreferences == UserSexualPreference.Dominant
                && p.LF_Gender == PrefGenderF.Female && p.LF_Smoking == -1, "everything");

            App.Presenter.Back();
            // Back on the tab, the LookingFor summary combines the saved gender and the age range.
            Assert.Equal("Female, Younger to Older", Row<LookingForPropertyViewModel>(Top<UserSearchProfileViewModel>(), "LookingFor").Value);
        }

        [Fact]
        public async Task The_date_place_asks_for_addresses_keeps_pick_up_and_miles_and_saves_on_leaving()
        {
            var search = await OpenSearchTab();
            // Set before the place screen opens, so that its distances are shown in miles.
            DataProvider.UserProfile.ImperialUnitsSystem = true;
            Row<PlacePropertyViewModel>(search, "Place").ChangeCommand.Execute(null);
            var place = Top<DatePlaceViewModel>();
            PlaceTypeItemViewModel Toggle(string name) => place.Items.OfType<PlaceTypeItemViewModel>().Single(t => t.Name == name);

            // NextPlace is the address the presenter hands back when the screen asks for one, and
            // My place asks for one when it is selected.
            App.Presenter.NextPlace = ("Home", "2 Side St", 3, 4);
            Toggle("My place").IsSelected = true;
            // The single checkbox is the pick-up option, stored as PickUp.
            place.Items.OfType<PlaceCheckboxViewModel>().Single().IsSelected = true;
            var distance = place.Items.OfType<PlaceDistanceViewModel>().First();
            // The distance is shown in miles but stored as 16, so 10 miles is kept in kilometres:
            // 10 × 1.609 ≈ 16.09, stored as 16.
            distance.Distance = 10;
            Assert.EndsWith(" mile", distance.DistanceName);
            Toggle("Public").IsSelected = false;
            // With no address to return, selecting Your place is undone, as the next assertion
            // shows.
            App.Presenter.NextPlace = null;
            Toggle("Your place").IsSelected = true;
            Assert.False(Toggle("Your place").IsSelected);

            // Nothing is saved until the screen is left, so Back triggers the save, after which
            // only My place may be filled.
            App.Presenter.Back();
            Eventually(() => Backend.GetUserSearchProfile().Result is var saved && saved.PublicPlace == null
                && saved.MyPlace is { BaseAddress: "2 Side St", PickUp: true, Distance: 16 } && saved.YourPlace == null, "the place saved");
            Assert.Equal("My Place", Row<PlacePropertyViewModel>(Top<UserSearchProfileViewModel>(), "Place").Value);
        }

        [Fact]
        public async Task The_calendar_shows_the_saved_slots_under_their_hours_and_saves_changed_cells_on_leaving()
        {
            // A phone east of UTC, where the local day starts on the day before in UTC.
            var zone = Environment.GetEnvironmentVariable("TZ");
            // Kiritimati is UTC+14, and clearing the cached data makes the local zone be read
            // again from TZ.
            Environment.SetEnvironmentVariable("TZ", "Pacific/Kiritimati");
            TimeZoneInfo.ClearCachedData();
            // The finally block puts back the previous TZ, even when it was unset, so that later
            // tests run in the process's own zone.
            try { await CalendarInLocalDays(); }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        /// <summary>
        /// The grid is read as rows of 8 cells, where cell 0 of each row holds the hour label and
        /// column 1 is today. Row r shows hour r−1, so for example Items[19*8+1] is 18:00 today and
        /// Items[9*8+1] is 08:00 today.
        /// </summary>
        private async Task CalendarInLocalDays()
        {
            var search = await OpenSearchTab();
            Row<CalendarPropertyViewModel>(search, "MyFreeTime").ChangeCommand.Execute(null);
            var calendar = Top<CalendarPageViewModel>();
            // Waiting for 35 weekly cells means the stored slots were loaded and placed under
            // their local hours.
            Eventually(() => calendar.Items.Count(i => i.CurrentState == CalendarItemStates.Weekly) == 35, "the saved slots");
            Assert.Equal(("00:00", "18:00", "23:00"), (calendar.Items[8].Hour, calendar.Items[19 * 8].Hour, calendar.Items[24 * 8].Hour));
            Assert.Equal(CalendarItemStates.Weekly, calendar.Items[19 * 8 + 1].CurrentState);
            Assert.Equal(CalendarItemStates.Off, calendar.Items[18 * 8 + 1].CurrentState);
            Assert.Equal(DateTime.Today.Day, calendar.Items[1].DayNo);

            // Tapping 08:00 today twice leaves it weekly, which raises the count from 35 to 36
            // once the change is saved.
            calendar.Items[9 * 8 + 1].ChangeSelection.Execute(null);
            calendar.Items[9 * 8 + 1].ChangeSelection.Execute(null);
            App.Presenter.Back();

            // Cells are saved only on leaving, and 36 slots means the 35 earlier slots plus the
            // new one.
            Eventually(() => Backend.GetUserAvailableTimeSlots().Wait().Count == 36, "the changed slots saved");
            // The added slot is the one with hour 8, and it must keep today's weekday despite the
            // 14-hour offset.
            var earliest = DataProvider.UserTimeSlots.Single(s => s.Hour == 8);
            Assert.Equal((SlotRecurrency.Weekly, DateTime.Today.DayOfWeek), (earliest.Recurrency, earliest.DayOfWeek));
            // The summary shows the earliest slot's date and time, followed by ", ...".
            Assert.Equal(earliest.DateTime.ToString("dddd, MMMM d, HH:mm") + ", ...",
                Row<CalendarPropertyViewModel>(Top<UserSearchProfileViewModel>(), "MyFreeTime").Value);

            Row<CalendarPropertyViewModel>(Top<UserSearchProfileViewModel>(), "MyFreeTime").ChangeCommand.Execute(null);
            calendar = Top<CalendarPageViewModel>();
            Eventually(() => calendar.Items.Count(i => i.CurrentState == CalendarItemStates.Weekly) == 36, "the slots saved before");
            // One changed cell makes the next leave attempt a save, and FailNext makes that
            // timeslot POST fail, so the free-time alert is expected.
            calendar.Items[10 * 8 + 1].ChangeSelection.Execute(null);
            Server.FailNext("POST /api/userprofile/timeslots/");
            App.Presenter.Back();
            Eventually(() => Dialog("alert: Error: Can not save free time"), "the failed save");
        }
    }
}
