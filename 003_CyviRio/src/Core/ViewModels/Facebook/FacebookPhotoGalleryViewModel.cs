/*
 * Loads the user's remote photos into a bindable list and uploads a chosen one as the profile
 * picture. Initialize marks the view busy, sets up a one-second throttle for list notifications,
 * then requests photos with Result as the callback. Result extends a copy of the list and pushes a
 * notification. Selecting an item downloads its largest image into memory and passes it to
 * ProfileService, and IsBusy keeps a second selection from running meanwhile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Input;
using CyviRio.Communication.Service;
using CyviRio.Core.Infrastructure;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace CyviRio.Core.ViewModels.Facebook
{
    public class FacebookPhotoGalleryViewModel : BaseViewModel
    {
        private List<FacebookPhotoViewModel> items = new List<FacebookPhotoViewModel>();

        public List<FacebookPhotoViewModel> Items => items;


        /// <summary>
        /// Each OnNext restarts a one-second timer, and Items is notified only after a second with
        /// no new value, so several quick callbacks cause one refresh.
        /// </summary>
        private Subject<string> _itemsRaisePropertyChanged = new Subject<string>();
        
        public override Task Initialize()
        {
            IsBusy = true;
            _itemsRaisePropertyChanged.Throttle(TimeSpan.FromSeconds(1)).Subscribe(events =>
            {
                RaisePropertyChanged(() => Items);
            }
            );
            Mvx.Resolve<IFacebookService>().GetUsersPhotos(Result);
            return base.Initialize();
        }
        

        private void Result(List<CyviRio.Core.Facebook.FacebookPhoto> facebookPhotos)
        {
            IsBusy = false;
            if (facebookPhotos == null)
            {
                // A null result raises the alert only when nothing has been loaded yet; a null
                // after earlier batches returns silently.
                if (items.Count < 1)
                {
                    dialogService.Alert("No facebook photos", "Error", false);
                }
                return;
            }
            // The list is copied, extended and then swapped in, so batches accumulate and a view
            // holding the old list never sees that list change.
            var photos = new List<FacebookPhotoViewModel>(Items);

            facebookPhotos.ForEach(i => photos.Add(new FacebookPhotoViewModel { FacebookPhoto = i}));
            items = photos;

            _itemsRaisePropertyChanged?.OnNext("");
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return new MvxAsyncCommand<FacebookPhotoViewModel>(DoUploadCommand);
            }
           
        }

        private async Task DoUploadCommand(FacebookPhotoViewModel viewModel)
        {
            // A selection made while loading or uploading is ignored.
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            using var http = new HttpClient();
            byte[] data = null;
            try
            {
                data = await http.GetByteArrayAsync(viewModel.FacebookPhoto.MaxSizeUrl);
            }
            catch (Exception)
            {
                // A failed download leaves data null, which is reported below.
            }
            if (data == null)
            {
                IsBusy = false;
                dialogService.Alert("Cannot get photo from facebook", "Error", false);
                return;
            }
            var service = new ProfileService();

            var uploaded = await service.UploadPhoto(new MemoryStream(data));
            IsBusy = false;
            if (!uploaded)
            {
                dialogService.Alert("Cannot upload photo", "Error", false);
                return;
            }
            Close(this);
            dialogService.Alert("Photo uploaded", "Success", false);
        }
    }

    public class FacebookPhotoViewModel: MvxViewModel
    {
        public CyviRio.Core.Facebook.FacebookPhoto FacebookPhoto { get; set; }

        public string ThumbPhoto => FacebookPhoto.ThumbSizeUrl;

    }
}
