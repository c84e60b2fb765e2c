/*
 * Hosts the three-tab main screen: it holds one child view model per tab, tracks which tab is
 * selected, and exposes menu titles, a navigation icon and toolbar state for binding. Setting
 * CurrentTab rewrites the titles through UpdateGUI. Each tab command returns early when its tab is
 * already selected, and otherwise sets the tab and then navigates. The settings command opens
 * settings or publishes a back message depending on IsMainScreen, and the done command forwards to
 * a caller-supplied action.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Core.ViewModels.Main
{
    public class MainScreenViewModel : BaseViewModel
    {      
        bool _DoneVisibility;
	    public bool DoneVisibility
	    {
		    get { return _DoneVisibility; }
		    set { _DoneVisibility = value; RaisePropertyChanged (() => DoneVisibility); }
	    }
                      
        /// <summary>
        /// Assigned by whoever owns this view model; DoneCommand does nothing while it is null.
        /// </summary>
        public Action OnDone;
        public ICommand DoneCommand
	    {
		    // A new MvxCommand is built on each read, whereas the settings and tab commands below
		    // cache theirs in fields.
		    get { return new MvxCommand (DoDoneCommand);}
	    }       

	    void DoDoneCommand ()
	    {
	        OnDone?.Invoke();
	    }

        /// <summary>
        /// Starts on Center, and the constructor calls UpdateGUI so the titles match this tab
        /// before any click.
        /// </summary>
        private SelectedTab _currentTab = SelectedTab.Center;
        public SelectedTab CurrentTab
        {
            get
            {
                return _currentTab;
            }
            set
            {
                // The field is written before UpdateGUI is called because UpdateGUI switches on
                // _currentTab, not on the property.
                _currentTab = value;

                UpdateGUI();

                RaisePropertyChanged(() => CurrentTab);
            }
        }
        
        /// <summary>
        /// Derived from IsMainScreen, which is why both the IsMainScreen setter and UpdateGUI raise
        /// a notification for it.
        /// </summary>
        public string NavigationImage => IsMainScreen ? "settings" : "back_white";
        readonly INavigationService navigationService;
        private IMvxNavigationService mvxNavigationService;
        public bool IsMainScreen
        {
            get { return _isMainScreen; }
            set
            {
                _isMainScreen = value;
                RaisePropertyChanged(() => IsMainScreen);
                RaisePropertyChanged(()=> NavigationImage);
            }
        }
        /// <summary>
        /// After any of the three tabs, exactly one title is non-null: for example Right sets
        /// RightMenuTitle to "Search" and clears the other two. A value outside the three cases
        /// leaves the titles as they were.
        /// </summary>
        public void UpdateGUI()
        {
            switch (_currentTab)
            {
                case SelectedTab.Left:
                   
                    LeftMenuTitle = "My profile";
                    RightMenuTitle = null;
                    CenterMenuTitle = null;
                    break;

                case SelectedTab.Right:
                    
                    LeftMenuTitle = null;
                    RightMenuTitle = "Search";
                    CenterMenuTitle = null;
                    break;

                case SelectedTab.Center:
                    
                    LeftMenuTitle = null;
                    RightMenuTitle = null;
                    CenterMenuTitle = "My date";
                    break;
            }
            
            // These two are re-notified on every tab change so bound views re-read them, though
            // neither is computed from the tab here.
            RaisePropertyChanged(() => IsMainScreen);
            RaisePropertyChanged(() => NavigationImage);
        }

        private SingleTabViewModel _leftTab;
        public SingleTabViewModel LeftTab
        {
            get { return _leftTab; }
            set
            {
                _leftTab = value;
                RaisePropertyChanged(() => LeftTab);
            }
        }

        private SingleTabViewModel _centerTab;
        public SingleTabViewModel CenterTab
        {
            get { return _centerTab; }
            set
            {
                _centerTab = value;
                RaisePropertyChanged(() => CenterTab);
            }
        }

        private SingleTabViewModel _rightTab;
        public SingleTabViewModel RightTab
        {
            get { return _rightTab; }
            set
            {
                _rightTab = value;
                RaisePropertyChanged(() => RightTab);
            }
        }
        
        /// <summary>
        /// Maps a numeric id to a tab: 0 to Left, 1 to Center, 2 to Right. Navigation is skipped
        /// when the navigation service already shows the target view model, and any other id
        /// changes nothing.
        /// </summary>
        private void Initialize(int tabId)
        {
            switch (tabId)
            {
                case 0:
                    if (!(navigationService.CurrentViewModel is EditProfileViewModel))
                    {

                        ShowViewModel<EditProfileViewModel>();
                    }
                    CurrentTab = SelectedTab.Left;
                    break;
                case 1:
                    if (!(navigationService.CurrentViewModel is SearchViewModel))
                    {
                        ShowViewModel<SearchViewModel>();
                    }
                    CurrentTab = SelectedTab.Center;
                    break;
                case 2:
                    if (!(navigationService.CurrentViewModel is UserSearchProfileViewModel)) {
                        mvxNavigationService.Navigate<UserSearchProfileViewModel>();
                    }
                    CurrentTab = SelectedTab.Right;
                    break;
            }
        }

        private BottomMenuViewModel _bottomViewModel;

        public override async Task Initialize()
        {
            await base.Initialize();
        }

        public BottomMenuViewModel BottomViewModel
        {
            get { return _bottomViewModel; }
            set
            {
                _bottomViewModel = value;
                RaisePropertyChanged(()=>BottomViewModel);
            }
        }
        /// <summary>
        /// Creates the three tab view models directly, then calls UpdateGUI so the Center title "My
        /// date" is set from the start.
        /// </summary>
        public MainScreenViewModel(INavigationService navigationService, IMvxNavigationService mvxNavigationService) {
            this.navigationService = navigationService;
            this.mvxNavigationService = mvxNavigationService;
            LeftTab = new EditProfileViewModel();
            CenterTab = new SearchViewModel();
            RightTab = new UserSearchProfileViewModel();
            
            UpdateGUI();
        }

        private MvxCommand _settingsCommand;
        public ICommand SettingsCommand
        {
            get
            {
                // Created on first read and reused on later reads.
                _settingsCommand = _settingsCommand ?? new MvxCommand(DoSettingsCommand);
                return _settingsCommand;
            }
        }
        
        public void DoSettingsCommand() {

            // On the main screen the button opens settings; elsewhere it acts as back by
            // publishing a NavigateBackMessage through the messenger to any subscriber.
            if (IsMainScreen) {

                ShowViewModel<SettingsViewModel>();
            } else {
                Mvx.Resolve<IMvxMessenger>().Publish(new NavigateBackMessage(this));
            }
        }
        private MvxCommand _leftClicked;
        private bool _isMainScreen;

        public ICommand LeftClicked
        {
            get
            {
                _leftClicked = _leftClicked ?? new MvxCommand(() => {

                    // Re-selecting the current tab does nothing, so the same screen is not shown
                    // again.
                    if (CurrentTab == SelectedTab.Left)
                    {
                        return;
                    }

                    // Setting the tab first updates the titles before navigation starts.
                    CurrentTab = SelectedTab.Left;
                    ShowViewModel<EditProfileViewModel>();
                });
                return _leftClicked;
            }
        }

        private MvxCommand _rightClicked;

        public ICommand RightClicked
        {
            get
            {
                _rightClicked = _rightClicked ?? new MvxCommand(() => {

                    if (CurrentTab == SelectedTab.Right)
                    {
                        return;
                    }

                    CurrentTab = SelectedTab.Right;
                    // This tab navigates through the MvvmCross navigation service, while the left
                    // and center tabs use ShowViewModel.
                    mvxNavigationService.Navigate<UserSearchProfileViewModel>();
                });
                return _rightClicked;
            }
        }

        private MvxCommand _centerClicked;

        public ICommand CenterClicked
        {
            get
            {
                _centerClicked = _centerClicked ?? new MvxCommand(() => {

                    if (CurrentTab == SelectedTab.Center)
                    {
                        return;
                    }

                    CurrentTab = SelectedTab.Center;
                    ShowViewModel<SearchViewModel>();
                });
                return _centerClicked;
            }
        }

        private string _leftMenuTitle;
        public string LeftMenuTitle
        {
            get { return _leftMenuTitle; }
            set
            {
                _leftMenuTitle = value;
                RaisePropertyChanged(() => LeftMenuTitle);
            }
        }

        private string _rightMenuTitle;
        public string RightMenuTitle
        {
            get { return _rightMenuTitle; }
            set
            {
                _rightMenuTitle = value;
                RaisePropertyChanged(() => RightMenuTitle);
            }
        }

        private string _centerMenuTitle;
        public string CenterMenuTitle
        {
            get { return _centerMenuTitle; }
            set
            {
                _centerMenuTitle = value;
                RaisePropertyChanged(() => CenterMenuTitle);
            }
        }

        private string _toolbarTitle;
        public string ToolbarTitle
        {
            get
            {
                return _toolbarTitle;
            }
            set
            {
                _toolbarTitle = value;
                RaisePropertyChanged(() => ToolbarTitle);
                // TitleVisibility and LogoVisibility are computed from ToolbarTitle and have no
                // setters, so they are notified here.
                RaisePropertyChanged(()=>TitleVisibility);
                RaisePropertyChanged(() => LogoVisibility);
            }
        }

        
        /// <summary>
        /// A null title shows the logo; any non-null title, even an empty one, shows the title
        /// instead.
        /// </summary>
        public bool TitleVisibility => ToolbarTitle != null;
        public bool LogoVisibility => !TitleVisibility;
    }
}
