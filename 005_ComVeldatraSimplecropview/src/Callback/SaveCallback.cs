using System;
using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Callback {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='SaveCallback']"
	[Register ("com/veldatra/simplecropview/callback/SaveCallback", "", "Com.Veldatra.Simplecropview.Callback.ISaveCallbackInvoker")]
	public interface ISaveCallback : ICallback {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='SaveCallback']/method[@name='onError' and count(parameter)=0]"
		[Register ("onError", "()V", "GetOnErrorHandler:Com.Veldatra.Simplecropview.Callback.ISaveCallbackInvoker, Xam.Droid.SimpleCropView")]
		new void OnError ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='SaveCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("onSuccess", "(Landroid/net/Uri;)V", "GetOnSuccess_Landroid_net_Uri_Handler:Com.Veldatra.Simplecropview.Callback.ISaveCallbackInvoker, Xam.Droid.SimpleCropView")]
		void OnSuccess (global::Android.Net.Uri p0);

	}

}
