/*
 * Lets .NET code call Java objects that implement the crop view's animator and animator-listener
 * interfaces through JNI, and lets Java call back into .NET implementations of them. Each invoker
 * checks the handle's Java type before its base constructor runs, keeps a global reference to the
 * object's runtime class, and looks up each Java method ID on first use against that class.
 * Dispose releases that class reference. The static n_ methods and their cached delegates are the
 * entry points for calls coming from Java. The implementor creates its own Java peer and forwards
 * each listener callback to a .NET handler with a fixed sender.
 */
using System;
using Android.Animation;
using Com.Veldatra.Simplecropview.Animation;
using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Animation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimator']"
    [global::Android.Runtime.Register("com/veldatra/simplecropview/animation/SimpleValueAnimator", DoNotGenerateAcw = true)]
    internal partial class ISimpleValueAnimatorInvoker : global::Java.Lang.Object, global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator
    {

        /// <summary>
        /// Looked up once per type and used only by Validate to test whether a handle is an
        /// instance of the interface, unlike class_ref, which is the concrete class of one wrapped
        /// object.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass("com/veldatra/simplecropview/animation/SimpleValueAnimator");

        /// <summary>
        /// Global reference to this object's runtime class, created in the constructor and freed in
        /// Dispose; every lazy method-ID lookup below resolves against it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Gives the base class this instance's class reference; it reads as zero once Dispose has
        /// run.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ISimpleValueAnimatorInvoker); }
        }

        /// <summary>
        /// Validate runs inside the base-constructor argument, so a handle of the wrong Java type
        /// throws InvalidCastException before any state is set. The class comes back as a local
        /// reference, is promoted to a global one and the local is deleted, so no local slot is
        /// held after the constructor returns.
        /// </summary>
        public ISimpleValueAnimatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            var __class = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (__class);
            JNIEnv.DeleteLocalRef (__class);
        }
        
        public static new global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator> (handle, transfer);
        }
        
        /// <summary>
        /// Returns the handle unchanged so the check can sit directly in the base-constructor call.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.veldatra.simplecropview.animation.SimpleValueAnimator"));
            return handle;
        }
        
        /// <summary>
        /// Deletes the global class reference only if it is set, then zeroes it, so a second
        /// Dispose skips the delete before base disposal releases the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        /// <summary>
        /// Holds one marshalling delegate that every later request reuses, instead of building a
        /// new delegate each time.
        /// </summary>
        static Delegate cb_isAnimationStarted;
        #pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on the first request only; later calls return the cached instance.
        /// </summary>
        static Delegate GetIsAnimationStartedHandler ()
        {
            if (cb_isAnimationStarted == null)
                cb_isAnimationStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnimationStarted);
            return cb_isAnimationStarted;
        }
        
        /// <summary>
        /// Called from Java: wraps the raw this pointer with DoNotTransfer, so the JNI reference
        /// stays owned by the caller, then reads the property on the .NET implementation.
        /// </summary>
        static bool n_IsAnimationStarted (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            return __this.IsAnimationStarted;
        }
        #pragma warning restore 0169
        
        /// <summary>
        /// Cached method ID for this instance; zero means it has not been resolved yet.
        /// </summary>
        IntPtr id_isAnimationStarted;
        /// <summary>
        /// Resolves the method ID with the JNI signature "()Z", meaning no arguments and a boolean
        /// return, then invokes it on the wrapped handle.
        /// </summary>
        public unsafe bool IsAnimationStarted {
            get {
                if (id_isAnimationStarted == IntPtr.Zero)
                    id_isAnimationStarted = JNIEnv.GetMethodID (class_ref, "isAnimationStarted", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_isAnimationStarted);
            }
        }
        
        /// <summary>
        /// Cached delegate for the Java-to-.NET listener-registration path.
        /// </summary>
        static Delegate cb_addAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_;
        #pragma warning disable 0169
        static Delegate GetAddAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_Handler ()
        {
            if (cb_addAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_ == null)
                cb_addAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_);
            return cb_addAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_;
        }
        
        /// <summary>
        /// Both the target and the listener argument are wrapped with DoNotTransfer, so the Java
        /// side keeps ownership of both references while the .NET implementation receives the
        /// listener.
        /// </summary>
        static void n_AddAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener> (native_p0, JniHandleOwnership.DoNotTransfer); 
            __this.AddAnimatorListener (p0);
        }
        #pragma warning restore 0169
        
        IntPtr id_addAnimatorListener_Lcom_veldatra_simplecropview_animation_SimpleValueAnimatorListener_;
        
        /// <summary>
        /// Cached delegate for the cancel entry point, created once by GetCancelAnimationHandler.
        /// </summary>
        static Delegate cb_cancelAnimation;
        #pragma warning disable 0169
        static Delegate GetCancelAnimationHandler ()
        {
            if (cb_cancelAnimation == null)
                cb_cancelAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAnimation);
            return cb_cancelAnimation;
        }
        
        /// <summary>
        /// Forwards a Java cancel call to the .NET object found for the native this pointer.
        /// </summary>
        static void n_CancelAnimation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            __this.CancelAnimation ();
        }
        #pragma warning restore 0169
        
        IntPtr id_cancelAnimation;
        /// <summary>
        /// The signature "()V" means no arguments and a void return; the ID is resolved on the
        /// first call and reused afterwards.
        /// </summary>
        public unsafe void CancelAnimation ()
        {
            if (id_cancelAnimation == IntPtr.Zero)
                id_cancelAnimation = JNIEnv.GetMethodID (class_ref, "cancelAnimation", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_cancelAnimation);
        }
        
        /// <summary>
        /// Cached delegate for the start entry point; the J suffix matches the Java long parameter.
        /// </summary>
        static Delegate cb_startAnimation_J;
        #pragma warning disable 0169
        static Delegate GetStartAnimation_JHandler ()
        {
            if (cb_startAnimation_J == null)
                cb_startAnimation_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_StartAnimation_J);
            return cb_startAnimation_J;
        }
        
        /// <summary>
        /// The 64-bit value from Java is passed unchanged to StartAnimation on the .NET
        /// implementation.
        /// </summary>
        static void n_StartAnimation_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            __this.StartAnimation (p0);
        }
        #pragma warning restore 0169
        
        IntPtr id_startAnimation_J;
    }

    // event args
    public class AnimationUpdatedEventArgs: EventArgs
    {
        /// <summary>
        /// Progress value handed to OnAnimationUpdated; set only by the constructor.
        /// </summary>
        float p0;

        public float P0
        {
            get { return p0;}
        }
        
        public AnimationUpdatedEventArgs (float p0) {this.p0 = p0;}
        
    }
    /// <summary>
    /// Creating the Java peer takes two steps: StartCreateInstance makes the Java object through
    /// its no-argument constructor and hands its local reference to the base, then
    /// FinishCreateInstance completes construction once the managed Handle exists.
    /// </summary>
    [global::Android.Runtime.Register ("mono/com/veldatra/simplecropview/animation/SimpleValueAnimatorListenerImplementor")]
    internal sealed class ISimpleValueAnimatorListenerImplementor : global::Java.Lang.Object, global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener
    {
        /// <summary>
        /// Passed as the sender to every handler call; fixed at construction.
        /// </summary>
        object sender;
        
        public ISimpleValueAnimatorListenerImplementor (object sender) : 
                base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/veldatra/simplecropview/animation/SimpleValueAnimatorListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }
        
        /// <summary>
        /// A public delegate field rather than an event, so callers combine handlers with +=
        /// directly.
        /// </summary>
        public EventHandler OnAnimationFinishedHandler;
        public void OnAnimationFinished ()
        {
            // Copies the field to a local first, so a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler __h = OnAnimationFinishedHandler;
            if (__h != null)
                __h (sender, new EventArgs ());
        }
        
        public EventHandler OnAnimationStartedHandler;
        public void OnAnimationStarted ()
        {
            EventHandler __h = OnAnimationStartedHandler;
            if (__h != null)
                __h (sender, new EventArgs ());
        }
        
        public EventHandler<AnimationUpdatedEventArgs> OnAnimationUpdatedHandler;
        /// <summary>
        /// Each update allocates a new AnimationUpdatedEventArgs carrying p0 to the handlers.
        /// </summary>
        public void OnAnimationUpdated (float p0)
        {
            EventHandler<AnimationUpdatedEventArgs> __h = OnAnimationUpdatedHandler;
            if (__h != null)
                __h (sender, new AnimationUpdatedEventArgs (p0));
        }
        /// <summary>
        /// True only when all three handler fields are null, so a listener with nothing left to
        /// forward can be recognised.
        /// </summary>
        internal static bool __IsEmpty (ISimpleValueAnimatorListenerImplementor value)
        {
            return value.OnAnimationFinishedHandler == null && value.OnAnimationStartedHandler == null && value.OnAnimationUpdatedHandler == null;
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview.animation']/interface[@name='SimpleValueAnimatorListener']"
    [global::Android.Runtime.Register ("com/veldatra/simplecropview/animation/SimpleValueAnimatorListener", DoNotGenerateAcw=true)]
    internal partial class ISimpleValueAnimatorListenerInvoker : global::Java.Lang.Object, global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener
    {

        /// <summary>
        /// Used only by Validate; the methods resolve against the per-instance class_ref.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/veldatra/simplecropview/animation/SimpleValueAnimatorListener");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ISimpleValueAnimatorListenerInvoker); }
        }

        /// <summary>
        /// Same sequence as the animator invoker: type check first, then a global class reference
        /// kept and the local one dropped.
        /// </summary>
        public ISimpleValueAnimatorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            var __class = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (__class);
            JNIEnv.DeleteLocalRef (__class);
        }
        
        public static new global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener> (handle, transfer);
        }
        
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.veldatra.simplecropview.animation.SimpleValueAnimatorListener"));
            return handle;
        }
        
        /// <summary>
        /// Idempotent release of the class reference before base disposal.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        static Delegate cb_onAnimationFinished;
        #pragma warning disable 0169
        /// <summary>
        /// Lazily creates the shared delegate used when Java calls onAnimationFinished.
        /// </summary>
        static Delegate GetOnAnimationFinishedHandler ()
        {
            if (cb_onAnimationFinished == null)
                cb_onAnimationFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationFinished);
            return cb_onAnimationFinished;
        }
        
        /// <summary>
        /// Wraps the native this pointer without taking ownership and forwards the call to the .NET
        /// listener.
        /// </summary>
        static void n_OnAnimationFinished (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            __this.OnAnimationFinished ();
        }
        #pragma warning restore 0169
        
        IntPtr id_onAnimationFinished;
        /// <summary>
        /// Resolves "()V" on first use, then calls onAnimationFinished on the wrapped Java
        /// listener.
        /// </summary>
        public unsafe void OnAnimationFinished ()
        {
            if (id_onAnimationFinished == IntPtr.Zero)
                id_onAnimationFinished = JNIEnv.GetMethodID (class_ref, "onAnimationFinished", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onAnimationFinished);
        }
        
        static Delegate cb_onAnimationStarted;
        #pragma warning disable 0169
        static Delegate GetOnAnimationStartedHandler ()
        {
            if (cb_onAnimationStarted == null)
                cb_onAnimationStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationStarted);
            return cb_onAnimationStarted;
        }
        
        /// <summary>
        /// Java-to-.NET entry point for the started callback, using the same DoNotTransfer
        /// wrapping.
        /// </summary>
        static void n_OnAnimationStarted (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            __this.OnAnimationStarted ();
        }
        #pragma warning restore 0169
        
        IntPtr id_onAnimationStarted;
        /// <summary>
        /// Same lazy lookup and void call, targeting onAnimationStarted.
        /// </summary>
        public unsafe void OnAnimationStarted ()
        {
            if (id_onAnimationStarted == IntPtr.Zero)
                id_onAnimationStarted = JNIEnv.GetMethodID (class_ref, "onAnimationStarted", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onAnimationStarted);
        }
        
        static Delegate cb_onAnimationUpdated_F;
        #pragma warning disable 0169
        static Delegate GetOnAnimationUpdated_FHandler ()
        {
            if (cb_onAnimationUpdated_F == null)
                cb_onAnimationUpdated_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_OnAnimationUpdated_F);
            return cb_onAnimationUpdated_F;
        }
        
        /// <summary>
        /// The float from Java is passed unchanged to the .NET listener's OnAnimationUpdated.
        /// </summary>
        static void n_OnAnimationUpdated_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Animation.ISimpleValueAnimatorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
            __this.OnAnimationUpdated (p0);
        }
        #pragma warning restore 0169
        
        /// <summary>
        /// Cached method ID for the float update callback, zero until it is resolved.
        /// </summary>
        IntPtr id_onAnimationUpdated_F;
    }
}
