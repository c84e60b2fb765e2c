/*
 * Settings screen that shows the app version from the registered app service and has commands to
 * open history and account settings. Clicking the version shows an alert titled "Hash" with the
 * Md5 extension applied to a fixed string.
 */
namespace CyviRio.Core.ViewModels
{
    #region using
    
    using System.Windows.Input;
    using Android.Infractructure;
    using Comunication.Infractructure;
    using Infrastructure;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    
    #endregion

    public class SettingsViewModel : BaseViewModel
    {
    
        /// <summary>
        /// The service is resolved on every read, so IAppService must be registered before this is
        /// bound.
        /// </summary>
        public string AppVersion => $"Version: {Mvx.Resolve<IAppService>().AppVersion}";

        public override string Title => "Settings";


        private MvxCommand _historyCommand;
        public ICommand HistoryCommand
        {
            get
            {
                _historyCommand = _historyCommand ?? new MvxCommand(DoHistoryCommand);
                return _historyCommand;
            }
        }

        private void DoHistoryCommand()
        {
            ShowViewModel<HistoryViewModel>();
        }
        
        private MvxCommand _accountSettingsCommand;
        public ICommand AccountSettingsCommand
        {
            get
            {
                // Cached on first read like the other commands, so every binding gets one
                // instance.
                _accountSettingsCommand = _accountSettingsCommand ?? new MvxCommand(DoAccountSettingsCommand);
                return _accountSettingsCommand;
            }
        }

        private void DoAccountSettingsCommand()
        {
            ShowViewModel<AccountSettingsViewModel>();
        }
        
        private MvxCommand _appVersionClickCommand;
        public ICommand AppVersionClickCommand
        {
            get
            {
                _appVersionClickCommand = _appVersionClickCommand ?? new MvxCommand(DoAppVersionClickCommand);
                return _appVersionClickCommand;
            }
        }

        private void DoAppVersionClickCommand()
        {
            dialogService.Alert("https://api.datingapp.example".Md5(),"Hash", false ,"OK");
        }
        
    }
}
