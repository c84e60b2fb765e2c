using System;
using System.Linq;
using System.Threading;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using CyviRio.Communication;
using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Infractructure;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Helpers;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Profile;
using CyviRio.Platform;
using CyviRio.Stubs;
using MvvmCross.Core.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyviRio.Tests
{
    /// <summary>
    /// Runs the app as the start does, through the phone's stand-ins, against one backend stand-in
    /// on a loopback port that is emptied before each test.
    /// </summary>
    public abstract class AppTest : IAsyncLifetime
    {
        private static readonly Task<BackendServer> Started = StartServer();

        protected BackendServer Server;
        protected Setup App;

        private static async Task<BackendServer> StartServer()
        {
            var server = await BackendServer.StartAsync();
            Environment.SetEnvironmentVariable("CYVIRIO_API_URL", server.Url);
            Environment.SetEnvironmentVariable("CYVIRIO_FACEBOOK_API_URL", server.Url + "/v2.10");
            return server;
        }

        public async Task InitializeAsync()
        {
            Server = await Started;
            Server.Reset();
            // What a new process starts with.
            DataProvider.DisposeAllData();
            DataProvider.GetSearchProfileInProgress = false;
            CreatorHelper.CurrentStep = 0;
            App = new Setup();
            App.Initialize();
        }

        /// <summary>Lets the app's requests still under way end before the next test empties its cache.</summary>
        public async Task DisposeAsync()
        {
            for (var seen = -1L; seen != Server.Requests; await Task.Delay(150))
                seen = Server.Requests;
        }

        /// <summary>Shows the app start with the Facebook SDK holding this token (none: a new user).</summary>
        protected void Start(string facebookToken = null)
        {
            App.Facebook.CurrentAccessToken = facebookToken;
            App.Start();
        }

        /// <summary>Starts the app for a user who has filled in the profile, time and place.</summary>
        protected async Task<T> StartReady<T>(string facebookToken) where T : class
        {
            await MakeReady(facebookToken);
            Start(facebookToken);
            return Top<T>();
        }

        /// <summary>The screen on top, once it is a T and shown.</summary>
        protected T Top<T>() where T : class => Eventually(
            () => App.Navigation.Shown.LastOrDefault() is T top && App.Presenter.Shown.Contains((IMvxViewModel)top) ? top : null, typeof(T).Name);

        /// <summary>Opens the settings from the profile tab, where the toolbar button shows them.</summary>
        protected SettingsViewModel OpenSettings()
        {
            var main = App.Presenter.Activity<MainScreenViewModel>();
            main.LeftClicked.Execute(null);
            Top<EditProfileViewModel>();
            main.SettingsCommand.Execute(null);
            return Top<SettingsViewModel>();
        }

        protected bool Dialog(string dialog) => App.Dialogs.Shown.Contains(dialog);

        /// <summary>The backend as the logged-in user, read without touching the app's cache.</summary>
        protected static ProfileEndpoint Backend => RestService.For<ProfileEndpoint>(
            new HttpClient(new AuthenticatedHttpClientHandler(new AccessTokenProvider().GetToken)) { BaseAddress = new Uri(ApiSettings.Url) });

        /// <summary>Waits until the profile saved on the backend passes the check.</summary>
        protected static UserProfile Saved(Func<UserProfile, bool> check)
            => Eventually(() => Backend.GetMyProfile().Result is var saved && check(saved) ? saved : null, "the saved profile");

        protected static T Eventually<T>(Func<T> value, string what) where T : class
        {
            for (var waited = 0; waited < 10000; waited += 20)
            {
                var result = value();
                if (result != null)
                    return result;
                Thread.Sleep(20);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        protected static void Eventually(Func<bool> condition, string what)
            => Eventually(() => condition() ? "" : null, what);

        /// <summary>
        /// A user who completed the creator, chose a public place and every evening, made through
        /// the core's own services as its screens do. The cache is emptied again afterwards.
        /// </summary>
        protected async Task MakeReady(string facebookToken, string contact = "555-0100")
        {
            var profileService = new ProfileService();
            Assert.True(await new LoginService().LoginFacebook(facebookToken));
            Assert.True(await profileService.DownloadUserProfile());
            DataProvider.UserProfile.NotInitialized = false;
            (DataProvider.UserProfile.Age, DataProvider.UserProfile.Height, DataProvider.UserProfile.Weight) = (30, 180, 80);
            DataProvider.UserProfile.ContactDetails = contact;
            await profileService.SaveProfile();
            await profileService.DownloadUserSearchProfile();
            DataProvider.UserSearchProfile.PublicPlace = new TargetPlaceScope
            {
                BaseAddressName = "Cafe", BaseAddress = "1 Main St", BaseAddressPosition = new LatLon { Lat = 1.5f, Lon = 2.5f }
            };
            DataProvider.UserSearchProfile.Purpose = Communication.Contract.Wellalix.Server.API.DataObjects.DatePurposeF.Walk;
            await profileService.SaveUserSearchProfile();
            await profileService.SaveUserAvailableTimeSlots(CreatorFreeTimeHelper.CreateTimeSlots(CreatorFreeTimeOption.EveningAll));
            DataProvider.DisposeAllData();
        }
    }
}
