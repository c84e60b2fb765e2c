/*
 * Forwards Facebook access token refresh results to optional delegates; an unset handler is
 * skipped, and the failure exception is not passed on.
 */
using Xamarin.Facebook;
using System;
using Java.Lang;

namespace CyviRio.Android.Facebook
{
	public class AccessTokenRefreshCallback : Java.Lang.Object, AccessToken.IAccessTokenRefreshCallback
	{
		public Action<AccessToken> HandleSuccess { get; set; }

		public Action HandleFailed { get; set; }

		public void OnTokenRefreshFailed(FacebookException p0)
		{
			HandleFailed?.Invoke();
		}

		public void OnTokenRefreshed(AccessToken p0)
		{
			HandleSuccess?.Invoke(p0);
		}
	}
}
