using Android.Content;
using Android.Net;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android.Infractructure
{
    public class OpenLocationOnMap : IOpenLocationOnMap
    {
        /// <summary>
        /// Does nothing when no activity is on top, since there is nothing to start the intent
        /// from.
        /// </summary>
        public void OpenLocation(double lat, double lng)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

            if (top?.Activity == null)
            {
                return;
            }

            // The coordinates are formatted with the invariant culture, so a decimal comma cannot
            // change the query.
            string url = System.FormattableString.Invariant($"https://www.google.com/maps/search/?api=1&query={lat},{lng}");
            var mapIntent = new Intent(Intent.ActionView, Uri.Parse(url));
            top.Activity.StartActivity(mapIntent);
        }
    }
}
