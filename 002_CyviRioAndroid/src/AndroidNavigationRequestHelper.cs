/*
 * Carries a navigation request through an Android intent as an int extra: SetRequest writes it,
 * and HandleRequest, run later where the intent is received, moves it into the
 * NavigationRequestProvider resolved from MvvmCross.
 */
using Android.Content;
using CyviRio.Core.Navigation;
using MvvmCross.Platform;

namespace CyviRio.Android
{
    public class AndroidNavigationRequestHelper
    {
        public static void SetRequest(NavigationRequest navigationRequest, Intent intent)
        {
            intent.PutExtra("NAVIGATION_REQUEST_EXTRA", (int)navigationRequest);
        }

        public static void HandleRequest(Intent intent)
        {
            if (!intent.HasExtra("NAVIGATION_REQUEST_EXTRA"))
                return;

            NavigationRequestProvider navigationRequestProvider = Mvx.Resolve<NavigationRequestProvider>();


            navigationRequestProvider.NavigationRequest = (NavigationRequest)intent.GetIntExtra("NAVIGATION_REQUEST_EXTRA", (int)NavigationRequest.None);

            // Removing the extra makes a second HandleRequest call on this intent return early.
            intent.RemoveExtra("NAVIGATION_REQUEST_EXTRA");
        }
    }
}
