/*
 * Shows the Facebook photo gallery as a fragment bound to FacebookPhotoGalleryViewModel. It is
 * placed in the main screen's content frame and added to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Facebook;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("FacebookGalleryFragment")]
    public class FacebookGalleryFragment : BaseFragment<FacebookPhotoGalleryViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_facebook_gallery;

        #endregion
    }
}
