/*
 * Hosts the creator view model in a portrait activity that is kept out of history. It tints the
 * status bar with the main yellow color and needs two back presses within TIME_INTERVAL to close.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using CyviRio.Core;
using Java.Util;
using CyviRio.Core.ViewModels;


namespace CyviRio.Android.Views
{
    [Activity(Theme = "@style/CyviRio.Android", Icon = "@drawable/ic_launcher_wellalix", NoHistory = true, WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreatorActivity : BaseActivity<CreatorViewModel>
    {
        private static int TIME_INTERVAL = 2000; // # milliseconds, desired time passed between two back presses.
        private long mBackPressed;

        protected override int ActivityLayoutId => Resource.Layout.activity_creator;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                // Runs after the base OnCreate, so this color replaces the one the base set.
                Window.SetStatusBarColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.main_yellow)));
            }
        }

        public override void OnBackPressed()
        {
            // mBackPressed starts at 0, so the first press only shows the toast. Example: a press
            // at 10000 ms stores 10000. A second at 11500 finishes, since 12000 > 11500. One at
            // 12500 shows the toast again and restarts the window.
            if (mBackPressed + TIME_INTERVAL > new Date().Time)
            {
                Finish();
                return;
            }
            else Toast.MakeText(this, "Press again to exit.", ToastLength.Short).Show();

            mBackPressed = new Date().Time;

        }
    }
}
