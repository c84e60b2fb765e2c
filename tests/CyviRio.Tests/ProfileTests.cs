/*
 * Drives profile editing: the creator wizard from a fresh login through all its pickers, the
 * profile tab's rows with their choice, text and number pickers, and the imperial display of
 * height and weight. Each change is followed by Saved, which checks what the server stored, so
 * every answer is shown to persist as it is given, not only at the end.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Profile;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The profile creator and the profile tab, driven as their rows and pickers are.</summary>
    public class ProfileTests : AppTest
    {
        [Fact]
        public async Task The_creator_walks_every_step_saves_each_answer_and_finishes_on_the_main_screen()
        {
            Start("gina");
            Top<Intro4ViewModel>().ContinueCommand.Execute(null);
            var creator = Top<UserProfileCreatorViewModel>();

            // The creator has 16 steps and each shows its picker as the last item: number pickers
            // get 70 on the first step and 180 later, choice pickers take their second option, and
            // the last step is continued without an answer.
            for (var step = 0; step < 16; step++)
            {
                var picker = (BasePickerViewModel)creator.Items.Last();
                if (picker is IntPickerViewModel number)
                    number.Value = step == 0 ? 70 : 180;
                else if (step < 15)
                    ((SingleChoicePickerViewModel)picker).SelectedItem = ((SingleChoicePickerViewModel)picker).Items[1];
                // Progress equals the number of steps already passed before this tap.
                Assert.Equal(step, App.Presenter.Activity<CreatorViewModel>().Progress);
                picker.ContinueCommand.Execute(null);
                // After each answered step the server holds exactly step + 1 answers, as counted
                // by Answered.
                if (step < 15)
                    Saved(p => Answered(p) == step + 1);
            }

            Top<SearchViewModel>();
            Assert.Contains("analytics: wizard completed", App.Log.Entries);
            var saved = Saved(p => true);
            Assert.False(saved.NotInitialized);
            Assert.Equal((70m, 180m, HairType.Short, ReligionImportance.Strong),
                (saved.Weight, saved.Height, saved.HairType, saved.ReligionImportance));
            // Finishing stores 35 availability slots, each a distinct day and hour pair.
            var slots = await Backend.GetUserAvailableTimeSlots();
            Assert.Equal(35, slots.Select(s => (s.DayOfWeek, s.Hour)).Distinct().Count());
            Assert.Equal(35, slots.Count);
        }

        /// <summary>
        /// Counts how many of the 15 creator answers are set; a property left null counts as
        /// unanswered.
        /// </summary>
        private static int Answered(UserProfile p) => new object[]
        {
            p.Weight, p.Height, p.HairType, p.HairColor, p.Piercing, p.Tattoos, p.Smoking, p.Ethnicity, p.Gender,
            p.SexualOrientation, p.SexualPreferences, p.EducationLevel, p.PoliticalViews, p.Religion, p.ReligionImportance
        }.Count(answer => answer != null);

        private async Task<EditProfileViewModel> OpenProfileTab()
        {
            await StartReady<SearchViewModel>("hugo");
            App.Presenter.Activity<MainScreenViewModel>().LeftClicked.Execute(null);
            return Top<EditProfileViewModel>();
        }

        [Fact]
        public async Task The_profile_tab_changes_a_row_through_its_picker_and_a_cancelled_picker_keeps_the_value()
        {
            var profile = await OpenProfileTab();
            Assert.Equal("hugo", ((ProfileHeaderViewModel)profile.Items[0]).Name);

            (DataProvider.UserProfile.NotInitialized, DataProvider.UserProfile.ReligionImportance) = (true, ReligionImportance.Strong);
            var hairStyle = profile.Items.OfType<SingleChoicePropertyViewModel>().Single(r => r.Label == "HairStyle");
            hairStyle.ChangeCommand.Execute(null);
            var picker = Top<SingleChoicePickerViewModel>();
            picker.SelectedItem = picker.Items.Single(o => o.Label == "Long");
            // Choosing Long and tapping Change updates the row later and saves HairType.Long.
            picker.ChangeCommand.Execute();
            Eventually(() => hairStyle.Value == "Long", "the row's new value");
            var saved = Saved(p => p.HairType != null);
            Assert.Equal((HairType.Long, false), (saved.HairType, saved.NotInitialized));

            var hairColor = profile.Items.OfType<SingleChoicePropertyViewModel>().Single(r => r.Label == "HairColor");
            hairColor.ChangeCommand.Execute(null);
            // Cancel returns to the profile tab without touching the row or the stored value.
            Top<SingleChoicePickerViewModel>().Cancel();
            Top<EditProfileViewModel>();
            Assert.Null(hairColor.Value);
            Assert.Null(DataProvider.UserProfile.HairColor);

            var aboutMe = profile.Items.OfType<TextPropertyViewModel>().First();
            aboutMe.ChangeCommand.Execute(null);
            var text = Top<TextPickerViewModel>();
            text.Value = "I like walks";
            text.ChangeCommand.Execute();
            Assert.Equal("I like walks", Saved(p => p.Description != null).Description);
            // A later save of the text still stores no hair colour, so the cancel left nothing
            // pending.
            Assert.Null(Saved(p => true).HairColor);

            ((ProfileHeaderViewModel)profile.Items[0]).PictureClickCommand.Execute(null);
            Top<ProfilePicturesViewModel>();
        }

        [Fact]
        public async Task Imperial_units_show_pounds_and_inches_and_store_kilograms_and_centimetres()
        {
            // Saves ImperialUnitsSystem on the server, then drops local data so the next start
            // reads the flag back from the server.
            await MakeReady("hugo");
            await new LoginService().LoginFacebook("hugo");
            await new ProfileService().DownloadUserProfile();
            DataProvider.UserProfile.ImperialUnitsSystem = true;
            await new ProfileService().SaveProfile();
            DataProvider.DisposeAllData();
            Start("hugo");
            Top<SearchViewModel>();
            App.Presenter.Activity<MainScreenViewModel>().LeftClicked.Execute(null);
            var rows = Top<EditProfileViewModel>().Items.OfType<IntPropertyViewModel>().ToList();
            var height = rows.Single(r => r.Label == "Height");
            var weight = rows.Single(r => r.Label == "Weight");
            // Stored metric 180 cm and 80 kg show as 5' 10'' (180 / 2.54 ≈ 70.9 inches) and 176
            // lbs (80 × 2.2046 ≈ 176.4).
            Assert.Equal(("5' 10''", "176 lbs"), (height.Value, weight.Value));

            weight.ChangeCommand.Execute(null);
            var picker = Top<IntPickerViewModel>();
            // 150 lbs is stored as 68 kg (150 × 0.4536 ≈ 68.04); Saved waits for a weight other
            // than the original 80.
            picker.Value = 150;
            picker.ChangeCommand.Execute();
            Assert.Equal(68m, Saved(p => p.Weight != 80).Weight);

            height.ChangeCommand.Execute(null);
            picker = Top<IntPickerViewModel>();
            // 70 inches is stored as 177 cm: 70 × 2.54 = 177.8, and the stored value drops the
            // fraction rather than rounding up.
            picker.Value = 70;
            picker.ChangeCommand.Execute();
            Assert.Equal(177m, Saved(p => p.Height != 180).Height);
        }
    }
}
