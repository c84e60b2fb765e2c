/*
 * Starts the app with a login token for different users and checks where start-up lands: the intro
 * page for a new user, the main screen for a returning one, a screen requested by a notification,
 * or a login alert for an empty token. Effects that complete later, such as push registration, are
 * polled.
 */
using System.Linq;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Navigation;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Platform;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The start: IntroActivity hands the view model the token the Facebook SDK holds.</summary>
    public class StartTests : AppTest
    {
        [Fact]
        public void A_new_user_logs_in_downloads_the_profile_registers_push_and_lands_on_how_it_works()
        {
            // The new user's profile comes back NotInitialized, which leads to the Intro4 page.
            Start("alice");

            Top<Intro4ViewModel>();
            Assert.True(DataProvider.UserProfile.NotInitialized);
            Assert.Equal("alice", DataProvider.UserProfile.Name);
            Assert.NotNull(DataProvider.UserPhotos);
            // Push registration completes later, so the server's stored id is polled until it
            // matches the device's.
            Eventually(() => Server.RegisteredPushId("alice") == App.Push.RegistrationId, "the push registration");
        }

        [Fact]
        public async System.Threading.Tasks.Task A_returning_user_lands_on_the_main_screen()
        {
            await StartReady<SearchViewModel>("bob");

            Eventually(() => !App.Navigation.Shown.Any(screen => screen is IntroViewModel), "the intro to close");
            Assert.False(DataProvider.UserProfile.NotInitialized);
        }

        [Fact]
        public async System.Threading.Tasks.Task A_tapped_notification_opens_the_profile_tab_first()
        {
            // As IntroActivity's AndroidNavigationRequestHelper.HandleRequest does with the notification's extra.
            Mvx.Resolve<NavigationRequestProvider>().NavigationRequest = NavigationRequest.Profile;
            // The request is set before start-up, and afterwards it must be back at None, so it is
            // handled once and the search screen is never shown.
            await StartReady<EditProfileViewModel>("gina");

            Assert.DoesNotContain(App.Presenter.Shown, screen => screen is SearchViewModel);
            Assert.Equal(NavigationRequest.None, Mvx.Resolve<NavigationRequestProvider>().NavigationRequest);
        }

        [Fact]
        public void An_empty_token_ends_in_the_login_alert()
        {
            Start("");

            Eventually(() => Dialog("alert: Error: Can not login with Facebook"), "the login alert");
            // With the login failing, no profile is loaded at all.
            Assert.Null(DataProvider.UserProfile);
        }
    }
}
