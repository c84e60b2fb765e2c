/*
 * Wraps a Java HTTP client class that extends the HttpClient binding. Managed code can build one
 * from an Authorization object and read a static user agent string. Both go through JNI, with
 * method IDs cached after the first lookup.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Internal
{
	[Register ("com/braintreepayments/api/internal/BraintreeHttpClient", DoNotGenerateAcw = true)]
	public class BraintreeHttpClient : HttpClient
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Lcom_braintreepayments_api_models_Authorization_;
		static IntPtr id_getUserAgent;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/braintreepayments/api/internal/BraintreeHttpClient", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BraintreeHttpClient); }
		}

		protected BraintreeHttpClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// A nonzero handle means Java already made the object. Otherwise a managed subclass is
		/// created by signature and this exact type by the cached constructor ID, with the handle
		/// bound before the Java constructor runs.
		/// </summary>
		[Register (".ctor", "(Lcom/braintreepayments/api/models/Authorization;)V", "")]
		public unsafe BraintreeHttpClient (Com.Braintreepayments.Api.Models.Authorization authorization)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (authorization);
			if (GetType () != typeof (BraintreeHttpClient)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Lcom/braintreepayments/api/models/Authorization;)V", args),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/braintreepayments/api/models/Authorization;)V", args);
				return;
			}

			if (id_ctor_Lcom_braintreepayments_api_models_Authorization_ == IntPtr.Zero)
				id_ctor_Lcom_braintreepayments_api_models_Authorization_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/braintreepayments/api/models/Authorization;)V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_braintreepayments_api_models_Authorization_, args),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_braintreepayments_api_models_Authorization_, args);
		}

		/// <summary>
		/// Being static, it calls the Java getUserAgent directly with no virtual or subclass
		/// branch; GetString converts the result and releases its local reference.
		/// </summary>
		public static string UserAgent {
			[Register ("getUserAgent", "()Ljava/lang/String;", "GetGetUserAgentHandler")]
			get {
				if (id_getUserAgent == IntPtr.Zero)
					id_getUserAgent = JNIEnv.GetStaticMethodID (class_ref, "getUserAgent", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getUserAgent), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
