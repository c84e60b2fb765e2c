/*
 * Returns the Firebase Cloud Messaging registration token. It is read from FirebaseInstanceId on
 * every access and never cached here.
 */
using CyviRio.Core.Infrastructure;
using Firebase.Iid;

namespace CyviRio.Android.Infractructure
{
    public class FcmRegistrationTokenProvider : IFcmRegistrationTokenProvider
    {
        public string RegistrationId
        {
            get
            {
                return FirebaseInstanceId.Instance.Token;
            }
        }
    }
}
