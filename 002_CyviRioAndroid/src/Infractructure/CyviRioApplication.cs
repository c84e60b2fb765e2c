/*
 * Sets up the process-wide Android application object: at startup it initializes Firebase, then
 * configures and starts AppsFlyer tracking.
 */
using System;
using Android.App;
using Android.Runtime;
using Firebase.Analytics;

namespace CyviRio.Android.Infractructure
{
    [Application(Name = "com.cyvirio.droid.CyviRiolication")]
    public class CyviRioApplication : Application
    {
        public bool PlacePickerRequestSent { get; set; }

        FirebaseAnalytics firebaseAnalytics;

        /// <summary>
        /// Xamarin.Android needs this constructor to create the managed object for the application
        /// instance that Java creates.
        /// </summary>
        public CyviRioApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Firebase.FirebaseApp.InitializeApp(this);

            // Runs before StartTracking, so the project number is already set when tracking
            // begins.
            Com.Appsflyer.AppsFlyerLib.Instance.SetGCMProjectNumber(this, "YOUR_GCM_PROJECT_NUMBER");
            Com.Appsflyer.AppsFlyerLib.Instance.StartTracking(this, "YOUR_APPSFLYER_DEV_KEY");
        }
    }
}
