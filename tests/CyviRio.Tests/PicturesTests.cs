/*
 * Covers the user's photos: uploads through ProfileService, making a chosen picture the profile
 * picture, deletion, the Facebook gallery with its failure alerts, and direct reads through
 * FacebookRestService. Picture bytes come from Jpeg, whose last byte differs per call so each
 * upload can be told apart. Pictures are numbered from 1 through
 * UserProfileService.PictureIdFromNum, and number 1 is the profile picture.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyviRio.Communication.Service;
using CyviRio.Core;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Facebook;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Facebook;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Profile;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>The user's pictures, the Facebook gallery and the graph reads behind it.</summary>
    public class PicturesTests : AppTest
    {
        /// <summary>The smallest JPEG the graph stand-in takes: a 32 x 16 frame header.</summary>
        private static byte[] Jpeg(byte mark) => new byte[]
            { 0xFF, 0xD8, 0xFF, 0xC0, 0, 11, 8, 0, 16, 0, 32, 1, 1, 0x11, 0, 0xFF, 0xD9, mark };

        /// <summary>
        /// Opens the pictures screen as a user would: ready on search, switch to the profile tab,
        /// tap the header picture.
        /// </summary>
        private async Task<ProfilePicturesViewModel> OpenPictures(string facebookToken)
        {
            await StartReady<SearchViewModel>(facebookToken);
            App.Presenter.Activity<MainScreenViewModel>().LeftClicked.Execute(null);
            ((ProfileHeaderViewModel)Top<EditProfileViewModel>().Items[0]).PictureClickCommand.Execute(null);
            return Top<ProfilePicturesViewModel>();
        }

        [Fact]
        public async Task My_pictures_sets_a_profile_picture_deletes_one_follows_the_changes_and_opens_the_facebook_gallery()
        {
            var pictures = await OpenPictures("ivan");
            var photos = new ProfileService();
            await photos.UploadPhoto(new MemoryStream(Jpeg(1)));
            await photos.UploadPhoto(new MemoryStream(Jpeg(2)));
            // Numbers start at 1, so 2 is the second upload, and its id ends its URL.
            var second = UserProfileService.PictureIdFromNum(2);
            Assert.Equal(2, pictures.PictureUrls.Count);
            Assert.EndsWith(second, pictures.PictureUrls[1]);

            // Number 2 becomes the profile picture: it moves to number 1, the cached profile image
            // is invalidated, and the URL list follows the new order.
            pictures.SetProfilePictureCommand.Execute(2);
            Eventually(() => UserProfileService.PictureIdFromNum(1) == second, "the new profile picture first");
            Eventually(() => App.Log.Entries.Contains(
                "picture cache: invalidate https://api.dating.example/api/userprofile/profileimage/"), "the invalidation");
            Assert.EndsWith(second, pictures.PictureUrls[0]);

            // Deleting number 1 removes the moved picture, so the remaining URL no longer contains
            // its id.
            pictures.DeleteCommand.Execute(1);
            Eventually(() => pictures.PictureUrls.Count == 1, "one picture left");
            Assert.DoesNotContain(second, pictures.PictureUrls[0]);

            // This user has no Facebook photos, so the gallery opens and then alerts.
            pictures.FacebookGalleryCommand.Execute(null);
            Top<FacebookPhotoGalleryViewModel>();
            Eventually(() => Dialog("alert: Error: No facebook photos"), "the alert for a user without facebook photos");
        }

        [Fact]
        public async Task The_facebook_gallery_uploads_the_chosen_photo()
        {
            Server.AddFacebookPhoto("jane", Jpeg(7));
            (await OpenPictures("jane")).FacebookGalleryCommand.Execute(null);
            var gallery = Top<FacebookPhotoGalleryViewModel>();
            Eventually(() => gallery.Items.Count == 1, "the facebook photos");
            // The thumbnail uses the smallest image, which is 8 wide, as the graph read test also
            // shows.
            Assert.EndsWith("/8", gallery.Items[0].ThumbPhoto);

            var photo = gallery.Items[0].FacebookPhoto;
            var url = photo.MaxSizeUrl;
            // A bad full-size URL makes the download fail with its own alert; the URL is put back
            // before the next try.
            photo.MaxSizeUrl = Server.Url + "/v2.10/no-such-photo.jpg";
            gallery.ItemSelectedCommand.Execute(gallery.Items[0]);
            Eventually(() => Dialog("alert: Error: Cannot get photo from facebook"), "the failed download");
            photo.MaxSizeUrl = url;
            // Failing the next upload request gives the upload alert and no success message.
            Server.FailNext("POST /api/userprofile/photos/null/");
            gallery.ItemSelectedCommand.Execute(gallery.Items[0]);
            Eventually(() => Dialog("alert: Error: Cannot upload photo"), "the failed upload");
            Assert.False(Dialog("alert: Success: Photo uploaded"));

            gallery.ItemSelectedCommand.Execute(gallery.Items[0]);
            Eventually(() => Dialog("alert: Success: Photo uploaded"), "the upload");
            // On success the gallery closes and exactly one photo is stored for the user.
            Assert.DoesNotContain(gallery, App.Navigation.Shown);
            Assert.Single(DataProvider.UserPhotos.Photos);

        }

        [Fact]
        public async Task The_graph_reads_albums_their_photos_a_photo_and_my_photos()
        {
            Server.AddFacebookPhoto("kim", Jpeg(3));
            Server.AddFacebookPhoto("kim", Jpeg(4));
            var graph = new FacebookRestService();

            // Both added photos land in one album, read back through the album, the album's
            // photos, one photo and the user's photos.
            var album = (await graph.GetAlbums("kim")).albums.data.Single();
            var photos = (await graph.GetAlbumPhotos("kim", album.id)).data;
            var photo = await graph.GetPhoto("kim", photos[1].id);
            Assert.Equal((2, 2), (photos.Count, (await graph.GetUserPhotos("kim")).data.Count));
            // The second photo offers two image widths, and MaxSizeUrl takes the larger one,
            // serving the bytes exactly as added.
            Assert.Equal(new[] { 8, 32 }, photo.images.Select(i => i.width));
            Assert.Equal(Jpeg(4), await new System.Net.Http.HttpClient().GetByteArrayAsync(new FacebookPhoto(photo).MaxSizeUrl));
            // An unknown user yields null rather than an empty album list.
            Assert.Null(await graph.GetAlbums("nobody"));
        }
    }
}
