using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='Callback']"
	[Register ("com/veldatra/simplecropview/callback/Callback", "", "Com.Veldatra.Simplecropview.Callback.ICallbackInvoker")]
	public interface ICallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='Callback']/method[@name='onError' and count(parameter)=0]"
		[Register ("onError", "()V", "GetOnErrorHandler:Com.Veldatra.Simplecropview.Callback.ICallbackInvoker, Xam.Droid.SimpleCropView")]
		void OnError ();

	}

}
