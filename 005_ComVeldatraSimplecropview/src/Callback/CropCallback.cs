using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='CropCallback']"
	[Register ("com/veldatra/simplecropview/callback/CropCallback", "", "Com.Veldatra.Simplecropview.Callback.ICropCallbackInvoker")]
	public interface ICropCallback : ICallback {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='CropCallback']/method[@name='onError' and count(parameter)=0]"
		[Register ("onError", "()V", "GetOnErrorHandler:Com.Veldatra.Simplecropview.Callback.ICropCallbackInvoker, Xam.Droid.SimpleCropView")]
		new void OnError ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.callback']/interface[@name='CropCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("onSuccess", "(Landroid/graphics/Bitmap;)V", "GetOnSuccess_Landroid_graphics_Bitmap_Handler:Com.Veldatra.Simplecropview.Callback.ICropCallbackInvoker, Xam.Droid.SimpleCropView")]
		void OnSuccess (global::Android.Graphics.Bitmap p0);

	}

}
