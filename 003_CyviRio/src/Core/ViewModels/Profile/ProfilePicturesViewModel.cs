using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels.Facebook;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Core.ViewModels.Profile
{
    /// <summary>
    /// The user's pictures by number, the first being 1. The commands take that number; every
    /// change refreshes the photos, and the list follows PhotosChangedMessage.
    /// </summary>
    public class ProfilePicturesViewModel : BaseViewModel
    {
        private readonly ProfileService profileService = new ProfileService();

        /// <summary>
        /// Kept in a field, because the messenger drops the subscription once the token is
        /// collected.
        /// </summary>
        private readonly MvxSubscriptionToken _photosChangedToken;

        public ProfilePicturesViewModel()
        {
            _photosChangedToken = messenger.Subscribe<PhotosChangedMessage>(message =>
            {
                // The header's profile image keeps its address when another photo becomes the
                // profile picture, so its cached copy is dropped.
                Mvx.Resolve<IPictureCache>().Invalidate(new UserProfileService().GetUserProfileHeader().Image);
                RaisePropertyChanged(() => PictureUrls);
            });
        }

        public List<string> PictureUrls => Enumerable.Range(1, DataProvider.UserPhotos?.Photos?.Length ?? 0)
            .Select(UserProfileService.ProfilePictureUrlForNum)
            .ToList();

        private MvxCommand<int> _deleteCommand;
        public ICommand DeleteCommand => _deleteCommand = _deleteCommand ?? new MvxCommand<int>(async number =>
        {
            IsBusy = true;
            await profileService.DeletePhoto(UserProfileService.PictureIdFromNum(number));
            IsBusy = false;
        });

        private MvxCommand<int> _setProfilePictureCommand;
        public ICommand SetProfilePictureCommand => _setProfilePictureCommand = _setProfilePictureCommand ?? new MvxCommand<int>(number =>
        {
            IsBusy = true;
            profileService.SetProfilePicture(UserProfileService.PictureIdFromNum(number)).Subscribe(o =>
            {
            }, error =>
            {
                IsBusy = false;
                dialogService.Alert("Can not set profile picture", "Error", false, "OK");
            }, async () =>
            {
                await profileService.RefreshUserPhotos();
                IsBusy = false;
            });
        });

        private MvxCommand _facebookGalleryCommand;
        public ICommand FacebookGalleryCommand => _facebookGalleryCommand = _facebookGalleryCommand ?? new MvxCommand(() =>
        {
            navigation.Navigate<FacebookPhotoGalleryViewModel>();
        });
    }
}
