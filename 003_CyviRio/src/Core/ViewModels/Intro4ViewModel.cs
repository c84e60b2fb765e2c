/*
 * Last intro screen: on continue it sends a user whose profile is not yet initialized to the
 * profile creator and anyone else to the main screen. It then closes itself and fires
 * Trigger.Logged on the app state machine.
 */
using MvvmCross.Core.ViewModels;
using System.Windows.Input;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels.Profile;
using CyviRio.Core.Service;
using CyviRio.Core.Navigation;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;

namespace CyviRio.Core.ViewModels
{
    public class Intro4ViewModel : MvxViewModel
    {
		private readonly IAppFSMService appFSM;

		MvxCommand _continueCommand;
		public ICommand ContinueCommand => _continueCommand = _continueCommand ?? new MvxCommand(DoContinueCommand);

		public Intro4ViewModel(IAppFSMService appFSM)
		{
			this.appFSM = appFSM;
		}

		private void DoContinueCommand()
		{
			// A null profile falls to the else branch and goes to the main screen.
			if (DataProvider.UserProfile != null && DataProvider.UserProfile.NotInitialized)
			{
				ShowViewModel<UserProfileCreatorViewModel>();
			}
			else
			{
				NavigationToMainHelper.Navigate(Mvx.Resolve<IMvxNavigationService>());
			}

			// The close is issued after the navigation call, and the state machine is fired only
			// after both.
			Close(this);

			appFSM.FSM.Fire(Service.Trigger.Logged);
		}

		public string HowItWorks => "HowItWorks";

		public string HowItWorksDesc => "HowItWorksDesc"; 

		public string HowItWorksDesc1 => "HowItWorksDesc1";

		public string HowItWorksDesc2 => "HowItWorksDesc2"; 

		public string HowItWorksDesc3 => "HowItWorksDesc3";

		public string HowItWorksDesc4 => "HowItWorksDesc4";

	}
}
