/*
 * Wraps a Java analytics event class through JNI. Managed code can create an event from a context,
 * a session id, an integration and an event name, or with no arguments, and can read its
 * integration type. Constructor and method IDs are resolved once and cached in static fields. The
 * constructors and the integration-type getter each take a different path when the managed object
 * is a subclass.
 */
using System;
using System.Text;
using Android.Content;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Internal
{
	[Register ("com/braintreepayments/api/internal/AnalyticsEvent", DoNotGenerateAcw = true)]
	public class AnalyticsEvent : Java.Lang.Object
	{
		/// <summary>
		/// Filled in by FindClass the first time class_ref is read, and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_ctor;
		static Delegate cb_getIntegrationType;
		static IntPtr id_getIntegrationType;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/braintreepayments/api/internal/AnalyticsEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AnalyticsEvent); }
		}

		protected AnalyticsEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AnalyticsEvent (Context context, string sessionId, string integration, string eventName)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Three Java string local references are created here and released together in the
			// finally block after the Java constructor call finishes or throws.
			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			IntPtr native_integration = JNIEnv.NewString (integration);
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				// The order must match the Java signature: context, session id, integration, event
				// name.
				JValue* args = stackalloc JValue [4];
				args [0] = new JValue (context);
				args [1] = new JValue (native_sessionId);
				args [2] = new JValue (native_integration);
				args [3] = new JValue (native_eventName);
				// On the subclass path, the Java counterpart of the managed type is created by
				// signature, so its overrides stay reachable from Java.
				if (GetType () != typeof (AnalyticsEvent)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", args),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, args),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sessionId);
				JNIEnv.DeleteLocalRef (native_integration);
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

		/// <summary>
		/// Passes an empty argument array and otherwise follows the same handle check, subclass
		/// path and cached-ID path as the four-argument overload.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public AnalyticsEvent ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (AnalyticsEvent)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		static Delegate GetGetIntegrationTypeHandler ()
		{
			if (cb_getIntegrationType == null)
				cb_getIntegrationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntegrationType);
			return cb_getIntegrationType;
		}

		/// <summary>
		/// Java-side entry for getIntegrationType on an object with a managed peer. It reads the
		/// managed property and returns a new Java string local reference to Java.
		/// </summary>
		static IntPtr n_GetIntegrationType (IntPtr jnienv, IntPtr native__this)
		{
			AnalyticsEvent __this = Java.Lang.Object.GetObject<AnalyticsEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.IntegrationType);
		}

		public virtual string IntegrationType {
			[Register ("getIntegrationType", "()Ljava/lang/String;", "GetGetIntegrationTypeHandler")]
			get {
				if (id_getIntegrationType == IntPtr.Zero)
					id_getIntegrationType = JNIEnv.GetMethodID (class_ref, "getIntegrationType", "()Ljava/lang/String;");

				// GetString turns the returned Java string into a managed string and, with
				// TransferLocalRef, releases the local reference. The subclass branch calls the
				// Java getter nonvirtually, so an override that calls base does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIntegrationType), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIntegrationType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
