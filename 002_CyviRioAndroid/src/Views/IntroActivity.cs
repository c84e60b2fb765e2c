/*
 * Launcher activity that decides where a user starts and drives the Facebook login. On create it
 * hands the launch intent to the navigation and caller helpers and sets up the Facebook SDK
 * callback. It subscribes to LoginToFacebookMessage, then checks for a stored access token: with
 * none it shows the new-user intro, an expired token is refreshed first, and a valid token goes
 * straight to the view model. Login results return through OnActivityResult into the callback
 * manager. Back needs two presses within TIME_INTERVAL.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.OS;
using Android.Widget;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using CyviRio.Android.Facebook;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using Java.Util;
using Android.Support.V4.Content;
using Android.Views;
using CyviRio.Core.Messages;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Android.Views
{
    [Activity(MainLauncher = true, Theme = "@style/SplashTheme", NoHistory = false, Icon = "@drawable/ic_launcher_wellalix", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class IntroActivity : BaseActivity<IntroViewModel>
    {
        protected override int ActivityLayoutId => Resource.Layout.activity_intro;

        private static int TIME_INTERVAL = 2000; // # milliseconds, desired time passed between two back presses.
        public const string NAVIGATION_REQUEST_EXTRA = "NAVIGATION_REQUEST_EXTRA";
        public const string SOURCE_EXTRA = "SOURCE_EXTRA";
        public const string CALLER_NOTIFICATION_CODE_EXTRA = "CALLER_NOTIFICATION_CODE_EXTRA";

        /// <summary>
        /// Routes activity results to the login callback. It is created in InitFacebook and used in
        /// OnActivityResult, so InitFacebook must run before any result arrives.
        /// </summary>
        ICallbackManager callbackManager;
        private FacebookCallback facebookCallback;
        private MvxSubscriptionToken _loginToFacebookToken;
        private long mBackPressed;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // Crash-reporting breadcrumb; if the log call fails, the error goes to the console
                // and start-up continues.
                Firebase.Crash.FirebaseCrash.Log("Intro created");
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
            // Both helpers read the launch intent before any UI is set up. Later intents delivered
            // through OnNewIntent go only to the caller helper.
            AndroidNavigationRequestHelper.HandleRequest(Intent);
            IntroActivityCallerHelper.HandleIntent(Intent);

            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.main_yellow)));
            }

            // SDK initialization has to come before the current access token is read in
            // CheckIfUserIsAlreadyLoggedToFacebook.
            InitFacebook();
            // The core asks for the login by message. The token is kept in a field because a weak
            // subscription ends once the token is collected.
            _loginToFacebookToken = MvvmCross.Platform.Mvx.Resolve<IMvxMessenger>().Subscribe<LoginToFacebookMessage>((message) => LoginWithFacebook(), MvxReference.Weak);

            CheckIfUserIsAlreadyLoggedToFacebook();
            // The return value is not used here; the call matters only for its logging or
            // finishing.
            IsPlayServicesAvailable();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            IntroActivityCallerHelper.HandleIntent(intent);
        }

        public bool IsPlayServicesAvailable()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            // On success the check passes. An error the user can resolve is only logged, and any
            // other error finishes the activity. The return value is true only on success.
            if (resultCode != ConnectionResult.Success)
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                    System.Console.WriteLine(GoogleApiAvailability.Instance.GetErrorString(resultCode));
                else
                {
                    Finish();
                }
            return resultCode == ConnectionResult.Success;
        }

        private void InitFacebook()
        {
            FacebookSdk.SdkInitialize(this);

            callbackManager = CallbackManagerFactory.Create();
            // Cancel and error go straight to the view model, with the error reduced to its
            // localized message. Success goes through FacebookLoginHandleSuccess.
            facebookCallback = new FacebookCallback
            {
                HandleCancel = ViewModel.OnFacebookLoginCancel,
                HandleError = exception => ViewModel.OnFacebookLoginError(exception.LocalizedMessage),
                HandleSuccess = FacebookLoginHandleSuccess
            };

            LoginManager.Instance.RegisterCallback(callbackManager, facebookCallback);
        }

        /// <summary>
        /// Passes the new token to the view model, then reports the login. This runs only for
        /// interactive logins, not for a token found at start-up.
        /// </summary>
        private void FacebookLoginHandleSuccess(LoginResult result)
        {
            ViewModel.OnUserIsLoggedToFacebook(result.AccessToken.Token);
            ViewModel.ReportNewLogin();    
        }

        /// <summary>
        /// An expired token is refreshed asynchronously. OnCreate returns before the view model
        /// hears either the new token or the fallback to the intro.
        /// </summary>
        private void CheckIfUserIsAlreadyLoggedToFacebook()
        {
            var accessToken = Xamarin.Facebook.AccessToken.CurrentAccessToken;

            if (accessToken == null)
            {
                ViewModel.ShowIntroForNewUser();
            }
            else if (accessToken.IsExpired)
            {
                var callback = new AccessTokenRefreshCallback
                {
                    HandleSuccess = (token) => ViewModel.OnUserIsLoggedToFacebook(token.Token),
                    HandleFailed = () => ViewModel.ShowIntroForNewUser()
                };

                Xamarin.Facebook.AccessToken.RefreshCurrentAccessTokenAsync(callback);
            }
            else
            {
                ViewModel.OnUserIsLoggedToFacebook(accessToken.Token);
            }
        }

        /// <summary>
        /// Shows progress first, then opens the login UI with the configured read permissions. The
        /// outcome comes back through OnActivityResult to the registered callback.
        /// </summary>
        public void LoginWithFacebook()
        {
            ViewModel.ShowLoginInProgress();
            LoginManager.Instance.LogInWithReadPermissions(this, Core.Facebook.FacebookSettings.Permissions);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Every result is forwarded whatever its request code; the callback manager decides
            // which results belong to the login.
            callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }


        public override void OnBackPressed()
        {
            // The first press only shows the toast and stamps the time. A second press within 2000
            // ms finishes the activity.
            if (mBackPressed + TIME_INTERVAL > new Date().Time)
            {
                Finish();
                return;
            }
            else
            {
                Toast.MakeText(this, "Press again to exit", ToastLength.Short).Show();
                mBackPressed = new Date().Time;
            }
        }
    }


}
