using Android.Content;
using Android.Net;
using CyviRio.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android.Infractructure
{
    public class ExternalInteraction : IExternalInteraction
    {
        /// <summary>
        /// Opens the URL in whatever app handles viewing links; does nothing when no activity is
        /// on top.
        /// </summary>
        public void OpenUrl(string url)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

            if (top?.Activity == null)
            {
                return;
            }

            var intent = new Intent(Intent.ActionView, Uri.Parse(url));
            top.Activity.StartActivity(intent);
        }
    }
}
