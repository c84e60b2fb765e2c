using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Animation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimatorListener']"
	[Register ("com/veldatra/simplecropview/animation/SimpleValueAnimatorListener", "", "Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListenerInvoker")]
	public interface ISimpleValueAnimatorListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimatorListener']/method[@name='onAnimationFinished' and count(parameter)=0]"
		[Register ("onAnimationFinished", "()V", "GetOnAnimationFinishedHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListenerInvoker, Xam.Droid.SimpleCropView")]
		void OnAnimationFinished ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimatorListener']/method[@name='onAnimationStarted' and count(parameter)=0]"
		[Register ("onAnimationStarted", "()V", "GetOnAnimationStartedHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListenerInvoker, Xam.Droid.SimpleCropView")]
		void OnAnimationStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimatorListener']/method[@name='onAnimationUpdated' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("onAnimationUpdated", "(F)V", "GetOnAnimationUpdated_FHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListenerInvoker, Xam.Droid.SimpleCropView")]
		void OnAnimationUpdated (float p0);

	}

}
