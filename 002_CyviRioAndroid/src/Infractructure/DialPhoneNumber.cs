/*
 * Opens the phone dialer with the given number filled in. The intent is started from the current
 * MvvmCross top activity, and nothing happens if there is none.
 */
using Android.Content;
using Android.Net;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android.Infractructure
{
    public class DialPhoneNumber : IDialPhoneNumber
    {
        public void Dial(string number)
        {
            var mvxAndroidCurrentTopActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            if (mvxAndroidCurrentTopActivity?.Activity == null)
            {
                return;
            }
            // The number goes into the tel: URI unchanged. ActionDial shows it to the user without
            // placing the call.
            var intent = new Intent(Intent.ActionDial, Uri.Parse($"tel:{number}"));
            mvxAndroidCurrentTopActivity.Activity.StartActivity(intent);
        }
    }
}
