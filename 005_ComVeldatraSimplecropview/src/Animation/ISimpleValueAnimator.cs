/*
 * Declares the managed view of the Java interface
 * com/veldatra/simplecropview/animation/SimpleValueAnimator: a started flag plus methods to attach
 * an ISimpleValueAnimatorListener, cancel, and start with a long argument. Each member's Register
 * attribute gives the Java method name, its JNI signature and a handler on
 * ISimpleValueAnimatorInvoker, which the type-level attribute names as the type that calls into
 * Java objects implementing this interface. Because the interface and the listener type both
 * extend IJavaObject, implementations and the listeners passed to them each carry a Java handle.
 */
using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Animation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']"
	[Register ("com/veldatra/simplecropview/animation/SimpleValueAnimator", "", "Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorInvoker")]
	public interface ISimpleValueAnimator : IJavaObject {

		/// <summary>
		/// Exposed as a read-only property, but bound to the Java method isAnimationStarted with
		/// signature ()Z, a no-argument call returning boolean, not to a Java field.
		/// </summary>
		bool IsAnimationStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']/method[@name='isAnimationStarted' and count(parameter)=0]"
			[Register ("isAnimationStarted", "()Z", "GetIsAnimationStartedHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorInvoker, Xam.Droid.SimpleCropView")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']/method[@name='addAnimatorListener' and count(parameter)=1 and parameter[1][@type='com.veldatra.simplecropview.animation.SimpleValueAnimatorListener']]"
		[Register ("addAnimatorListener", "(Lcom/veldatra/simplecropview/animation/SimpleValueAnimatorListener;)V", "GetAddAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_Handler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorInvoker, Xam.Droid.SimpleCropView")]
		void AddAnimatorListener (global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']/method[@name='cancelAnimation' and count(parameter)=0]"
		[Register ("cancelAnimation", "()V", "GetCancelAnimationHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorInvoker, Xam.Droid.SimpleCropView")]
		void CancelAnimation ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']/method[@name='startAnimation' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("startAnimation", "(J)V", "GetStartAnimation_JHandler:Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorInvoker, Xam.Droid.SimpleCropView")]
		void StartAnimation (long p0);

	}

}
