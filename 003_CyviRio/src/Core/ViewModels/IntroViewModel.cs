/*
 * Drives app start around Facebook login, with public methods for login cancel, error and success
 * and for moving between intro screens. On success it logs in with the access token, shows the
 * progress screen, then downloads the profile and registers for push. A profile that is not yet
 * initialized goes to Intro4ViewModel; otherwise it goes to the main screen and this view model
 * closes. Any failure stops the flow with an alert.
 */
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Navigation;
using CyviRio.Core.Service;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;
using System.Threading.Tasks;

namespace CyviRio.Core.ViewModels
{
	public class IntroViewModel : BaseViewModel
	{
		private IFcmRegistrationTokenProvider fcmRegistrationTokenProvider;
		private readonly IAppFSMService appFSM;
		private readonly IMvxNavigationService _navigationService;

		LoginService loginService = new LoginService();

		public IntroViewModel(IFcmRegistrationTokenProvider fcmRegistrationTokenProvider, IAppFSMService appFSM, IMvxNavigationService navigationService)
		{
			this.fcmRegistrationTokenProvider = fcmRegistrationTokenProvider;
			this.appFSM = appFSM;
			this._navigationService = navigationService;
		}

		public void OnFacebookLoginCancel()
		{
			Logger.Log("FB login cancel");
			_navigationService.Navigate<IntroLoginToFacebookViewModel>();
		}

		public void OnFacebookLoginError(string errorMsg)
		{
			Logger.Log(errorMsg);
			dialogService.Alert("Error logging with facebook", "Error", true, "OK");
		}

		public void GotoMainScreen()
		{
			_navigationService.Navigate<Intro4ViewModel>();
		}

		/// <summary>
		/// Declared async void, so the caller gets control back at the first await and cannot
		/// observe completion.
		/// </summary>
		public async void OnUserIsLoggedToFacebook(string accessToken)
		{
			Logger.Log("FB user already logged");

			var success = await loginService.LoginFacebook(accessToken);
			if (!success)
			{
				dialogService.Alert("Can not login with Facebook", "Error", true, "OK");
				return;
			}

			ShowLoginInProgress();


			var gotProfile = await GetProfile();
			// Both the download result and DataProvider.UserProfile are checked, so a reported
			// success with no stored profile also alerts and stops.
			if (!gotProfile || DataProvider.UserProfile == null)
			{
				dialogService.Alert("Can not get profile", "Error", true, "OK");
				return;
			}

			// Only the initialized branch closes this view model; the Intro4 branch leaves it
			// open.
			if (DataProvider.UserProfile.NotInitialized)
			{
				_navigationService.Navigate<Intro4ViewModel>();
			}
			else
			{
				NavigationToMainHelper.Navigate(_navigationService);
				Close(this);
			}

		}

		public void ShowStartViewModel()
		{
			_navigationService.Navigate<Intro0ViewModel>();
		}

		public void ShowIntroForNewUser()
		{
			_navigationService.Navigate<Intro1ViewModel>();
		}


		public void ShowLoginInProgress()
		{
			_navigationService.Navigate<IntroLoginInProgressViewModel>();
		}

		public void ShowFacebookLogin()
		{
			_navigationService.Navigate<IntroLoginToFacebookViewModel>();
		}

		private async Task<bool> GetProfile()
		{
			var gotProfile = await new ProfileService()
				.DownloadUserProfile();
			// A failed profile download skips push registration and returns false.
			if (!gotProfile)
				return false;

			// Any exception from reading the token or registering is swallowed, so login still
			// returns true.
			try
			{
				var rId = fcmRegistrationTokenProvider.RegistrationId;
				await new UserService().RegisterPush(rId);
			}
			catch (Exception)
			{
			}

			return true;
		}

		public void ReportNewLogin()
		{
			Mvx.Resolve<IAnalyticService>().ReportLogin();
		}
	}

}
