/*
 * Shows the view model's photos in a full-screen dialog with a swipeable ViewPager. It opens at
 * the selected photo, on a light slate grey background.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using CyviRio.Core.ViewModels;

namespace CyviRio.Android.Views.Custom
{
    public class GalleryView : MvvmCross.Droid.Support.V4.MvxDialogFragment<GalleryViewModel>
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog;
            dialog = new Dialog(Context, global::Android.Resource.Style.ThemeBlackNoTitleBarFullscreen);
            dialog.SetContentView(Resource.Layout.gallery_view);

            // With Cancelable off, the back key and outside taps do not dismiss the dialog.
            Cancelable = false;

            ViewPager viewPager = (ViewPager)dialog.FindViewById(Resource.Id.gallery_view_pager);
            viewPager.Adapter = new GalleryPagerAdapter { Model = ViewModel.Model };
            // Set after the adapter so the position is valid. The false argument jumps to the page
            // without a scroll animation.
            viewPager.SetCurrentItem(ViewModel.Model.SelectedPhotoPosition, false);

            dialog.Window.SetBackgroundDrawable(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.LightSlateGray));
            dialog.Show();
            return dialog;
        }
    }
}
