using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='LoadCallback']"
	[Register ("com/veldatra/simplecropview/callback/LoadCallback", "", "Com.Veldatra.Simplecropview.Callback.ILoadCallbackInvoker")]
	public interface ILoadCallback : ICallback {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='LoadCallback']/method[@name='onError' and count(parameter)=0]"
		[Register ("onError", "()V", "GetOnErrorHandler:Com.Veldatra.Simplecropview.Callback.ILoadCallbackInvoker, Xam.Droid.SimpleCropView")]
		new void OnError ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='LoadCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Veldatra.Simplecropview.Callback.ILoadCallbackInvoker, Xam.Droid.SimpleCropView")]
		void OnSuccess ();

	}

}
