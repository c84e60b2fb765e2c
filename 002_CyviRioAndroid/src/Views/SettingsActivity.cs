/*
 * A portrait activity that shows the main settings view model with the settings layout. NoHistory
 * keeps it off the back stack once the user leaves it. It sets the back chevron image, and turns
 * NavigateBackMessage from its own view model into a back press. It unsubscribes in OnDestroy.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyviRio.Core.Messages;
using CyviRio.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Xamarin.Facebook.Login.Widget;

namespace CyviRio.Android.Views
{

    [Activity(MainLauncher = false, Theme = "@style/CyviRio.Android", Icon = "@drawable/ic_launcher_wellalix", NoHistory = true, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class SettingsActivity : BaseActivity<MainSettingsViewModel>
    {
        /// <summary>
        /// Holding the token keeps the weak messenger subscription alive. Disposing it
        /// unsubscribes.
        /// </summary>
        private MvxSubscriptionToken _gobackToken;

        protected override int ActivityLayoutId
        {
            get { return Resource.Layout.settings; }
        }
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var button = FindViewById<ImageView>(Resource.Id.gobackBtn);
            // ContextCompat loads the drawable the same way across API levels.
            button.SetImageDrawable(global::Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.chevron_left));

            var messenger = Mvx.Resolve<IMvxMessenger>();
            // Back navigation from this activity's view model comes as a NavigateBackMessage and is
            // handled like a back press.
            _gobackToken = messenger.Subscribe<NavigateBackMessage>((sender) =>
            {
                // Only messages sent by this activity's own view model trigger the back press.
                // Others are ignored.
                if (sender.Sender == ViewModel)
                {
                    this.OnBackPressed();
                }
            }, MvxReference.Weak);
        }

        protected override void OnDestroy()
        {
            _gobackToken.Dispose();
            base.OnDestroy();
        }
    }
}
