/*
 * Backs the intro screen that offers login. The continue command opens the login-in-progress
 * screen and then publishes a login message through the messenger. The learn-more command opens a
 * localized link through the registered external interaction service. The FB strings are keys
 * passed to the view.
 */
namespace CyviRio.Core.ViewModels
{
    #region using
    
    using System.Windows.Input;
    using CyviRio.Core.Comunication.Infractructure;
    using CyviRio.Core.Infrastructure;
    using CyviRio.Core.Messages;
    using MvvmCross.Core.Navigation;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Plugins.Messenger;
    
    #endregion

    public class IntroLoginToFacebookViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        private MvxCommand _continueCommand;
        private MvxCommand _openLearnMoreUrl;
        
        public IntroLoginToFacebookViewModel(IMvxNavigationService nav)
        {
            _navigationService = nav;
        }

        public ICommand ContinueCommand
        {
            get
            {
                // The command is created on first read and cached, so every binding gets the same
                // instance.
                _continueCommand = _continueCommand ?? new MvxCommand(DoContinueCommand);
                return _continueCommand;
            }
        }

        private void DoContinueCommand()
        {
            // The navigation is not awaited, so the message below goes out while the in-progress
            // screen may still be opening; the message's subscriber carries out the login.
            _navigationService.Navigate<IntroLoginInProgressViewModel>();


            Mvx.Resolve<IMvxMessenger>().Publish(new LoginToFacebookMessage(this));
        }

        public ICommand LearnMoreCommand
        {
            get
            {
                _openLearnMoreUrl = _openLearnMoreUrl ?? new MvxCommand(() =>
                {
                    // If the service resolves to null, the click does nothing.
                    Mvx.Resolve<IExternalInteraction>()?.OpenUrl("learnMoreUrl".Localize());
                });
                return _openLearnMoreUrl;
            }
        }

        #region FB

        public string FbButtonText = "FbButtonText";
        public string FbInfo => "FbInfo";
        public string FbInfo2 => "FbInfo2";
        public string FbInfo2LearnMore => "FbInfo2LearnMore";
        #endregion
    }
}
