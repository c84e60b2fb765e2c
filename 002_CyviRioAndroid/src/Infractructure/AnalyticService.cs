/*
 * Reports app events to both Firebase Analytics and AppsFlyer. The constructor takes the Firebase
 * instance for the given context and the AppsFlyer singleton. Each Report method builds a Firebase
 * Bundle and an AppsFlyer dictionary and logs the same event to both services inside one try
 * block. If the Firebase call throws, the AppsFlyer call for that event is skipped. Purchase,
 * login and wizard errors are written to the console. Notification errors are dropped without any
 * output.
 */
using System;
using Android.Content;
using Android.OS;
using Com.Appsflyer;
using CyviRio.Core.Infrastructure;
using Firebase.Analytics;
using System.Collections.Generic;

namespace CyviRio.Android.Infractructure
{
    public class AnalyticService : IAnalyticService
    {
        /// <summary>
        /// Kept because AppsFlyer's TrackEvent takes a context on every call, not only at
        /// construction.
        /// </summary>
        Context context;
        FirebaseAnalytics firebaseAnalytics;
        AppsFlyerLib appsFlyerLib;

        public AnalyticService(Context context)
        {
            this.context = context;
            this.firebaseAnalytics = FirebaseAnalytics.GetInstance(context);
            this.appsFlyerLib = AppsFlyerLib.Instance;
        }

        /// <summary>
        /// The currency is fixed to USD. Firebase gets the amount as a double. AppsFlyer gets a
        /// string with two decimals in the invariant culture, so 12.5m becomes "12.50" with a dot
        /// whatever the device locale.
        /// </summary>
        public void ReportPurchase(decimal amount)
        {
            try
            {
                Bundle bundle = new Bundle();
                bundle.PutString(FirebaseAnalytics.Param.Currency, "USD");
                bundle.PutDouble(FirebaseAnalytics.Param.Value, (double) amount);
                firebaseAnalytics.LogEvent(FirebaseAnalytics.Event.EcommercePurchase, bundle);

                IDictionary<string, Java.Lang.Object> purchaseData = new Dictionary<string, Java.Lang.Object>();
                purchaseData.Add("af_revenue", amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                purchaseData.Add("af_currency", "USD");
                appsFlyerLib.TrackEvent(this.context, "af_purchase", purchaseData);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
            }
        }

        public void ReportLogin()
        {
            try
            {
                Bundle bundle = new Bundle();
                firebaseAnalytics.LogEvent(FirebaseAnalytics.Event.Login, bundle);

                // Empty dictionary: the login event carries no parameters to AppsFlyer, just as
                // the Firebase bundle is empty.
                IDictionary<string, Java.Lang.Object> purchaseData = new Dictionary<string, Java.Lang.Object>();
                appsFlyerLib.TrackEvent(this.context, "af_login", purchaseData);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public void ReportWizardCompleted()
        {
            try
            {
                Bundle bundle = new Bundle();
                // A custom event name, shared by both services, since neither library defines a
                // standard one for it.
                firebaseAnalytics.LogEvent("USER_WIZARDCOMPLETED", bundle);

                IDictionary<string, Java.Lang.Object> purchaseData = new Dictionary<string, Java.Lang.Object>();
                appsFlyerLib.TrackEvent(this.context, "USER_WIZARDCOMPLETED", purchaseData);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public void ReportNotificationReceived(string code)
        {
            try
            {
                Bundle bundle = new Bundle();
                // A null code is left out of both payloads, so the event is still logged but
                // without a Code parameter.
                if(code != null)
                    bundle.PutString("Code", code);
                firebaseAnalytics.LogEvent("USER_PUSHRECEIVED", bundle);

                IDictionary<string, Java.Lang.Object> purchaseData = new Dictionary<string, Java.Lang.Object>();
                if (code != null)
                    purchaseData.Add("Code", code);
                appsFlyerLib.TrackEvent(this.context, "USER_PUSHRECEIVED", purchaseData);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same shape as ReportNotificationReceived, under the USER_PUSHCLICKED event name.
        /// </summary>
        public void ReportNotificationClicked(string code)
        {
            try
            {
                Bundle bundle = new Bundle();
                if (code != null)
                    bundle.PutString("Code", code);
                firebaseAnalytics.LogEvent("USER_PUSHCLICKED", bundle);

                IDictionary<string, Java.Lang.Object> purchaseData = new Dictionary<string, Java.Lang.Object>();
                if (code != null)
                    purchaseData.Add("Code", code);
                appsFlyerLib.TrackEvent(this.context, "USER_PUSHCLICKED", purchaseData);
            }
            catch (Exception)
            {
            }
        }
    }
}
