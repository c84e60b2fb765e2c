/*
 * Registers for Firebase instance ID token refresh events and does nothing when the token
 * refreshes.
 */
using Firebase.Iid;
using Android.App;

namespace CyviRio.Android.Infractructure
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    class MyInstanceIDListenerService : FirebaseInstanceIdService
    {
        public override void OnTokenRefresh()
        {
        }
    }
}
