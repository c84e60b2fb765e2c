using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Core.ViewModels.Profile
{
    /// <summary>
    /// Right tab: what the user is looking for, where, when and why. Its rows read the search
    /// profile, the partner preferences and the time slots, so those are downloaded first when they
    /// are not cached yet.
    /// </summary>
    public class UserSearchProfileViewModel : SingleTabViewModel
    {
        private readonly ProfileService profileService = new ProfileService();

        /// <summary>
        /// Kept in a field, because the messenger drops the subscription once the token is
        /// collected. Held only while the tab is shown.
        /// </summary>
        private MvxSubscriptionToken _downloadedToken;

        private List<MvxViewModel> _items;
        public List<MvxViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        /// <summary>
        /// Runs each time the tab appears, so the rows show what the screens opened from them
        /// changed. A download already in progress is not started again; its message brings the
        /// rows.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            // The rows are built when the download ends, whichever screen started it.
            _downloadedToken = _downloadedToken ?? messenger.Subscribe<UserSearchProfileDownloadedMessage>(message =>
            {
                IsBusy = false;
                if (message.IsSuccess)
                    Items = new UserSearchProfileService().GetUserSearchProfileServiceForEdit();
                else
                    dialogService.Alert("Can not get search profile", "Error", false, "OK");
            });
            if (DataProvider.GetSearchProfileInProgress)
                return;

            DataProvider.GetSearchProfileInProgress = true;
            IsBusy = true;
            var success = (DataProvider.UserSearchProfile != null || await profileService.DownloadUserSearchProfile())
                          && (DataProvider.UserPartnerPreferences != null || await profileService.DownloadUserPartnerPreference());
            if (success && DataProvider.UserTimeSlots == null)
            {
                try
                {
                    DataProvider.UserTimeSlots = await profileService.GetUserAvailableTimeSlots();
                }
                catch (Exception)
                {
                    Console.WriteLine("cannot fetch timeslots");
                }
            }

            DataProvider.GetSearchProfileInProgress = false;
            messenger.Publish(new UserSearchProfileDownloadedMessage(this, success));
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            _downloadedToken?.Dispose();
            _downloadedToken = null;
        }
    }
}
