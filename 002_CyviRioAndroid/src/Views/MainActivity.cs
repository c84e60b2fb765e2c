/*
 * Hosts the main screen's fragments. While resumed, it listens for NavigateBackMessage, acting
 * only on messages sent by its own view model, and for NavigateToDifferentSection, which sets the
 * view model's current tab. Back pops fragments while more than one is stacked; otherwise two
 * presses within TIME_INTERVAL close the activity. CheckPermissions asks for storage and then
 * camera, one at a time.
 */
using Android;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core;
using Android.Support.V4.App;
using Android.App;
using CyviRio.Core.Messages;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Android.Views
{
    [Activity(Theme = "@style/CyviRio.Android", Icon = "@drawable/ic_launcher_wellalix", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity<MainScreenViewModel>
    {
        private static int TIME_INTERVAL = 2000; // # milliseconds, desired time passed between two back presses.
        protected override int ActivityLayoutId => Resource.Layout.activity_main;

        private MvxSubscriptionToken _gobackToken;
        private MvxSubscriptionToken _naviagteToken;
        private long mBackPressed;

        /// <summary>
        /// Overrides the base rule. With more than one entry, the base pops a fragment; at one
        /// entry or none, the two-press check applies instead of finishing at once.
        /// </summary>
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 1)
            {
                base.OnBackPressed();
                return;
            }
            // Example: the first press at 5000 ms stores 5000, and a second at 6000 finishes since
            // 7000 > 6000.
            if (mBackPressed + TIME_INTERVAL > new Java.Util.Date().Time)
            {
                Finish();
                return;
            }
            else Toast.MakeText(this, " Press again to exit ", ToastLength.Short).Show();
            mBackPressed = new Java.Util.Date().Time;
          
        }

        protected override void OnResume()
        {
            base.OnResume();
            var messenger = MvvmCross.Platform.Mvx.Resolve<IMvxMessenger>();

            // Both subscriptions are created on each resume and disposed on each pause, so
            // messages are handled only while in the foreground. The token fields keep the
            // subscriptions alive in between.
            _gobackToken = messenger.Subscribe<NavigateBackMessage>((sender) =>
            {
                if (sender.Sender == ViewModel)
                {
                    OnBackPressed();
                }
            });

            _naviagteToken = messenger.Subscribe<NavigateToDifferentSection>((s) =>
            {
                ViewModel.CurrentTab = s.SelectedTab;
            });
        }

        protected override void OnPause()
        {
            _gobackToken.Dispose();
            _naviagteToken.Dispose();
            base.OnPause();
        }

        public void CheckPermissions()
        {
            // Example: if storage is not granted, only storage is requested. After it is granted,
            // OnRequestPermissionsResult runs this method again and camera is requested next. If
            // both are granted, nothing happens. Both requests use the same request code.
            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) == Permission.Granted)
            {
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
                }

            }
            else
            {
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.WriteExternalStorage }, 123);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Only a grant re-runs the check, so the camera request follows a storage grant and a
            // denial is not asked again.
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                CheckPermissions();
        }
    }
}
