/*
 * Lets C# code build, read and parcel a checkout request by forwarding each call over JNI to the
 * Java class com/braintreepayments/api/dropin/DropInRequest, which holds the real state. The Java
 * class reference and the method IDs used for direct calls are looked up on first use and kept in
 * static fields, so later calls skip the lookup. The setter-style methods pass one argument to
 * Java and wrap the returned Java object, so calls can be chained; the Is... getters,
 * DescribeContents and GetIntent read results back. Each wrapped instance method also has a static
 * n_ callback and a handler factory, which the runtime uses to route Java calls into C# overrides
 * when a managed subclass replaces a member. Calls made on a subclass use non-virtual JNI calls,
 * so they reach the Java code rather than looping back into the override.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using System;
using Android.Gms.Wallet;

namespace Com.Braintreepayments.Api.Dropin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/dropin/DropInRequest", DoNotGenerateAcw=true)]
	public class DropInRequest : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// JNI field ID of the static Java CREATOR field. It stays IntPtr.Zero until Creator is
		/// first read, and after that the same ID is reused.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// Reads the Java class's static CREATOR object on each access. Only the field ID is
		/// cached; the creator object itself is fetched and wrapped again each time.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// A field ID stays valid as long as the class stays loaded, so one lookup through
				// class_ref is enough for every later read.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// GetStaticObjectField returns a new JNI local reference. TransferLocalRef hands
				// that reference to the wrapper built on the next line, which releases it, so
				// nothing here deletes it by hand.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Mirrors a Java static constant as a C# const, so the string value is compiled straight
		/// into any caller that uses it instead of being read through JNI.
		/// </summary>
		[Register ("EXTRA_CHECKOUT_REQUEST")]
		public const string ExtraCheckoutRequest = "com.braintreepayments.api.EXTRA_CHECKOUT_REQUEST";

		/// <summary>
		/// Cached JNI handle for the Java class. FindClass fills it through the ref argument on the
		/// first call and returns the stored handle after that.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Java class that all method and field lookups in this type are resolved against. It is
		/// read before every lookup, but only the first read does the search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/braintreepayments/api/dropin/DropInRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementation is called when the object is a managed subclass. The
		/// call paths below pass it to the non-virtual JNI calls, so dispatch stops at this class
		/// and does not return to a subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance call. Equal means the object is exactly this
		/// type, so a plain virtual JNI call is used; any other value means a managed subclass, so
		/// the non-virtual path is taken.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DropInRequest); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a setter call below. The transfer value says whether the new wrapper takes over the
		/// JNI reference.
		/// </summary>
		protected DropInRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, filled the first time an exact
		/// DropInRequest is created from C#.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/constructor[@name='DropInRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DropInRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java object was created first and this managed
			// object is being attached to it; building a second Java object would leave two peers
			// for one C# object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own wrapper class, not of
				// DropInRequest, so that Java calls on it reach the subclass's overrides. That
				// path builds the object from the C# type and returns early.
				if (GetType () != typeof (DropInRequest)) {
					// StartCreateInstance allocates the Java object for the subclass type with the
					// "()V" signature, a constructor taking no arguments. SetHandle then takes
					// over the returned local reference.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above. Allocation and
					// construction are split so the handle is already stored before the
					// constructor runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Reached only for an exact DropInRequest. The "<init>" method ID is looked up
				// once and reused for every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates the Java DropInRequest; the handle must be set before
				// FinishCreateInstance runs the constructor on it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Calls the Java no-argument constructor on the object just allocated.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		/// <summary>
		/// Method ID of the Java constructor that takes an android.os.Parcel, cached on the first
		/// exact-type creation from a parcel.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Parcel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/constructor[@name='DropInRequest' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe DropInRequest (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue slot on the stack holds the single constructor argument. stackalloc
				// is the reason the constructor is marked unsafe; the slot is freed when the
				// method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// As in the no-argument constructor, a subclass gets a Java object of its own
				// wrapper class. The parcel argument is passed to that class's constructor with
				// the "(Landroid/os/Parcel;)V" signature.
				if (GetType () != typeof (DropInRequest)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Parcel;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Parcel;)V", __args);
					return;
				}

				// Looked up once. The signature must match the Java constructor exactly, or
				// GetMethodID fails for this class.
				if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
					id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Parcel constructor on the allocated object. Because the argument slot
				// holds the parcel's existing handle, there is no local reference here to release.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, __args);
			} finally {
			}
		}


		/// <summary>
		/// Delegate and method ID for isAndroidPayEnabled. The delegate serves calls coming from
		/// Java into C#, the ID serves calls going from C# to Java, and both are filled lazily.
		/// </summary>
		static Delegate cb_isAndroidPayEnabled;
		static IntPtr id_isAndroidPayEnabled;
#pragma warning disable 0169
		static Delegate GetIsAndroidPayEnabledHandler ()
		{
			// The delegate is created once and cached, so all registrations share one instance.
			// JNINativeWrapper wraps n_IsAndroidPayEnabled so managed exceptions are handled by
			// the runtime at the JNI boundary instead of escaping into Java unhandled.
			if (cb_isAndroidPayEnabled == null)
				cb_isAndroidPayEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAndroidPayEnabled);
			return cb_isAndroidPayEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point when Java calls isAndroidPayEnabled on a subclass's Java object. It finds
		/// the C# object for the Java handle and returns its property, which may be an override.
		/// </summary>
		static bool n_IsAndroidPayEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this belongs to the JNI call frame; the
			// wrapper must not release it.
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAndroidPayEnabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='isAndroidPayEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsAndroidPayEnabled {
			// "()Z" is the JNI signature for no arguments and a boolean result. The third argument
			// names the handler factory above.
			[Register ("isAndroidPayEnabled", "()Z", "GetIsAndroidPayEnabledHandler")]
			get {
				// The method ID is resolved against class_ref, not the object's own class, so it
				// always names the DropInRequest method.
				if (id_isAndroidPayEnabled == IntPtr.Zero)
					id_isAndroidPayEnabled = JNIEnv.GetMethodID (class_ref, "isAndroidPayEnabled", "()Z");
				try {

					// For an exact DropInRequest, a virtual call is enough. For a subclass, a
					// virtual call would reach the subclass's Java override, which calls back into
					// C#. If that override calls base, it would loop forever. The non-virtual call
					// runs the DropInRequest Java code directly. In that branch the method ID is
					// looked up on every call, not cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isAndroidPayEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAndroidPayEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same arrangement as the isAndroidPayEnabled members, for the isPayPalEnabled boolean
		/// getter.
		/// </summary>
		static Delegate cb_isPayPalEnabled;
		static IntPtr id_isPayPalEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Factory named in the getter's Register attribute and used only when a subclass overrides
		/// IsPayPalEnabled.
		/// </summary>
		static Delegate GetIsPayPalEnabledHandler ()
		{
			if (cb_isPayPalEnabled == null)
				cb_isPayPalEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPayPalEnabled);
			return cb_isPayPalEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# callback that returns the managed object's IsPayPalEnabled value, which may
		/// come from a subclass override.
		/// </summary>
		static bool n_IsPayPalEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPayPalEnabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='isPayPalEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsPayPalEnabled {
			[Register ("isPayPalEnabled", "()Z", "GetIsPayPalEnabledHandler")]
			get {
				if (id_isPayPalEnabled == IntPtr.Zero)
					id_isPayPalEnabled = JNIEnv.GetMethodID (class_ref, "isPayPalEnabled", "()Z");
				try {

					// Direct virtual call for the exact type; for subclasses, a non-virtual call
					// to the Java implementation so base access does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isPayPalEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPayPalEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate and method ID for the isVenmoEnabled getter, filled lazily like the other
		/// boolean getters.
		/// </summary>
		static Delegate cb_isVenmoEnabled;
		static IntPtr id_isVenmoEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Factory named in the IsVenmoEnabled Register attribute; it caches one wrapped delegate.
		/// </summary>
		static Delegate GetIsVenmoEnabledHandler ()
		{
			if (cb_isVenmoEnabled == null)
				cb_isVenmoEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVenmoEnabled);
			return cb_isVenmoEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# callback for isVenmoEnabled; the reference to this is borrowed, not owned.
		/// </summary>
		static bool n_IsVenmoEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVenmoEnabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='isVenmoEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsVenmoEnabled {
			[Register ("isVenmoEnabled", "()Z", "GetIsVenmoEnabledHandler")]
			get {
				if (id_isVenmoEnabled == IntPtr.Zero)
					id_isVenmoEnabled = JNIEnv.GetMethodID (class_ref, "isVenmoEnabled", "()Z");
				try {

					// Exact type uses a virtual call; subclasses call the Java implementation
					// non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isVenmoEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVenmoEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate and method ID for amount(String), the first of the setters that take a string
		/// and return a DropInRequest.
		/// </summary>
		static Delegate cb_amount_Ljava_lang_String_;
		static IntPtr id_amount_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Factory used when a subclass overrides Amount. Its delegate takes the JNIEnv pointer,
		/// the object and the string handle, and returns an object handle.
		/// </summary>
		static Delegate GetAmount_Ljava_lang_String_Handler ()
		{
			if (cb_amount_Ljava_lang_String_ == null)
				cb_amount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Amount_Ljava_lang_String_);
			return cb_amount_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for amount. The Java string is turned into a C# string, the managed
		/// Amount runs, and its result goes back to Java as a handle.
		/// </summary>
		static IntPtr n_Amount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a C# string without taking over the reference, which
			// stays owned by the JNI frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.Amount (p0);
			// Java expects a return value it may hold, so a new local reference to the returned
			// object's Java peer is created for it.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='amount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("amount", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetAmount_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest Amount (string p0)
		{
			// The long signature states that amount takes a java.lang.String and returns a
			// DropInRequest; the ID is looked up once and cached.
			if (id_amount_Ljava_lang_String_ == IntPtr.Zero)
				id_amount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "amount", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			// Creates a Java string copy of the C# argument as a local reference. It must be
			// released in the finally block below, or local references pile up while the thread
			// stays in native code.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument slot carries the new string's handle, not the C# string.
				__args [0] = new JValue (native_p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				// The returned Java object is wrapped with TransferLocalRef, so the wrapper takes
				// over the local reference from the call. Whether the Java side returns the same
				// object or a new one is decided there; this code wraps whatever handle comes
				// back.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_amount_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "amount", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs on success and on exception, so the temporary Java string never outlives
				// the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for androidPayAllowedCountriesForShipping, which takes a Java
		/// String array (a varargs parameter in Java).
		/// </summary>
		static Delegate cb_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_;
		static IntPtr id_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the array setter; its delegate receives the array as a JNI handle.
		/// </summary>
		static Delegate GetAndroidPayAllowedCountriesForShipping_arrayLjava_lang_String_Handler ()
		{
			if (cb_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_ == null)
				cb_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AndroidPayAllowedCountriesForShipping_arrayLjava_lang_String_);
			return cb_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for the array setter. The Java array is copied into a C# array, the
		/// managed method runs, and the C# array is copied back so any changes reach the Java
		/// caller.
		/// </summary>
		static IntPtr n_AndroidPayAllowedCountriesForShipping_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a C# string array holding the Java array's elements, for example a
			// Java array of two strings becomes a string[] of length 2.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.AndroidPayAllowedCountriesForShipping (p0);
			// The handle to return is taken before copying back, so the copy-back does not affect
			// what Java receives.
			var __rsval = JNIEnv.ToLocalJniHandle (__ret);
			// The copy-back is skipped when the Java argument was null and no C# array was made.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='androidPayAllowedCountriesForShipping' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("androidPayAllowedCountriesForShipping", "([Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetAndroidPayAllowedCountriesForShipping_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest AndroidPayAllowedCountriesForShipping (params string[] p0)
		{
			// The signature "([Ljava/lang/String;)..." means one String array argument and a
			// DropInRequest result.
			if (id_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_ == IntPtr.Zero)
				id_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "androidPayAllowedCountriesForShipping", "([Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			// Copies the params array into a new Java String array. A call such as
			// AndroidPayAllowedCountriesForShipping("A", "B") produces a Java array of length 2
			// holding those two strings.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				// Same exact-type or subclass dispatch as the other setters; the result wrapper
				// takes over the returned local reference.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_androidPayAllowedCountriesForShipping_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "androidPayAllowedCountriesForShipping", "([Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The array handle is only worked on when a C# array was passed; a null argument
				// skips both the copy-back and the release.
				if (p0 != null) {
					// Copies the Java array's elements back into the caller's C# array, so any
					// change the Java method made to the array is seen in C# too.
					JNIEnv.CopyArray (native_p0, p0);
					// Released only after the copy-back, because the copy needs the Java array to
					// still be alive.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate and method ID for androidPayCart, which takes a Google Play services wallet
		/// Cart object.
		/// </summary>
		static Delegate cb_androidPayCart_Lcom_google_android_gms_wallet_Cart_;
		static IntPtr id_androidPayCart_Lcom_google_android_gms_wallet_Cart_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the Cart setter, used when a subclass overrides AndroidPayCart.
		/// </summary>
		static Delegate GetAndroidPayCart_Lcom_google_android_gms_wallet_Cart_Handler ()
		{
			if (cb_androidPayCart_Lcom_google_android_gms_wallet_Cart_ == null)
				cb_androidPayCart_Lcom_google_android_gms_wallet_Cart_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AndroidPayCart_Lcom_google_android_gms_wallet_Cart_);
			return cb_androidPayCart_Lcom_google_android_gms_wallet_Cart_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for androidPayCart; the Cart handle is wrapped as a C# Cart before the
		/// managed method is called.
		/// </summary>
		static IntPtr n_AndroidPayCart_Lcom_google_android_gms_wallet_Cart_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Cart reference is borrowed from the JNI frame, so the wrapper does not take
			// ownership.
			global::Android.Gms.Wallet.Cart p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Wallet.Cart> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.AndroidPayCart (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='androidPayCart' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.Cart']]"
		[Register ("androidPayCart", "(Lcom/google/android/gms/wallet/Cart;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetAndroidPayCart_Lcom_google_android_gms_wallet_Cart_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest AndroidPayCart (global::Android.Gms.Wallet.Cart p0)
		{
			// Resolves androidPayCart(Cart) once and caches the ID.
			if (id_androidPayCart_Lcom_google_android_gms_wallet_Cart_ == IntPtr.Zero)
				id_androidPayCart_Lcom_google_android_gms_wallet_Cart_ = JNIEnv.GetMethodID (class_ref, "androidPayCart", "(Lcom/google/android/gms/wallet/Cart;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Cart is already a Java object, so its existing handle goes straight into the
				// argument slot and no temporary reference is created or released.
				__args [0] = new JValue (p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_androidPayCart_Lcom_google_android_gms_wallet_Cart_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "androidPayCart", "(Lcom/google/android/gms/wallet/Cart;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for androidPayPhoneNumberRequired(boolean).
		/// </summary>
		static Delegate cb_androidPayPhoneNumberRequired_Z;
		static IntPtr id_androidPayPhoneNumberRequired_Z;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the boolean setter; its delegate receives the flag as a C# bool.
		/// </summary>
		static Delegate GetAndroidPayPhoneNumberRequired_ZHandler ()
		{
			if (cb_androidPayPhoneNumberRequired_Z == null)
				cb_androidPayPhoneNumberRequired_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_AndroidPayPhoneNumberRequired_Z);
			return cb_androidPayPhoneNumberRequired_Z;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for androidPayPhoneNumberRequired; the bool arrives already converted,
		/// so only this needs wrapping.
		/// </summary>
		static IntPtr n_AndroidPayPhoneNumberRequired_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.AndroidPayPhoneNumberRequired (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='androidPayPhoneNumberRequired' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("androidPayPhoneNumberRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetAndroidPayPhoneNumberRequired_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest AndroidPayPhoneNumberRequired (bool p0)
		{
			// The "(Z)" in the signature marks a single boolean argument.
			if (id_androidPayPhoneNumberRequired_Z == IntPtr.Zero)
				id_androidPayPhoneNumberRequired_Z = JNIEnv.GetMethodID (class_ref, "androidPayPhoneNumberRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				JValue* __args = stackalloc JValue [1];
				// A bool is a plain value in the argument slot, so there is nothing to release
				// after the call.
				__args [0] = new JValue (p0);
				// Returns straight from each branch; the wrapper takes over the local reference
				// returned by the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_androidPayPhoneNumberRequired_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "androidPayPhoneNumberRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for androidPayShippingAddressRequired(boolean).
		/// </summary>
		static Delegate cb_androidPayShippingAddressRequired_Z;
		static IntPtr id_androidPayShippingAddressRequired_Z;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the shipping-address flag setter, used when a subclass overrides it.
		/// </summary>
		static Delegate GetAndroidPayShippingAddressRequired_ZHandler ()
		{
			if (cb_androidPayShippingAddressRequired_Z == null)
				cb_androidPayShippingAddressRequired_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_AndroidPayShippingAddressRequired_Z);
			return cb_androidPayShippingAddressRequired_Z;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path that passes the flag to the managed AndroidPayShippingAddressRequired
		/// and returns its result as a new local reference.
		/// </summary>
		static IntPtr n_AndroidPayShippingAddressRequired_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.AndroidPayShippingAddressRequired (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='androidPayShippingAddressRequired' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("androidPayShippingAddressRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetAndroidPayShippingAddressRequired_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest AndroidPayShippingAddressRequired (bool p0)
		{
			// Resolves the boolean setter once; the ID is reused on later exact-type calls.
			if (id_androidPayShippingAddressRequired_Z == IntPtr.Zero)
				id_androidPayShippingAddressRequired_Z = JNIEnv.GetMethodID (class_ref, "androidPayShippingAddressRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact type calls virtually; subclasses call the Java implementation
				// non-virtually so that base calls from an override do not recurse.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_androidPayShippingAddressRequired_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "androidPayShippingAddressRequired", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for clientToken(String).
		/// </summary>
		static Delegate cb_clientToken_Ljava_lang_String_;
		static IntPtr id_clientToken_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the clientToken setter used by subclass overrides.
		/// </summary>
		static Delegate GetClientToken_Ljava_lang_String_Handler ()
		{
			if (cb_clientToken_Ljava_lang_String_ == null)
				cb_clientToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ClientToken_Ljava_lang_String_);
			return cb_clientToken_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for clientToken: the Java string is copied into C#, passed to the
		/// managed method, and the result is returned as a handle.
		/// </summary>
		static IntPtr n_ClientToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.ClientToken (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='clientToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clientToken", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetClientToken_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest ClientToken (string p0)
		{
			// Resolves clientToken(String) once and caches the ID.
			if (id_clientToken_Ljava_lang_String_ == IntPtr.Zero)
				id_clientToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clientToken", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			// Temporary Java string for the argument; it is released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_clientToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clientToken", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the temporary Java string whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for collectDeviceData(boolean).
		/// </summary>
		static Delegate cb_collectDeviceData_Z;
		static IntPtr id_collectDeviceData_Z;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the collectDeviceData setter.
		/// </summary>
		static Delegate GetCollectDeviceData_ZHandler ()
		{
			if (cb_collectDeviceData_Z == null)
				cb_collectDeviceData_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_CollectDeviceData_Z);
			return cb_collectDeviceData_Z;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for collectDeviceData; only this needs a wrapper, the flag is passed
		/// through as is.
		/// </summary>
		static IntPtr n_CollectDeviceData_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.CollectDeviceData (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='collectDeviceData' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("collectDeviceData", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetCollectDeviceData_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest CollectDeviceData (bool p0)
		{
			// Resolves collectDeviceData(boolean) once.
			if (id_collectDeviceData_Z == IntPtr.Zero)
				id_collectDeviceData_Z = JNIEnv.GetMethodID (class_ref, "collectDeviceData", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The flag is copied into the argument slot by value; no JNI reference is created.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_collectDeviceData_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collectDeviceData", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for describeContents, part of the Parcelable contract this class
		/// implements.
		/// </summary>
		static Delegate cb_describeContents;
		static IntPtr id_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Factory for DescribeContents; its delegate returns an int, not a handle.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path that returns the managed DescribeContents result straight to Java as an
		/// int.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// "()I" means no arguments and an int result.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {

				// The int result needs no wrapping, so each branch returns the JNI call's value
				// directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for disableAndroidPay, a setter with no argument.
		/// </summary>
		static Delegate cb_disableAndroidPay;
		static IntPtr id_disableAndroidPay;
#pragma warning disable 0169
		/// <summary>
		/// Factory for DisableAndroidPay; the delegate takes only the JNIEnv pointer and this.
		/// </summary>
		static Delegate GetDisableAndroidPayHandler ()
		{
			if (cb_disableAndroidPay == null)
				cb_disableAndroidPay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DisableAndroidPay);
			return cb_disableAndroidPay;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for disableAndroidPay, returning the managed result as a new local
		/// reference.
		/// </summary>
		static IntPtr n_DisableAndroidPay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.DisableAndroidPay ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='disableAndroidPay' and count(parameter)=0]"
		[Register ("disableAndroidPay", "()Lcom/braintreepayments/api/dropin/DropInRequest;", "GetDisableAndroidPayHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest DisableAndroidPay ()
		{
			// Resolves disableAndroidPay once.
			if (id_disableAndroidPay == IntPtr.Zero)
				id_disableAndroidPay = JNIEnv.GetMethodID (class_ref, "disableAndroidPay", "()Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				// No argument array is needed since the Java method takes none; the returned
				// reference is taken over by the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_disableAndroidPay), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableAndroidPay", "()Lcom/braintreepayments/api/dropin/DropInRequest;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for disablePayPal, another argument-free setter.
		/// </summary>
		static Delegate cb_disablePayPal;
		static IntPtr id_disablePayPal;
#pragma warning disable 0169
		/// <summary>
		/// Factory for DisablePayPal, used when a subclass overrides it.
		/// </summary>
		static Delegate GetDisablePayPalHandler ()
		{
			if (cb_disablePayPal == null)
				cb_disablePayPal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DisablePayPal);
			return cb_disablePayPal;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path that calls the managed DisablePayPal and hands the result back to Java.
		/// </summary>
		static IntPtr n_DisablePayPal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.DisablePayPal ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='disablePayPal' and count(parameter)=0]"
		[Register ("disablePayPal", "()Lcom/braintreepayments/api/dropin/DropInRequest;", "GetDisablePayPalHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest DisablePayPal ()
		{
			if (id_disablePayPal == IntPtr.Zero)
				id_disablePayPal = JNIEnv.GetMethodID (class_ref, "disablePayPal", "()Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				// Same exact-type or subclass choice as the other argument-free setters.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_disablePayPal), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disablePayPal", "()Lcom/braintreepayments/api/dropin/DropInRequest;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for disableVenmo, the last argument-free setter.
		/// </summary>
		static Delegate cb_disableVenmo;
		static IntPtr id_disableVenmo;
#pragma warning disable 0169
		/// <summary>
		/// Factory for DisableVenmo, used when a subclass overrides it.
		/// </summary>
		static Delegate GetDisableVenmoHandler ()
		{
			if (cb_disableVenmo == null)
				cb_disableVenmo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DisableVenmo);
			return cb_disableVenmo;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path that calls the managed DisableVenmo and hands the result back to Java.
		/// </summary>
		static IntPtr n_DisableVenmo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.DisableVenmo ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='disableVenmo' and count(parameter)=0]"
		[Register ("disableVenmo", "()Lcom/braintreepayments/api/dropin/DropInRequest;", "GetDisableVenmoHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest DisableVenmo ()
		{
			if (id_disableVenmo == IntPtr.Zero)
				id_disableVenmo = JNIEnv.GetMethodID (class_ref, "disableVenmo", "()Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				// Exact type calls virtually; a subclass reaches the Java implementation
				// non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_disableVenmo), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableVenmo", "()Lcom/braintreepayments/api/dropin/DropInRequest;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for getIntent(Context), which returns an android.content.Intent
		/// instead of a DropInRequest.
		/// </summary>
		static Delegate cb_getIntent_Landroid_content_Context_;
		static IntPtr id_getIntent_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for GetIntent, used when a subclass overrides it.
		/// </summary>
		static Delegate GetGetIntent_Landroid_content_Context_Handler ()
		{
			if (cb_getIntent_Landroid_content_Context_ == null)
				cb_getIntent_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIntent_Landroid_content_Context_);
			return cb_getIntent_Landroid_content_Context_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for getIntent; the Context is wrapped, the managed GetIntent runs, and
		/// the Intent's handle is returned.
		/// </summary>
		static IntPtr n_GetIntent_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context reference is borrowed from the JNI frame, so the wrapper does not take
			// it over.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent __ret = __this.GetIntent (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='getIntent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getIntent", "(Landroid/content/Context;)Landroid/content/Intent;", "GetGetIntent_Landroid_content_Context_Handler")]
		public virtual unsafe global::Android.Content.Intent GetIntent (global::Android.Content.Context p0)
		{
			// The signature ties getIntent to a Context argument and an Intent result; it is
			// looked up once.
			if (id_getIntent_Landroid_content_Context_ == IntPtr.Zero)
				id_getIntent_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getIntent", "(Landroid/content/Context;)Landroid/content/Intent;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Context's existing Java handle is passed as is; no temporary reference is
				// made.
				__args [0] = new JValue (p0);
				global::Android.Content.Intent __ret;
				// The result is wrapped as an Intent that takes over the returned local reference;
				// it is a separate object from this request.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod  (Handle, id_getIntent_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIntent", "(Landroid/content/Context;)Landroid/content/Intent;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for paypalAdditionalScopes, which takes a java.util.List of
		/// strings.
		/// </summary>
		static Delegate cb_paypalAdditionalScopes_Ljava_util_List_;
		static IntPtr id_paypalAdditionalScopes_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for PaypalAdditionalScopes, used when a subclass overrides it.
		/// </summary>
		static Delegate GetPaypalAdditionalScopes_Ljava_util_List_Handler ()
		{
			if (cb_paypalAdditionalScopes_Ljava_util_List_ == null)
				cb_paypalAdditionalScopes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PaypalAdditionalScopes_Ljava_util_List_);
			return cb_paypalAdditionalScopes_Ljava_util_List_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for paypalAdditionalScopes; the Java list is presented as a C# IList
		/// before the managed method runs.
		/// </summary>
		static IntPtr n_PaypalAdditionalScopes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list without taking its reference, which stays owned by
			// the JNI frame.
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.PaypalAdditionalScopes (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='paypalAdditionalScopes' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("paypalAdditionalScopes", "(Ljava/util/List;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetPaypalAdditionalScopes_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest PaypalAdditionalScopes (global::System.Collections.Generic.IList<string> p0)
		{
			// The signature uses the raw java/util/List type; the string element type is known
			// only on the C# side.
			if (id_paypalAdditionalScopes_Ljava_util_List_ == IntPtr.Zero)
				id_paypalAdditionalScopes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "paypalAdditionalScopes", "(Ljava/util/List;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			// Builds a Java list from the C# list as a new local reference, which the finally
			// block below releases.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_paypalAdditionalScopes_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "paypalAdditionalScopes", "(Ljava/util/List;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the temporary list reference after the call, whether it returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for requestThreeDSecureVerification(boolean).
		/// </summary>
		static Delegate cb_requestThreeDSecureVerification_Z;
		static IntPtr id_requestThreeDSecureVerification_Z;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the boolean setter RequestThreeDSecureVerification.
		/// </summary>
		static Delegate GetRequestThreeDSecureVerification_ZHandler ()
		{
			if (cb_requestThreeDSecureVerification_Z == null)
				cb_requestThreeDSecureVerification_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_RequestThreeDSecureVerification_Z);
			return cb_requestThreeDSecureVerification_Z;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path that passes the flag to the managed RequestThreeDSecureVerification and
		/// returns its result as a handle.
		/// </summary>
		static IntPtr n_RequestThreeDSecureVerification_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.RequestThreeDSecureVerification (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='requestThreeDSecureVerification' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("requestThreeDSecureVerification", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetRequestThreeDSecureVerification_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest RequestThreeDSecureVerification (bool p0)
		{
			// Resolves requestThreeDSecureVerification once and caches the ID.
			if (id_requestThreeDSecureVerification_Z == IntPtr.Zero)
				id_requestThreeDSecureVerification_Z = JNIEnv.GetMethodID (class_ref, "requestThreeDSecureVerification", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The boolean goes into the argument slot by value; nothing needs releasing
				// afterwards.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_requestThreeDSecureVerification_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestThreeDSecureVerification", "(Z)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate and method ID for tokenizationKey(String).
		/// </summary>
		static Delegate cb_tokenizationKey_Ljava_lang_String_;
		static IntPtr id_tokenizationKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the TokenizationKey setter, used when a subclass overrides it.
		/// </summary>
		static Delegate GetTokenizationKey_Ljava_lang_String_Handler ()
		{
			if (cb_tokenizationKey_Ljava_lang_String_ == null)
				cb_tokenizationKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_TokenizationKey_Ljava_lang_String_);
			return cb_tokenizationKey_Ljava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for tokenizationKey: copies the Java string into C#, calls the managed
		/// method and returns its result as a handle.
		/// </summary>
		static IntPtr n_TokenizationKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret = __this.TokenizationKey (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='tokenizationKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("tokenizationKey", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;", "GetTokenizationKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.Dropin.DropInRequest TokenizationKey (string p0)
		{
			if (id_tokenizationKey_Ljava_lang_String_ == IntPtr.Zero)
				id_tokenizationKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tokenizationKey", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;");
			// Temporary Java copy of the string, released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Braintreepayments.Api.Dropin.DropInRequest __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallObjectMethod  (Handle, id_tokenizationKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tokenizationKey", "(Ljava/lang/String;)Lcom/braintreepayments/api/dropin/DropInRequest;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the temporary Java string whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for writeToParcel(Parcel, int), the Parcelable method that writes
		/// this request into a Parcel.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Factory for WriteToParcel. Its delegate is an Action because the Java method returns
		/// void.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-C# path for writeToParcel: the parcel is wrapped and the int flags become a
		/// ParcelableWriteFlags value before the managed method runs.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Braintreepayments.Api.Dropin.DropInRequest __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Dropin.DropInRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Parcel reference is borrowed from the JNI frame, so the wrapper does not take it
			// over.
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A plain cast keeps the bits as they are; for example Java's
			// PARCELABLE_WRITE_RETURN_VALUE, which is 1, becomes ParcelableWriteFlags.ReturnValue,
			// and 0 becomes None.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin']/class[@name='DropInRequest']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// "(Landroid/os/Parcel;I)V" means a Parcel and an int in, and no result.
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				// Two argument slots on the stack, in the order of the Java parameters: parcel
				// first, flags second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// JNI takes the flags as a plain int, so the enum is cast back to its underlying
				// value.
				__args [1] = new JValue ((int) p1);
				// With a void result, each branch only makes the call. Anything written goes into
				// the Parcel passed in.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
			}
		}

	}
}
