/*
 * Drives the intro flow end to end through the AppTest harness: each test starts the app, takes
 * the top view model with Top<T>, runs its commands as a tap would, and then checks the screens
 * shown, the log, the dialogs and the profile the data provider holds. The Facebook login answers
 * with whichever token or error the test queued before the tap, so that value must be set before
 * the command runs.
 */
using System.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Platform;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The intro screens IntroActivity hosts, from the start.</summary>
    public class IntroTests : AppTest
    {
        /// <summary>
        /// Shared first step: Start with no token leaves the welcome screen on top, and its
        /// Continue leads to the login screen, which is returned for the caller to tap.
        /// </summary>
        private IntroLoginToFacebookViewModel ContinueFromWelcome()
        {
            Start();
            Top<Intro1ViewModel>().ContinueCommand.Execute(null);
            return Top<IntroLoginToFacebookViewModel>();
        }

        [Fact]
        public void A_new_user_logs_in_with_facebook_from_the_welcome_screens()
        {
            // Queued before the tap, because the login reads it when Continue runs; the test then
            // expects the new profile's name to equal this token.
            App.Facebook.NextLoginToken = "carol";
            ContinueFromWelcome().ContinueCommand.Execute(null);

            Top<Intro4ViewModel>();
            Assert.Contains(App.Presenter.Shown, screen => screen is IntroLoginInProgressViewModel);
            Assert.Contains("analytics: login", App.Log.Entries);
            Assert.Equal("carol", DataProvider.UserProfile.Name);
        }

        [Fact]
        public void A_cancelled_login_goes_back_to_the_login_screen_and_a_failed_one_alerts()
        {
            var login = ContinueFromWelcome();
            // With no token queued the login ends without a user, and a fresh login screen
            // replaces the old one, so the check is NotSame rather than a check on one instance.
            login.ContinueCommand.Execute(null);
            Assert.NotSame(login, Top<IntroLoginToFacebookViewModel>());

            // A queued error makes the next login fail: the alert appears and the profile stays
            // null, so nothing was stored.
            App.Facebook.NextLoginError = "no network";
            Top<IntroLoginToFacebookViewModel>().ContinueCommand.Execute(null);
            Assert.True(Dialog("alert: Error: Error logging with facebook"));
            Assert.Null(DataProvider.UserProfile);
        }

        [Fact]
        public void Learn_more_opens_the_privacy_page()
        {
            ContinueFromWelcome().LearnMoreCommand.Execute(null);

            Assert.Contains("open url: http://www.dating-service.example/privacy", App.Log.Entries);
        }

        [Fact]
        public void How_it_works_opens_the_creator_for_a_new_profile()
        {
            // Start with a token logs straight in, so the test begins on Intro4, and the new
            // profile is still uninitialized, which sends Continue to the creator.
            Start("dana");
            Top<Intro4ViewModel>().ContinueCommand.Execute(null);

            Top<UserProfileCreatorViewModel>();
            // Intro4 must be closed on the way, not merely covered by the creator.
            Assert.DoesNotContain(App.Navigation.Shown, screen => screen is Intro4ViewModel);
        }

        [Fact]
        public async Task How_it_works_opens_the_main_screen_for_a_filled_profile_and_after_signing_out_another_user_logs_in_again()
        {
            Start("erin");
            var howItWorks = Top<Intro4ViewModel>();
            // Marking the profile filled and saving it to the server before the tap is what routes
            // Continue to the search screen instead of the creator.
            DataProvider.UserProfile.NotInitialized = false;
            await new ProfileService().SaveProfile();
            howItWorks.ContinueCommand.Execute(null);
            Top<SearchViewModel>();

            OpenSettings().AccountSettingsCommand.Execute(null);
            Top<AccountSettingsViewModel>().SignOutCommand.Execute(null);
            // Sign out takes effect only once the confirm dialog is answered yes; the next login
            // then runs from the welcome screen again.
            App.Dialogs.AnswerConfirm(true);
            App.Facebook.NextLoginToken = "finn";
            Top<Intro1ViewModel>().ContinueCommand.Execute(null);
            Top<IntroLoginToFacebookViewModel>().ContinueCommand.Execute(null);
            Top<Intro4ViewModel>().ContinueCommand.Execute(null);

            Top<UserProfileCreatorViewModel>();
            Assert.Equal("finn", DataProvider.UserProfile.Name);

            // The app state machine is resolved from the MvvmCross container, and firing
            // ProfileCompleted for the newly logged-in user must move it into that state.
            var machine = Mvx.Resolve<IAppFSMService>().FSM;
            machine.Fire(Trigger.ProfileCompleted);
            Assert.Equal(State.ProfileCompleted, machine.State);
        }

        [Fact]
        public void A_failed_push_registration_does_not_stop_the_login()
        {
            // A null registration id makes push registration fail; the login must still reach
            // Intro4, and the server must hold no push id for the user.
            App.Push.RegistrationId = null;
            Start("fay");

            Top<Intro4ViewModel>();
            Assert.Null(Server.RegisteredPushId("fay"));
        }
    }
}
