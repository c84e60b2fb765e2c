/*
 * Wraps the Java class com/veldatra/simplecropview/util/Utils so managed code can read and write
 * its static int fields sInputImageHeight and sInputImageWidth, read the result of its static
 * getMaxSize method, and create instances over JNI. The class reference and each field, method and
 * constructor ID are resolved once and kept in static IntPtr fields, zero meaning not yet
 * resolved.
 */
using System;
using Android.Runtime;

namespace Com.Veldatra.Simplecropview.Util {
	[global::Android.Runtime.Register ("com/veldatra/simplecropview/util/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI ID of sInputImageHeight; the first get or set of SInputImageHeight resolves
		/// it and later accesses reuse it.
		/// </summary>
		static IntPtr sInputImageHeight_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Utils']/field[@name='sInputImageHeight']"
		[Register ("sInputImageHeight")]
		public static int SInputImageHeight {
			get {
				if (sInputImageHeight_jfieldId == IntPtr.Zero)
					sInputImageHeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInputImageHeight", "I");
				return JNIEnv.GetStaticIntField (class_ref, sInputImageHeight_jfieldId);
			}
			set {
				if (sInputImageHeight_jfieldId == IntPtr.Zero)
					sInputImageHeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInputImageHeight", "I");
				try {
					JNIEnv.SetStaticField (class_ref, sInputImageHeight_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached apart from the height ID, so resolving one field leaves this one at zero until
		/// SInputImageWidth is first used.
		/// </summary>
		static IntPtr sInputImageWidth_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Utils']/field[@name='sInputImageWidth']"
		[Register ("sInputImageWidth")]
		public static int SInputImageWidth {
			get {
				if (sInputImageWidth_jfieldId == IntPtr.Zero)
					sInputImageWidth_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInputImageWidth", "I");
				return JNIEnv.GetStaticIntField (class_ref, sInputImageWidth_jfieldId);
			}
			set {
				if (sInputImageWidth_jfieldId == IntPtr.Zero)
					sInputImageWidth_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInputImageWidth", "I");
				try {
					JNIEnv.SetStaticField (class_ref, sInputImageWidth_jfieldId, value);
				} finally {
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass caches the class in java_class_handle, which every member of this
				// wrapper shares.
				return JNIEnv.FindClass ("com/veldatra/simplecropview/util/Utils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Utils); }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns it.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Utils']/constructor[@name='Utils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java peer is created from its own type with signature
				// ()V; otherwise the cached Utils <init> ID is used.
				if (GetType () != typeof (Utils)) {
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

		static IntPtr id_getMaxSize;
		/// <summary>
		/// Backed by the static Java method getMaxSize rather than a field, so each read calls into
		/// Java; there is no setter.
		/// </summary>
		public static int MaxSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview.util']/class[@name='Utils']/method[@name='getMaxSize' and count(parameter)=0]"
			[Register ("getMaxSize", "()I", "GetGetMaxSizeHandler")]
			get {
				if (id_getMaxSize == IntPtr.Zero)
					id_getMaxSize = JNIEnv.GetStaticMethodID (class_ref, "getMaxSize", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getMaxSize);
				} finally {
				}
			}
		}

	}
}
