/*
 * Drives the search tab. When the view appears, it starts searching if the cached profile can
 * schedule dates; otherwise it downloads the profile first and checks again. A search fetches the
 * current date and stores it in DataProvider. It then chains fetches of that date's profile and
 * photos, and opens the proposal screen only if this view is still visible. The isVisible flag,
 * set on appear and cleared on disappear, stops late callbacks from navigating away from another
 * screen.
 */
namespace CyviRio.Core.ViewModels
{
    using System;
    using System.Reactive.Linq;
    using System.Windows.Input;
    using CyviRio.Communication.Contract.DataObjects;
    using CyviRio.Communication.Service;
    using CyviRio.Core.Comunication.Infractructure;
    using CyviRio.Core.Messages;
    using CyviRio.Core.Service;
    using CyviRio.Core.ViewModels.Main;
    using CyviRio.Core.ViewModels.Profile;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Plugins.Messenger;

    public class SearchViewModel : SingleTabViewModel
    {
        private readonly ProfileService ProfileService = new ProfileService();

        /// <summary>
        /// A missing profile or a null flag counts as unable to schedule, which selects the
        /// setup-required keys.
        /// </summary>
        public override string Title => !(DataProvider.UserProfile?.CanScheduleDate ?? false) ? "SetupRequired" : "Searching";

        public string Description => !(DataProvider.UserProfile?.CanScheduleDate ?? false)
            ? $"SetupRequiredDesc"
            : $"SearchingDesc";

        private bool isVisible;

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            isVisible = true;
            //date is being search and user has date profile
            if (DataProvider.UserProfile?.CanScheduleDate ?? false)
            {
                StartSearching();
            }
            else
            {
                // On download failure, the method alerts and returns without searching.
                var result = await ProfileService.DownloadUserProfile();
                if (!result)
                {
                    dialogService.Alert("Can not get profile", "Error", true, "OK");

                    return;
                }
                // The refreshed profile may change Title, Description and the setup link, so every
                // binding is re-read.
                RaiseAllPropertiesChanged();
                if (DataProvider.UserProfile.CanScheduleDate ?? false)
                {
                    StartSearching();
                }
            }
        }

        public override void ViewDisappearing()
        {
            isVisible = false;
            base.ViewDisappearing();
        }

        private void StartSearching()
        {
            // IsBusy is cleared in each of the three callbacks: value, error and completion.
            IsBusy = true;
            ProfileService.GetMyDate().Subscribe(myDate =>
                {
                    VerifyDateStatus(myDate);
                    IsBusy = false;
                },
                error =>
                {
                    Mvx.Resolve<IDialogService>().Alert("Can not get date details", "Error", true, "OK");
                    IsBusy = false;
                }, () =>
                {
                    Console.WriteLine("completed");
                    IsBusy = false;
                });
        }

        private void VerifyDateStatus(MyDate myDate)
        {
            // A null date means there is nothing to show, and the stored date in DataProvider is
            // left unchanged.
            if (myDate == null)
            {
                //there is no date to see
                return;
            }
            DataProvider.MyDate = myDate;
            GetDateProfile(myDate);
        }

        private void GetDateProfile(MyDate myDate)
        {
            if (myDate?.DateUserId == null)
            {
                //invalid date
                return;
            }
            var profileService = new ProfileService();
            profileService.GetUserProfile(myDate.DateUserId).Subscribe(
                dateProfile =>
                {
                    Console.WriteLine("Profile fetched");
                    // The profile is stored even when it is null; photos and the proposal screen
                    // follow only for a non-null profile.
                    DataProvider.DateProfile = dateProfile;
                    if (dateProfile != null)
                    {
                        profileService.GetUserPhotos(myDate.DateUserId).Subscribe(photos =>
                        {
                            DataProvider.DatePhotos = photos;
                            if (isVisible)
                            {
                                ShowViewModel<ProposalViewModel>();
                            }
                        }, e =>
                        {
                            // A photo failure only shows a toast. The proposal screen still opens,
                            // with DatePhotos left as it was.
                            dialogService.Toast("Can not get photos");
                            if (isVisible)
                            {
                                ShowViewModel<ProposalViewModel>();
                            }
                        });
                    }

                }, err =>
                {
                    Mvx.Resolve<IDialogService>().Alert("Can not fetch profile", "Error", true, "OK");
                    Console.WriteLine("cannot fetch profile: " + err.Message);
                }, () =>
                {

                });
        }
        
        private MvxCommand _ClickCommand;

        public ICommand ClickCommand
        {
            get
            {
                _ClickCommand = _ClickCommand ?? new MvxCommand(DoClickCommand);
                return _ClickCommand;
            }
        }

        private void DoClickCommand()
        {
            //we use the navigation service, so that navigation will track previous tabs
            navigation.Navigate<UserSearchProfileViewModel>();
            // After navigating, this asks the tab host to switch to the right tab.
            messenger.Publish(new NavigateToDifferentSection(this, SelectedTab.Right));
        }

        public string GoToSearchPreferences => "GoToSearchPreferences";
        /// <summary>
        /// Shown whenever setup is required, as the title says: a null flag or a missing profile
        /// counts as not able to schedule.
        /// </summary>
        public bool GoToSearchPreferencesVisibility => !(DataProvider.UserProfile?.CanScheduleDate ?? false);
        
    }
}
