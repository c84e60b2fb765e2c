/*
 * Exercises the main screen after login: the tabs and their menu titles, the toolbar settings
 * button, the settings list, account settings with its notification switches, sign out and account
 * removal, and the history of closed dates. Most tests begin with StartReady, which brings a user
 * to the given screen, then act through commands and check Top, the dialog log and what Saved
 * reports the server stored. Results that arrive later are checked through Eventually, with a
 * label for what is awaited.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Profile;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The main screen's tabs and toolbar, the settings, the account settings and the history.</summary>
    public class MainTests : AppTest
    {
        /// <summary>
        /// Looked up from the presenter on each read, so every assertion sees the current tab and
        /// titles.
        /// </summary>
        private MainScreenViewModel Main => App.Presenter.Activity<MainScreenViewModel>();

        [Fact]
        public async Task The_tabs_switch_with_their_titles_the_active_tab_ignores_taps_and_the_toolbar_button_opens_settings_or_goes_back()
        {
            await StartReady<SearchViewModel>("quinn");
            // Only the active tab shows its title and the other two are null; the logo is hidden
            // on the search tab but shown on the profile tab.
            Assert.Equal((SelectedTab.Center, null, "My date", null), (Main.CurrentTab, Main.LeftMenuTitle, Main.CenterMenuTitle, Main.RightMenuTitle));
            Assert.Equal(("Searching", false), (Main.ToolbarTitle, Main.LogoVisibility));

            Main.LeftClicked.Execute(null);
            var profile = Top<EditProfileViewModel>();
            // Tapping the tab that is already active must not push a new profile screen; Same
            // checks the first instance is still on top.
            Main.LeftClicked.Execute(null);
            Assert.Same(profile, Top<EditProfileViewModel>());
            Assert.Equal((SelectedTab.Left, "My profile", null, null), (Main.CurrentTab, Main.LeftMenuTitle, Main.CenterMenuTitle, Main.RightMenuTitle));
            Assert.True(Main.LogoVisibility);

            Main.RightClicked.Execute(null);
            Top<UserSearchProfileViewModel>();
            Assert.Equal((SelectedTab.Right, null, null, "Search"), (Main.CurrentTab, Main.LeftMenuTitle, Main.CenterMenuTitle, Main.RightMenuTitle));
            Main.CenterClicked.Execute(null);
            Top<SearchViewModel>();
            Assert.Equal("My date", Main.CenterMenuTitle);

            Main.LeftClicked.Execute(null);
            ((ProfileHeaderViewModel)Top<EditProfileViewModel>().Items[0]).PictureClickCommand.Execute(null);
            Top<ProfilePicturesViewModel>();
            // From a nested screen such as pictures the toolbar button goes back one level to the
            // profile tab; only from the tab itself does it open settings.
            Main.SettingsCommand.Execute(null);
            Top<EditProfileViewModel>();
            Main.SettingsCommand.Execute(null);
            Top<SettingsViewModel>();
        }

        [Fact]
        public async Task Settings_show_the_version_open_history_and_account_settings_and_the_hash()
        {
            await StartReady<SearchViewModel>("rosa");
            var settings = OpenSettings();
            // The expected text is built from the core assembly's version, so it follows any
            // change of that version.
            Assert.Equal("Version: " + typeof(CyviRio.Core.App).Assembly.GetName().Version, settings.AppVersion);

            settings.HistoryCommand.Execute(null);
            Top<HistoryViewModel>();
            // Back returns to settings, so the next command runs from there.
            App.Presenter.Back();
            settings.AccountSettingsCommand.Execute(null);
            Top<AccountSettingsViewModel>();
            App.Presenter.Back();
            settings.AppVersionClickCommand.Execute(null);
            // The hash alert must carry exactly 32 upper-case hex digits.
            Assert.Matches("^alert: Hash: [0-9A-F]{32}$", App.Dialogs.Shown.Last());
        }

        [Fact]
        public async Task Account_settings_save_each_switch_and_sign_out_after_confirming()
        {
            // The balance is set on the server before login so account settings read it on
            // opening; 12.5 is shown as "12.5 $".
            Server.SetBalance("sam", 12.5m);
            await StartReady<SearchViewModel>("sam");
            OpenSettings().AccountSettingsCommand.Execute(null);
            var account = Top<AccountSettingsViewModel>();
            Assert.Equal("12.5 $", account.AccountBalance);
            // A fresh profile has no flags at all, not an empty set, and every switch reads off.
            Assert.Null(DataProvider.UserProfile.UserNotificationFlags);
            Assert.False(account.NewDateNotification || account.DateUpdatedNotification || account.DateReminderNotification);

            // Each switch saves at once: setting DateReminder stores only that flag, adding
            // NewDate ORs it in, and clearing NewDate leaves DateReminder alone, so flags are
            // combined bit by bit, not replaced.
            account.DateReminderNotification = true;
            Saved(p => p.UserNotificationFlags == UserNotificationFlags.DateReminder);
            account.NewDateNotification = true;
            Saved(p => p.UserNotificationFlags == (UserNotificationFlags.DateReminder | UserNotificationFlags.NewDate));
            account.NewDateNotification = false;
            Saved(p => p.UserNotificationFlags == UserNotificationFlags.DateReminder);
            // The units switch saves on its own and leaves the reminder switch on.
            account.ImperialUnitsSystem = true;
            Saved(p => p.ImperialUnitsSystem);
            Assert.True(account.DateReminderNotification);

            // Sign out asks first; only the yes answer returns to the welcome screen with the
            // profile and the Facebook token cleared.
            account.SignOutCommand.Execute(null);
            Assert.Equal("confirm: Confirm: Do you want to log out?", App.Dialogs.Shown.Last());
            App.Dialogs.AnswerConfirm(true);
            Top<Intro1ViewModel>();
            Assert.Null(DataProvider.UserProfile);
            Assert.Null(App.Facebook.CurrentAccessToken);
        }

        [Fact]
        public async Task Deleting_the_account_asks_first_alerts_when_refused_and_otherwise_signs_out()
        {
            await StartReady<SearchViewModel>("tom");
            OpenSettings().AccountSettingsCommand.Execute(null);
            var account = Top<AccountSettingsViewModel>();

            // The first removal is answered no and changes nothing; the second, answered yes,
            // signs out and drops the push registration.
            account.RemoveAccountCommand.Execute(null);
            App.Dialogs.AnswerConfirm(false);
            account.RemoveAccountCommand.Execute(null);
            App.Dialogs.AnswerConfirm(true);
            Top<Intro1ViewModel>();
            Assert.Null(App.Facebook.CurrentAccessToken);
            Assert.Null(Server.RegisteredPushId("tom"));

            await StartReady<SearchViewModel>("una");
            OpenSettings().AccountSettingsCommand.Execute(null);
            // After the server reset the removal is refused: an alert appears and the token and
            // the profile stay as they were.
            Server.Reset();
            Top<AccountSettingsViewModel>().RemoveAccountCommand.Execute(null);
            App.Dialogs.AnswerConfirm(true);
            Eventually(() => Dialog("alert: Error: Can not delete account. Please try again."), "the refusal");
            Assert.Equal(("una", "una"), (App.Facebook.CurrentAccessToken, DataProvider.UserProfile?.Name));
        }

        /// <summary>Lets the proposed date expire and closes it, which the backend records in the history.</summary>
        private void CloseExpiredDate()
        {
            // Held so the later waits can tell a newly shown proposal from this one.
            var proposed = Top<ProposalViewModel>();
            // Two hours on the server clock lets the proposal expire; going back lets the app show
            // the date again in its expired state.
            Server.AdvanceClock(TimeSpan.FromHours(2));
            App.Presenter.Back();
            // Waits for a proposal screen other than the first to be last shown while the data
            // provider reports the date expired, and returns that screen.
            var expired = Eventually(() => App.Navigation.Shown.LastOrDefault() is ProposalViewModel p && p != proposed
                && DataProvider.MyDate.Status == DateStatus.Expired ? p : null, "the expired date");
            // Accepting on the expired date closes it, after which a further proposal must appear.
            expired.AcceptCommand.Execute(null);
            Eventually(() => App.Navigation.Shown.LastOrDefault() is ProposalViewModel p && p != expired, "the next proposal");
        }

        [Fact]
        public async Task History_lists_closed_dates_deletes_one_and_clears_all()
        {
            // Two ready users give each date a partner; the second logs in and closes two expired
            // dates in turn.
            await MakeReady("vera");
            await MakeReady("walt");
            Start("walt");
            CloseExpiredDate();
            CloseExpiredDate();

            OpenSettings().HistoryCommand.Execute(null);
            var history = Top<HistoryViewModel>();
            // History loads later, so the count is awaited, and Items may still be null until
            // then.
            Eventually(() => history.Items?.Count == 2, "two closed dates");
            // Each item shows the partner's name and age joined by " | ", and the place.
            Assert.Equal(("vera | 30", "Cafe"), (history.Items[0].Name, history.Items[0].Place));

            history.Items[0].DeleteCommand.Execute(null);
            Eventually(() => history.Items.Count == 1, "one date left");
            // The settings activity hosting history offers a "clear" action that empties the whole
            // list, which the backend then confirms.
            var settings = App.Presenter.Activity<MainSettingsViewModel>();
            Assert.Equal("clear", settings.CustomActionText);
            settings.CustomActionCommand.Execute(null);
            Eventually(() => history.Items.Count == 0, "no dates left");
            Assert.Empty(await Backend.GetHistory());
        }
    }
}
