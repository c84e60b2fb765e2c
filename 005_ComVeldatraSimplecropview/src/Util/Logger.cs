/*
 * Wraps the Java class com/veldatra/simplecropview/util/Logger so managed code can read and write
 * its static boolean enabled field and create instances over JNI. The class reference, the field
 * ID and the constructor ID are each resolved once and cached in static IntPtr fields, zero
 * meaning not yet resolved.
 */
using System;
using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Util {
	[global::Android.Runtime.Register ("com/veldatra/simplecropview/util/Logger", DoNotGenerateAcw=true)]
	public class Logger : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI ID of the static enabled field; zero until the first get or set resolves it.
		/// </summary>
		static IntPtr enabled_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Logger']/field[@name='enabled']"
		[Register ("enabled")]
		public static bool Enabled {
			get {
				if (enabled_jfieldId == IntPtr.Zero)
					enabled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enabled", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, enabled_jfieldId);
			}
			set {
				if (enabled_jfieldId == IntPtr.Zero)
					enabled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enabled", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, enabled_jfieldId, value);
				} finally {
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the resolved class in java_class_handle and reuses it on later
				// calls.
				return JNIEnv.FindClass ("com/veldatra/simplecropview/util/Logger", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Logger); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// it.
		/// </summary>
		protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Logger']/constructor[@name='Logger' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Logger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java peer of its own type, so it is built from
				// GetType() instead of the Logger <init> ID.
				if (GetType () != typeof (Logger)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
