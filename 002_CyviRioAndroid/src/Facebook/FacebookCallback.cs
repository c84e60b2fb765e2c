/*
 * Adapts the Facebook login callback to optional C# delegates; unset handlers are skipped.
 */
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using System;
using Java.Lang;

namespace CyviRio.Android.Facebook
{
	public class FacebookCallback : Java.Lang.Object, IFacebookCallback
	{
		public Action HandleCancel { get; set; }
		public Action<FacebookException> HandleError { get; set; }
		public Action<LoginResult> HandleSuccess { get; set; }

		public void OnCancel()
		{
			HandleCancel?.Invoke();
		}

		public void OnError(FacebookException error)
		{
			HandleError?.Invoke(error);
		}

		public void OnSuccess(Java.Lang.Object result)
		{
			// The untyped Java result is cast to LoginResult with JavaCast before the handler
			// receives it.
			HandleSuccess?.Invoke(result.JavaCast<LoginResult>());
		}
	}
}
