/*
 * Exposes a Java crop-image view, its three nested enums and its saved-state type to C#. Managed
 * reads such as ActualCropRect go to Java through JNI method and field IDs that are resolved
 * against class_ref. Java calls come back through a handler getter that builds a delegate, and an
 * n_ method that finds the managed peer and calls its virtual member. All JNI class handles, field
 * IDs, method IDs and delegates are static caches, filled on first use and shared by every
 * instance. A class handle must resolve before any ID lookup against it.
 */
using System;
using Android.Runtime;

namespace Com.Veldatra.Simplecropview
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']"
	[global::Android.Runtime.Register ("com/veldatra/simplecropview/CropImageView", DoNotGenerateAcw=true)]
	public partial class CropImageView : global::Android.Widget.ImageView {
		/// <summary>
		/// Binds the Java view com/veldatra/simplecropview/CropImageView to C#. Each wrapper holds
		/// a JNI handle to a Java instance, and the members below forward to the Java
		/// implementation through JNI. This field caches the global class reference. It hides the
		/// one inherited from ImageView, so each bound class keeps its own.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on the first read and keeps the result in java_class_handle.
		/// Later reads reuse that handle, so every ID lookup that goes through class_ref or
		/// ThresholdClass targets the same class object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/veldatra/simplecropview/CropImageView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the Java class for non-virtual calls. The getters below call a Java method on
		/// this class directly when the managed instance is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Decides which call path the getters take. For a plain CropImageView, GetType() equals
		/// this type and the call is virtual. For a class MyCrop : CropImageView the types differ,
		/// so the getter calls the Java implementation non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CropImageView); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class whether to take
		/// over the reference and release it later, or leave it with the caller.
		/// </summary>
		protected CropImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='CropMode']"
		[global::Android.Runtime.Register ("com/veldatra/simplecropview/CropImageView$CropMode", DoNotGenerateAcw=true)]
		public sealed class CropMode : global::Java.Lang.Enum {
			/// <summary>
			/// The nested enum binds a different Java class, so it uses new to keep its own handle,
			/// apart from the outer view's handle and from the one on Java.Lang.Enum.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// In the JNI name, $ separates the nested class from its outer class. A slash
					// or dot there would name a different class, and the lookup would fail.
					return JNIEnv.FindClass ("com/veldatra/simplecropview/CropImageView$CropMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Returns this enum's own class handle, so ID lookups for CropMode members do not go
			/// to the outer view's class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Matches typeof(CropMode). CropMode is sealed, so no managed subclass can make
			/// GetType() differ from this.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (CropMode); }
			}

			/// <summary>
			/// Reads the Java constant CIRCLE on every access. Only the field ID is cached; the
			/// wrapper returned is not stored in this class.
			/// </summary>
			[Register ("CIRCLE")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Circle {
				get {
					// IntPtr.Zero means the field ID has not been looked up yet. The first read
					// stores it, and later reads skip GetStaticFieldID.
					if (CIRCLE_jfieldId == IntPtr.Zero)
						CIRCLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CIRCLE", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					// Yields a JNI local reference to the constant, which is valid only inside the
					// current native frame until it is converted.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CIRCLE_jfieldId);
					// TransferLocalRef hands the local reference to the wrapper, which takes over
					// its release. Reading the property many times in a loop therefore does not
					// pile up local references.
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field CIRCLE_SQUARE becomes the property CircleSquare. JNI resolves the
			/// quoted string, not the C# name, so renaming the property does not affect the lookup.
			/// </summary>
			[Register ("CIRCLE_SQUARE")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode CircleSquare {
				get {
					// Uses its own cached ID, CIRCLE_SQUARE_jfieldId, so resolving one constant
					// does not resolve the others.
					if (CIRCLE_SQUARE_jfieldId == IntPtr.Zero)
						CIRCLE_SQUARE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CIRCLE_SQUARE", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CIRCLE_SQUARE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The descriptor names the enum class itself as the field type. GetStaticFieldID
			/// matches the name and this descriptor together, so a wrong descriptor fails even when
			/// the name is correct.
			/// </summary>
			[Register ("CUSTOM")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Custom {
				get {
					if (CUSTOM_jfieldId == IntPtr.Zero)
						CUSTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUSTOM_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy lookup for FIT_IMAGE. Underscores are dropped and words are title-cased,
			/// giving FitImage.
			/// </summary>
			[Register ("FIT_IMAGE")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode FitImage {
				get {
					if (FIT_IMAGE_jfieldId == IntPtr.Zero)
						FIT_IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIT_IMAGE", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIT_IMAGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads FREE through the FREE_jfieldId cache. The constant object itself stays owned
			/// by the Java class.
			/// </summary>
			[Register ("FREE")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Free {
				get {
					if (FREE_jfieldId == IntPtr.Zero)
						FREE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREE", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// RATIO_16_9 becomes Ratio169, so the digits run together in C#. The Java field name
			/// keeps them apart, and that name is the one JNI uses.
			/// </summary>
			[Register ("RATIO_16_9")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Ratio169 {
				get {
					if (RATIO_16_9_jfieldId == IntPtr.Zero)
						RATIO_16_9_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_16_9", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RATIO_16_9_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Ratio34 and Ratio43 differ only in digit order. They read different Java fields,
			/// RATIO_3_4 and RATIO_4_3, so swapping them in calling code passes a different
			/// constant.
			/// </summary>
			[Register ("RATIO_3_4")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Ratio34 {
				get {
					if (RATIO_3_4_jfieldId == IntPtr.Zero)
						RATIO_3_4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_3_4", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RATIO_3_4_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads RATIO_4_3, the counterpart of Ratio34 above, through its own field-ID cache.
			/// </summary>
			[Register ("RATIO_4_3")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Ratio43 {
				get {
					if (RATIO_4_3_jfieldId == IntPtr.Zero)
						RATIO_4_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_4_3", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RATIO_4_3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// RATIO_9_16 maps to Ratio916. Compare Ratio169, which reads RATIO_16_9 with the
			/// numbers in the other order.
			/// </summary>
			[Register ("RATIO_9_16")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Ratio916 {
				get {
					if (RATIO_9_16_jfieldId == IntPtr.Zero)
						RATIO_9_16_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_9_16", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RATIO_9_16_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads SQUARE. This is the last of the ten CropMode constants, each backed by one
			/// field-ID cache at the end of the class.
			/// </summary>
			[Register ("SQUARE")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.CropMode Square {
				get {
					if (SQUARE_jfieldId == IntPtr.Zero)
						SQUARE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SQUARE", "Lcom/veldatra/simplecropview/CropImageView$CropMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SQUARE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Being internal, this constructor cannot be called outside the assembly. Other code
			/// gets CropMode instances from the static properties or from Values().
			/// </summary>
			internal CropMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_getId;
			/// <summary>
			/// Returns the int that Java getId() reports for this constant. The value is fetched
			/// from Java on each read and not kept on the managed side.
			/// </summary>
			public int Id {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='CropMode']/method[@name='getId' and count(parameter)=0]"
				[Register ("getId", "()I", "GetGetIdHandler")]
				get {
					// The method ID is looked up once against class_ref and then reused for every
					// CropMode instance, since JNI method IDs belong to the class rather than to
					// an object.
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
					try {
						// A plain virtual call is enough here. CropMode is sealed, so the
						// non-virtual branch used by the view's getters cannot apply.
						return JNIEnv.CallIntMethod (Handle, id_getId);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;

			/// <summary>
			/// Cache for the ID of the static Java method values(). It is zero until Values() runs
			/// for the first time.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='CropMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/veldatra/simplecropview/CropImageView$CropMode;", "")]
			public static unsafe global::Com.Veldatra.Simplecropview.CropImageView.CropMode[] Values ()
			{
				// GetStaticMethodID is used rather than GetMethodID because values() is static.
				// The descriptor "()[L...;" means no arguments and an array of CropMode returned.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/veldatra/simplecropview/CropImageView$CropMode;");
				try {
					// CallStaticObjectMethod returns a local reference to a Java array. GetArray
					// wraps each element as CropMode, and TransferLocalRef hands the array
					// reference over to be released. Each call builds a new managed array in the
					// order Java's values() reports.
					return (global::Com.Veldatra.Simplecropview.CropImageView.CropMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Veldatra.Simplecropview.CropImageView.CropMode));
				} finally {
				}
			}

			/// <summary>
			/// Field-ID caches for the ten CropMode constants. Each is read and written only by its
			/// matching property.
			/// </summary>
			static IntPtr CIRCLE_jfieldId;

			static IntPtr CIRCLE_SQUARE_jfieldId;

			static IntPtr CUSTOM_jfieldId;

			static IntPtr FIT_IMAGE_jfieldId;

			static IntPtr FREE_jfieldId;

			static IntPtr RATIO_16_9_jfieldId;

			static IntPtr RATIO_3_4_jfieldId;

			static IntPtr RATIO_4_3_jfieldId;

			static IntPtr RATIO_9_16_jfieldId;

			static IntPtr SQUARE_jfieldId;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='RotateDegrees']"
		[global::Android.Runtime.Register ("com/veldatra/simplecropview/CropImageView$RotateDegrees", DoNotGenerateAcw=true)]
		public sealed class RotateDegrees : global::Java.Lang.Enum {
			/// <summary>
			/// Keeps RotateDegrees' own class handle, separate from CropMode's and from the outer
			/// view's.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// Resolves CropImageView$RotateDegrees. Every field and method lookup in this
					// enum depends on the handle this returns.
					return JNIEnv.FindClass ("com/veldatra/simplecropview/CropImageView$RotateDegrees", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets the base class resolve members against RotateDegrees' Java class rather than
			/// the generic enum class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RotateDegrees); }
			}

			/// <summary>
			/// ROTATE_180D maps to Rotate180d; the trailing D becomes lower-case after the digits.
			/// JNI sees only the quoted string.
			/// </summary>
			[Register ("ROTATE_180D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees Rotate180d {
				get {
					if (ROTATE_180D_jfieldId == IntPtr.Zero)
						ROTATE_180D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_180D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_180D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ROTATE_270D through ROTATE_270D_jfieldId, using the same lazy lookup as the
			/// other constants.
			/// </summary>
			[Register ("ROTATE_270D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees Rotate270d {
				get {
					if (ROTATE_270D_jfieldId == IntPtr.Zero)
						ROTATE_270D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_270D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_270D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ROTATE_90D. The field ID is resolved on the first read and reused afterwards.
			/// </summary>
			[Register ("ROTATE_90D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees Rotate90d {
				get {
					if (ROTATE_90D_jfieldId == IntPtr.Zero)
						ROTATE_90D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_90D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_90D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The M in ROTATE_M180D stays in the property name RotateM180d. The three M constants
			/// are separate Java fields from the constants without M, so each has its own cache.
			/// </summary>
			[Register ("ROTATE_M180D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees RotateM180d {
				get {
					if (ROTATE_M180D_jfieldId == IntPtr.Zero)
						ROTATE_M180D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_M180D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_M180D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ROTATE_M270D. A wrong descriptor would make the first read fail rather than
			/// return a default.
			/// </summary>
			[Register ("ROTATE_M270D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees RotateM270d {
				get {
					if (ROTATE_M270D_jfieldId == IntPtr.Zero)
						ROTATE_M270D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_M270D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_M270D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ROTATE_M90D, the last of the six RotateDegrees constants.
			/// </summary>
			[Register ("ROTATE_M90D")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees RotateM90d {
				get {
					if (ROTATE_M90D_jfieldId == IntPtr.Zero)
						ROTATE_M90D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_M90D", "Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_M90D_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal, as in CropMode. Outside code obtains instances only through the six
			/// properties or Values().
			/// </summary>
			internal RotateDegrees (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method-ID cache for getValue(), shared by all RotateDegrees instances.
			/// </summary>
			static IntPtr id_getValue;
			/// <summary>
			/// Returns the int from Java getValue() for this constant. The "()I" descriptor means
			/// no arguments and an int result.
			/// </summary>
			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='RotateDegrees']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					try {
						// Calls the method virtually on Handle. RotateDegrees is sealed, so no
						// subclass branch is needed.
						return JNIEnv.CallIntMethod (Handle, id_getValue);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;

			/// <summary>
			/// Cache for the static values() method ID of RotateDegrees. It is separate from the
			/// caches in CropMode and ShowMode.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='RotateDegrees']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;", "")]
			public static unsafe global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees[] Values ()
			{
				// The descriptor's array element type must be RotateDegrees. Reusing CropMode's
				// descriptor here would fail the lookup.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/veldatra/simplecropview/CropImageView$RotateDegrees;");
				try {
					// Converts the returned Java array element by element into RotateDegrees
					// wrappers and releases the array's local reference through TransferLocalRef.
					return (global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees));
				} finally {
				}
			}

			/// <summary>
			/// Field-ID caches for the six RotateDegrees constants. Each one is filled by its own
			/// property.
			/// </summary>
			static IntPtr ROTATE_180D_jfieldId;

			static IntPtr ROTATE_270D_jfieldId;

			static IntPtr ROTATE_90D_jfieldId;

			static IntPtr ROTATE_M180D_jfieldId;

			static IntPtr ROTATE_M270D_jfieldId;

			static IntPtr ROTATE_M90D_jfieldId;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='SavedState']"
		[global::Android.Runtime.Register ("com/veldatra/simplecropview/CropImageView$SavedState", DoNotGenerateAcw=true)]
		public class SavedState : global::Android.Views.View.BaseSavedState {
			/// <summary>
			/// SavedState's own class handle. SavedState is not sealed, unlike the three enums, so
			/// it keeps a protected constructor for subclasses.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// Resolves CropImageView$SavedState. Creator's field lookup depends on this
					// class handle.
					return JNIEnv.FindClass ("com/veldatra/simplecropview/CropImageView$SavedState", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the base class for non-virtual dispatch. It matters here because SavedState
			/// can be subclassed.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SavedState); }
			}

			/// <summary>
			/// Field-ID cache for the static CREATOR field. It is filled on the first read of
			/// Creator.
			/// </summary>
			static IntPtr CREATOR_jfieldId;

			/// <summary>
			/// new hides BaseSavedState's Creator. Reading SavedState.Creator returns this class's
			/// own CREATOR field, not the base one.
			/// </summary>
			[Register ("CREATOR")]
			public static new global::Android.OS.IParcelableCreator Creator {
				get {
					if (CREATOR_jfieldId == IntPtr.Zero)
						CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
					// Wraps the returned reference as the IParcelableCreator interface. Callers
					// use it through that interface rather than through a concrete class.
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Protected so that subclasses of SavedState can wrap an existing Java object through
			/// the base chain.
			/// </summary>
			protected SavedState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='ShowMode']"
		[global::Android.Runtime.Register ("com/veldatra/simplecropview/CropImageView$ShowMode", DoNotGenerateAcw=true)]
		public sealed class ShowMode : global::Java.Lang.Enum {
			/// <summary>
			/// ShowMode's own class handle. It is hidden with new like the other nested types.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// Resolves CropImageView$ShowMode. The three constants and the Id getter all
					// look up against this class.
					return JNIEnv.FindClass ("com/veldatra/simplecropview/CropImageView$ShowMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Returns the ShowMode class, so member lookups done by the base class stay on this
			/// enum.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ShowMode); }
			}

			/// <summary>
			/// NOT_SHOW becomes NotShow. Reading it performs one static-field read through JNI
			/// after the first lookup.
			/// </summary>
			[Register ("NOT_SHOW")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.ShowMode NotShow {
				get {
					if (NOT_SHOW_jfieldId == IntPtr.Zero)
						NOT_SHOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SHOW", "Lcom/veldatra/simplecropview/CropImageView$ShowMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_SHOW_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.ShowMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads SHOW_ALWAYS through its own field-ID cache.
			/// </summary>
			[Register ("SHOW_ALWAYS")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.ShowMode ShowAlways {
				get {
					if (SHOW_ALWAYS_jfieldId == IntPtr.Zero)
						SHOW_ALWAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHOW_ALWAYS", "Lcom/veldatra/simplecropview/CropImageView$ShowMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHOW_ALWAYS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.ShowMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads SHOW_ON_TOUCH, the third of the three ShowMode constants.
			/// </summary>
			[Register ("SHOW_ON_TOUCH")]
			public static global::Com.Veldatra.Simplecropview.CropImageView.ShowMode ShowOnTouch {
				get {
					if (SHOW_ON_TOUCH_jfieldId == IntPtr.Zero)
						SHOW_ON_TOUCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHOW_ON_TOUCH", "Lcom/veldatra/simplecropview/CropImageView$ShowMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHOW_ON_TOUCH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.ShowMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal; ShowMode instances come from the three properties or from Values().
			/// </summary>
			internal ShowMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method-ID cache for ShowMode.getId. It is distinct from CropMode's id_getId, because
			/// IDs belong to their own class.
			/// </summary>
			static IntPtr id_getId;
			/// <summary>
			/// Returns Java's getId() for this ShowMode constant; nothing is cached on the managed
			/// side.
			/// </summary>
			public int Id {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='ShowMode']/method[@name='getId' and count(parameter)=0]"
				[Register ("getId", "()I", "GetGetIdHandler")]
				get {
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
					try {
						// Virtual call on Handle; ShowMode is sealed, so there is no subclass
						// path.
						return JNIEnv.CallIntMethod (Handle, id_getId);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;

			/// <summary>
			/// Cache for ShowMode's static values() method ID.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/class[@name='ShowMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/veldatra/simplecropview/CropImageView$ShowMode;", "")]
			public static unsafe global::Com.Veldatra.Simplecropview.CropImageView.ShowMode[] Values ()
			{
				// The descriptor returns an array of ShowMode. The cache is filled on the first
				// call to Values().
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/veldatra/simplecropview/CropImageView$ShowMode;");
				try {
					// Builds a managed ShowMode array from the Java array and hands the array's
					// local reference to the conversion through TransferLocalRef.
					return (global::Com.Veldatra.Simplecropview.CropImageView.ShowMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Veldatra.Simplecropview.CropImageView.ShowMode));
				} finally {
				}
			}

			/// <summary>
			/// Field-ID caches for the three ShowMode constants, each filled by its own property.
			/// </summary>
			static IntPtr NOT_SHOW_jfieldId;

			static IntPtr SHOW_ALWAYS_jfieldId;

			static IntPtr SHOW_ON_TOUCH_jfieldId;
		}
		/// <summary>
		/// Holds the delegate given to JNI for getActualCropRect. Keeping it in a static field
		/// stops the garbage collector from reclaiming a delegate that native code may still call.
		/// </summary>
		static Delegate cb_getActualCropRect;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ActualCropRect names this method by the string
		/// "GetGetActualCropRectHandler". Renaming the method without changing that string breaks
		/// the link between Java and the managed override.
		/// </summary>
		static Delegate GetGetActualCropRectHandler ()
		{
			// Created only on the first request. JNINativeWrapper.CreateDelegate wraps
			// n_GetActualCropRect so that managed exceptions are handled at the JNI boundary.
			if (cb_getActualCropRect == null)
				cb_getActualCropRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActualCropRect);
			return cb_getActualCropRect;
		}

		/// <summary>
		/// Target of Java calls to getActualCropRect. jnienv is the JNI environment and
		/// native__this is the Java object. Func&lt;IntPtr, IntPtr, IntPtr&gt; is the pair env and
		/// this, plus the returned reference.
		/// </summary>
		static IntPtr n_GetActualCropRect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming reference belongs to the JNI frame of this call.
			// Taking it over would release a reference that Java still owns.
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which may be a subclass override, and turns the result
			// into a new local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.ActualCropRect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getActualCropRect. Only the virtual branch of the getter uses it.
		/// </summary>
		static IntPtr id_getActualCropRect;
		/// <summary>
		/// Returns the crop rectangle reported by Java's getActualCropRect, wrapped as a managed
		/// RectF.
		/// </summary>
		public virtual unsafe global::Android.Graphics.RectF ActualCropRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/method[@name='getActualCropRect' and count(parameter)=0]"
			[Register ("getActualCropRect", "()Landroid/graphics/RectF;", "GetGetActualCropRectHandler")]
			get {
				// Looked up once against class_ref and then reused by all instances whose type is
				// exactly CropImageView.
				if (id_getActualCropRect == IntPtr.Zero)
					id_getActualCropRect = JNIEnv.GetMethodID (class_ref, "getActualCropRect", "()Landroid/graphics/RectF;");
				// The non-virtual branch below resolves its method ID against ThresholdClass on
				// every call instead of using id_getActualCropRect.
				try {

					// If the type is exactly CropImageView, the call is virtual. For a managed
					// subclass, the call is non-virtual, so the Java implementation runs. A
					// subclass override that calls base therefore does not loop back into itself
					// through n_GetActualCropRect.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (JNIEnv.CallObjectMethod  (Handle, id_getActualCropRect), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActualCropRect", "()Landroid/graphics/RectF;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getCroppedBitmap. It is filled once by GetGetCroppedBitmapHandler and
		/// never cleared by this class.
		/// </summary>
		static Delegate cb_getCroppedBitmap;
#pragma warning disable 0169
		/// <summary>
		/// Named by the string "GetGetCroppedBitmapHandler" in the Register attribute on
		/// CroppedBitmap; the two must stay in step.
		/// </summary>
		static Delegate GetGetCroppedBitmapHandler ()
		{
			// On the first call, wraps n_GetCroppedBitmap as a Func of env, this and the returned
			// reference.
			if (cb_getCroppedBitmap == null)
				cb_getCroppedBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCroppedBitmap);
			return cb_getCroppedBitmap;
		}

		/// <summary>
		/// Runs when Java calls getCroppedBitmap on an object that has a managed peer. It forwards
		/// to the managed property so that an override takes effect.
		/// </summary>
		static IntPtr n_GetCroppedBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A local reference is made for the returned Bitmap because Java expects a reference
			// valid in its own frame, not the managed wrapper's handle.
			return JNIEnv.ToLocalJniHandle (__this.CroppedBitmap);
		}
#pragma warning restore 0169

		static IntPtr id_getCroppedBitmap;
		/// <summary>
		/// Returns the Bitmap produced by Java's getCroppedBitmap. The descriptor
		/// "()Landroid/graphics/Bitmap;" means no arguments and a Bitmap result.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap CroppedBitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/method[@name='getCroppedBitmap' and count(parameter)=0]"
			[Register ("getCroppedBitmap", "()Landroid/graphics/Bitmap;", "GetGetCroppedBitmapHandler")]
			get {
				// Cached method ID for the virtual path; it is resolved against class_ref on the
				// first read.
				if (id_getCroppedBitmap == IntPtr.Zero)
					id_getCroppedBitmap = JNIEnv.GetMethodID (class_ref, "getCroppedBitmap", "()Landroid/graphics/Bitmap;");
				try {

					// Same split as ActualCropRect. An exact CropImageView calls virtually, and a
					// managed subclass calls the Java body non-virtually to avoid re-entering its
					// own override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_getCroppedBitmap), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCroppedBitmap", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getImageBitmap. The static field keeps the delegate alive while JNI
		/// refers to it.
		/// </summary>
		static Delegate cb_getImageBitmap;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given in ImageBitmap's Register attribute; this method has no
		/// direct callers in C#.
		/// </summary>
		static Delegate GetGetImageBitmapHandler ()
		{
			if (cb_getImageBitmap == null)
				cb_getImageBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageBitmap);
			return cb_getImageBitmap;
		}

		/// <summary>
		/// Bridges Java's getImageBitmap to the managed ImageBitmap property of the peer found for
		/// native__this.
		/// </summary>
		static IntPtr n_GetImageBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Bitmap back into a local JNI reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.ImageBitmap);
		}
#pragma warning restore 0169

		static IntPtr id_getImageBitmap;
		/// <summary>
		/// Returns the bitmap that Java's getImageBitmap reports for this view.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap ImageBitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/method[@name='getImageBitmap' and count(parameter)=0]"
			[Register ("getImageBitmap", "()Landroid/graphics/Bitmap;", "GetGetImageBitmapHandler")]
			get {
				if (id_getImageBitmap == IntPtr.Zero)
					id_getImageBitmap = JNIEnv.GetMethodID (class_ref, "getImageBitmap", "()Landroid/graphics/Bitmap;");
				try {

					// A managed subclass takes the non-virtual path, so the Java body runs even
					// when the subclass overrides ImageBitmap.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_getImageBitmap), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageBitmap", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getCircularBitmap(Bitmap). The _Landroid_graphics_Bitmap_ suffix
		/// spells out the single Bitmap parameter from the JNI signature.
		/// </summary>
		static Delegate cb_getCircularBitmap_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetGetCircularBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			// Func<IntPtr, IntPtr, IntPtr, IntPtr> is env, this and the Bitmap argument, plus the
			// returned reference. There is one IntPtr per Java parameter after the leading pair.
			if (cb_getCircularBitmap_Landroid_graphics_Bitmap_ == null)
				cb_getCircularBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCircularBitmap_Landroid_graphics_Bitmap_);
			return cb_getCircularBitmap_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// native_square is the Java Bitmap passed in. It is wrapped without taking ownership,
		/// because the JNI frame releases it when the call returns.
		/// </summary>
		static IntPtr n_GetCircularBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_square)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle becomes a null p0, so an override of GetCircularBitmap may receive
			// null.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_square, JniHandleOwnership.DoNotTransfer);
			// Calls the managed GetCircularBitmap with the wrapped bitmap and hands Java a local
			// reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.GetCircularBitmap (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getCircularBitmap_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Delegate cache for onDraw(Canvas). onDraw returns void, so an Action is used here
		/// instead of a Func.
		/// </summary>
		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr> is env, this and the Canvas reference, with nothing
			// returned to Java.
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Runs when Java draws the view. It forwards to the managed OnDraw of the peer.
		/// </summary>
		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Canvas Java passed in. DoNotTransfer leaves its reference with the current
			// JNI frame.
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed override draws goes onto the Canvas supplied by Java for this
			// draw pass.
			__this.OnDraw (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onDraw_Landroid_graphics_Canvas_;

		/// <summary>
		/// Delegate cache for onRestoreInstanceState(Parcelable).
		/// </summary>
		static Delegate cb_onRestoreInstanceState_Landroid_os_Parcelable_;
#pragma warning disable 0169
		static Delegate GetOnRestoreInstanceState_Landroid_os_Parcelable_Handler ()
		{
			// The Action takes env, this and the state reference. Nothing is returned, because
			// restoring state has no result.
			if (cb_onRestoreInstanceState_Landroid_os_Parcelable_ == null)
				cb_onRestoreInstanceState_Landroid_os_Parcelable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRestoreInstanceState_Landroid_os_Parcelable_);
			return cb_onRestoreInstanceState_Landroid_os_Parcelable_;
		}

		/// <summary>
		/// Passes the Java state object to the managed OnRestoreInstanceState of the peer.
		/// </summary>
		static void n_OnRestoreInstanceState_Landroid_os_Parcelable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The state is wrapped as the IParcelable interface rather than as SavedState, so the
			// override receives whatever Parcelable Java passed.
			global::Android.OS.IParcelable p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IParcelable> (native_state, JniHandleOwnership.DoNotTransfer);
			// The managed OnRestoreInstanceState is a virtual call on the peer, so a subclass
			// override receives the state.
			__this.OnRestoreInstanceState (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onRestoreInstanceState_Landroid_os_Parcelable_;

		/// <summary>
		/// Delegate cache for onSaveInstanceState(). It returns a reference, so it is a Func.
		/// </summary>
		static Delegate cb_onSaveInstanceState;
#pragma warning disable 0169
		static Delegate GetOnSaveInstanceStateHandler ()
		{
			// Func<IntPtr, IntPtr, IntPtr> is env and this plus the returned Parcelable reference.
			if (cb_onSaveInstanceState == null)
				cb_onSaveInstanceState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OnSaveInstanceState);
			return cb_onSaveInstanceState;
		}

		/// <summary>
		/// Lets Java reach a managed OnSaveInstanceState override when the view saves its state.
		/// </summary>
		static IntPtr n_OnSaveInstanceState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Parcelable returned by the managed method becomes a local reference that Java
			// owns for the rest of the call.
			return JNIEnv.ToLocalJniHandle (__this.OnSaveInstanceState ());
		}
#pragma warning restore 0169

		static IntPtr id_onSaveInstanceState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.veldatra.simplecropview']/class[@name='CropImageView']/method[@name='onSaveInstanceState' and count(parameter)=0]"
		[Register ("onSaveInstanceState", "()Landroid/os/Parcelable;", "GetOnSaveInstanceStateHandler")]
		public virtual unsafe global::Android.OS.IParcelable OnSaveInstanceState ()
		{
			// The method ID is cached on the first call and reused by the virtual branch.
			if (id_onSaveInstanceState == IntPtr.Zero)
				id_onSaveInstanceState = JNIEnv.GetMethodID (class_ref, "onSaveInstanceState", "()Landroid/os/Parcelable;");
			try {

				// For a managed subclass, the non-virtual call runs the Java onSaveInstanceState.
				// An override that calls base.OnSaveInstanceState() therefore gets the Java state
				// instead of recursing through the callback.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelable> (JNIEnv.CallObjectMethod  (Handle, id_onSaveInstanceState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSaveInstanceState", "()Landroid/os/Parcelable;")), JniHandleOwnership.TransferLocalRef);
		} finally {
			}
		}

		/// <summary>
		/// Delegate cache for rotateImage(RotateDegrees). The one-argument and two-argument
		/// overloads need separate caches because their JNI signatures differ.
		/// </summary>
		static Delegate cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_;
#pragma warning disable 0169
		static Delegate GetRotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr> is env, this and the RotateDegrees reference.
			if (cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_ == null)
				cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_);
			return cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_;
		}

		/// <summary>
		/// Forwards a Java call to rotateImage(RotateDegrees) to the managed one-argument
		/// RotateImage.
		/// </summary>
		static void n_RotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_ (IntPtr jnienv, IntPtr native__this, IntPtr native_degrees)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java enum constant as a RotateDegrees without taking its reference.
			global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (native_degrees, JniHandleOwnership.DoNotTransfer);
			// Overload resolution on the single argument picks the one-parameter RotateImage. The
			// int overload is reached only through the handler below.
			__this.RotateImage (p0);
		}
#pragma warning restore 0169

		static IntPtr id_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_;

		static Delegate cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I;
#pragma warning disable 0169
		static Delegate GetRotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_IHandler ()
		{
			// The added int in Action<IntPtr, IntPtr, IntPtr, int> carries durationMillis as a
			// plain value; it needs no wrapping.
			if (cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I == null)
				cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I);
			return cb_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I;
		}

		/// <summary>
		/// durationMillis arrives as a JNI int and is passed on unchanged.
		/// </summary>
		static void n_RotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I (IntPtr jnienv, IntPtr native__this, IntPtr native_degrees, int durationMillis)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.RotateDegrees> (native_degrees, JniHandleOwnership.DoNotTransfer);
			// Calls the two-argument RotateImage so that a subclass override of that overload
			// receives the duration.
			__this.RotateImage (p0, durationMillis);
		}
#pragma warning restore 0169

		static IntPtr id_rotateImage_Lcom_veldatra_simplecropview_CropImageView_RotateDegrees_I;

		/// <summary>
		/// Delegate cache for setAnimationDuration(int). The _I suffix is the single int parameter.
		/// </summary>
		static Delegate cb_setAnimationDuration_I;
#pragma warning disable 0169
		static Delegate GetSetAnimationDuration_IHandler ()
		{
			if (cb_setAnimationDuration_I == null)
				cb_setAnimationDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAnimationDuration_I);
			return cb_setAnimationDuration_I;
		}

		/// <summary>
		/// Forwards the duration in milliseconds to the managed SetAnimationDuration with no range
		/// check at this layer.
		/// </summary>
		static void n_SetAnimationDuration_I (IntPtr jnienv, IntPtr native__this, int durationMillis)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimationDuration (durationMillis);
		}
#pragma warning restore 0169

		static IntPtr id_setAnimationDuration_I;

		/// <summary>
		/// Delegate cache for setAnimationEnabled(boolean). Z is the JNI code for boolean, which is
		/// marshaled as a C# bool.
		/// </summary>
		static Delegate cb_setAnimationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetAnimationEnabled_ZHandler ()
		{
			if (cb_setAnimationEnabled_Z == null)
				cb_setAnimationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnimationEnabled_Z);
			return cb_setAnimationEnabled_Z;
		}

		/// <summary>
		/// Hands the flag directly to the managed SetAnimationEnabled.
		/// </summary>
		static void n_SetAnimationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimationEnabled (enabled);
		}
#pragma warning restore 0169

		static IntPtr id_setAnimationEnabled_Z;

		/// <summary>
		/// Delegate cache for setCompressFormat. Its parameter is typed only as java.lang.Enum.
		/// </summary>
		static Delegate cb_setCompressFormat_Ljava_lang_Enum_;
#pragma warning disable 0169
		static Delegate GetSetCompressFormat_Ljava_lang_Enum_Handler ()
		{
			if (cb_setCompressFormat_Ljava_lang_Enum_ == null)
				cb_setCompressFormat_Ljava_lang_Enum_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCompressFormat_Ljava_lang_Enum_);
			return cb_setCompressFormat_Ljava_lang_Enum_;
		}

		/// <summary>
		/// The incoming format can be any Java enum. This bridge wraps it as Java.Lang.Enum and
		/// does not check which enum class it belongs to.
		/// </summary>
		static void n_SetCompressFormat_Ljava_lang_Enum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A generic Java.Lang.Enum wrapper is created. An override that needs a specific enum
			// type must convert it itself.
			global::Java.Lang.Enum p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Enum> (native_format, JniHandleOwnership.DoNotTransfer);
			__this.SetCompressFormat (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setCompressFormat_Ljava_lang_Enum_;

		/// <summary>
		/// Delegate cache for setCompressQuality(int).
		/// </summary>
		static Delegate cb_setCompressQuality_I;
#pragma warning disable 0169
		static Delegate GetSetCompressQuality_IHandler ()
		{
			if (cb_setCompressQuality_I == null)
				cb_setCompressQuality_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCompressQuality_I);
			return cb_setCompressQuality_I;
		}

		/// <summary>
		/// The quality int is passed as is. Any limits on its range are left to the managed or Java
		/// implementation.
		/// </summary>
		static void n_SetCompressQuality_I (IntPtr jnienv, IntPtr native__this, int quality)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCompressQuality (quality);
		}
#pragma warning restore 0169

		static IntPtr id_setCompressQuality_I;

		/// <summary>
		/// Delegate cache for setCropCallback. The parameter is the Java CropCallback interface,
		/// bound as ICropCallback.
		/// </summary>
		static Delegate cb_setCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_;
#pragma warning disable 0169
		static Delegate GetSetCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_Handler ()
		{
			if (cb_setCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_ == null)
				cb_setCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_);
			return cb_setCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_;
		}

		/// <summary>
		/// native__callback may point to a Java object or to a managed implementation exposed to
		/// Java. GetObject returns the matching managed wrapper.
		/// </summary>
		static void n_SetCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback is wrapped through its interface type, so the override receives an
			// ICropCallback rather than a concrete class.
			global::Com.Veldatra.Simplecropview.Callback.ICropCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ICropCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetCropCallback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setCropCallback_Lcom_veldatra_simplecropview_callback_CropCallback_;

		/// <summary>
		/// Delegate cache for setCropEnabled(boolean).
		/// </summary>
		static Delegate cb_setCropEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetCropEnabled_ZHandler ()
		{
			if (cb_setCropEnabled_Z == null)
				cb_setCropEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCropEnabled_Z);
			return cb_setCropEnabled_Z;
		}

		/// <summary>
		/// Forwards the enabled flag to the managed SetCropEnabled of the peer.
		/// </summary>
		static void n_SetCropEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCropEnabled (enabled);
		}
#pragma warning restore 0169

		static IntPtr id_setCropEnabled_Z;

		/// <summary>
		/// Delegate cache for the one-argument setCropMode(CropMode). The overload with a duration
		/// has its own cache below.
		/// </summary>
		static Delegate cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_;
#pragma warning disable 0169
		static Delegate GetSetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_Handler ()
		{
			if (cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_ == null)
				cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_);
			return cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_;
		}

		/// <summary>
		/// native_mode refers to one of the CropMode constants and is wrapped as a CropMode peer.
		/// </summary>
		static void n_SetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.CropImageView.CropMode p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			// Calls the single-argument SetCropMode; the duration overload is not involved.
			__this.SetCropMode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_;

		/// <summary>
		/// Delegate cache for setCropMode(CropMode, int).
		/// </summary>
		static Delegate cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I;
#pragma warning disable 0169
		static Delegate GetSetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_IHandler ()
		{
			// Action<IntPtr, IntPtr, IntPtr, int> is env, this, the mode reference and
			// durationMillis.
			if (cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I == null)
				cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I);
			return cb_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I;
		}

		/// <summary>
		/// Forwards both the mode and the duration to the managed two-argument SetCropMode.
		/// </summary>
		static void n_SetCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I (IntPtr jnienv, IntPtr native__this, IntPtr native_mode, int durationMillis)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.CropImageView.CropMode p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.CropMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.SetCropMode (p0, durationMillis);
		}
#pragma warning restore 0169

		static IntPtr id_setCropMode_Lcom_veldatra_simplecropview_CropImageView_CropMode_I;

		/// <summary>
		/// Delegate cache for setCustomRatio(int, int). _II encodes two int parameters.
		/// </summary>
		static Delegate cb_setCustomRatio_II;
#pragma warning disable 0169
		static Delegate GetSetCustomRatio_IIHandler ()
		{
			// Action<IntPtr, IntPtr, int, int> has four type arguments: env, this, ratioX and
			// ratioY.
			if (cb_setCustomRatio_II == null)
				cb_setCustomRatio_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetCustomRatio_II);
			return cb_setCustomRatio_II;
		}

		/// <summary>
		/// ratioX and ratioY reach the managed SetCustomRatio unchanged, for example 4 and 3 stay 4
		/// and 3. They are not reduced or validated here.
		/// </summary>
		static void n_SetCustomRatio_II (IntPtr jnienv, IntPtr native__this, int ratioX, int ratioY)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomRatio (ratioX, ratioY);
		}
#pragma warning restore 0169

		static IntPtr id_setCustomRatio_II;

		static Delegate cb_setCustomRatio_III;
#pragma warning disable 0169
		static Delegate GetSetCustomRatio_IIIHandler ()
		{
			// Action<IntPtr, IntPtr, int, int, int> has five type arguments, one more than the
			// two-int overload.
			if (cb_setCustomRatio_III == null)
				cb_setCustomRatio_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetCustomRatio_III);
			return cb_setCustomRatio_III;
		}

		/// <summary>
		/// Calls the three-argument SetCustomRatio, so an override of the two-argument form is not
		/// reached from this path.
		/// </summary>
		static void n_SetCustomRatio_III (IntPtr jnienv, IntPtr native__this, int ratioX, int ratioY, int durationMillis)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomRatio (ratioX, ratioY, durationMillis);
		}
#pragma warning restore 0169

		static IntPtr id_setCustomRatio_III;

		/// <summary>
		/// Delegate cache for setDebug(boolean).
		/// </summary>
		static Delegate cb_setDebug_Z;
#pragma warning disable 0169
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		/// <summary>
		/// Passes the debug flag to the managed SetDebug.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool debug)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (debug);
		}
#pragma warning restore 0169

		static IntPtr id_setDebug_Z;

		/// <summary>
		/// Delegate cache for setFrameColor(int).
		/// </summary>
		static Delegate cb_setFrameColor_I;
#pragma warning disable 0169
		static Delegate GetSetFrameColor_IHandler ()
		{
			if (cb_setFrameColor_I == null)
				cb_setFrameColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameColor_I);
			return cb_setFrameColor_I;
		}

		/// <summary>
		/// frameColor is passed as the raw int Java supplied, without any conversion to a managed
		/// color type.
		/// </summary>
		static void n_SetFrameColor_I (IntPtr jnienv, IntPtr native__this, int frameColor)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameColor (frameColor);
		}
#pragma warning restore 0169

		static IntPtr id_setFrameColor_I;

		/// <summary>
		/// Delegate cache for setFrameStrokeWeightInDp(int).
		/// </summary>
		static Delegate cb_setFrameStrokeWeightInDp_I;
#pragma warning disable 0169
		static Delegate GetSetFrameStrokeWeightInDp_IHandler ()
		{
			if (cb_setFrameStrokeWeightInDp_I == null)
				cb_setFrameStrokeWeightInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameStrokeWeightInDp_I);
			return cb_setFrameStrokeWeightInDp_I;
		}

		/// <summary>
		/// weightDp is forwarded as a plain int; no conversion between units happens in this
		/// bridge.
		/// </summary>
		static void n_SetFrameStrokeWeightInDp_I (IntPtr jnienv, IntPtr native__this, int weightDp)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameStrokeWeightInDp (weightDp);
		}
#pragma warning restore 0169

		static IntPtr id_setFrameStrokeWeightInDp_I;

		/// <summary>
		/// Delegate cache for setGuideColor(int).
		/// </summary>
		static Delegate cb_setGuideColor_I;
#pragma warning disable 0169
		static Delegate GetSetGuideColor_IHandler ()
		{
			if (cb_setGuideColor_I == null)
				cb_setGuideColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGuideColor_I);
			return cb_setGuideColor_I;
		}

		/// <summary>
		/// Forwards guideColor unchanged to the managed SetGuideColor.
		/// </summary>
		static void n_SetGuideColor_I (IntPtr jnienv, IntPtr native__this, int guideColor)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGuideColor (guideColor);
		}
#pragma warning restore 0169

		static IntPtr id_setGuideColor_I;

		/// <summary>
		/// Delegate cache for setGuideShowMode(ShowMode). It is distinct from the cache for
		/// setHandleShowMode, even though both take a ShowMode.
		/// </summary>
		static Delegate cb_setGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;
#pragma warning disable 0169
		static Delegate GetSetGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_Handler ()
		{
			if (cb_setGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ == null)
				cb_setGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_);
			return cb_setGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;
		}

		/// <summary>
		/// Wraps the ShowMode constant and passes it to SetGuideShowMode.
		/// </summary>
		static void n_SetGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.CropImageView.ShowMode p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.ShowMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.SetGuideShowMode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setGuideShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;

		/// <summary>
		/// Delegate cache for setGuideStrokeWeightInDp(int).
		/// </summary>
		static Delegate cb_setGuideStrokeWeightInDp_I;
#pragma warning disable 0169
		static Delegate GetSetGuideStrokeWeightInDp_IHandler ()
		{
			if (cb_setGuideStrokeWeightInDp_I == null)
				cb_setGuideStrokeWeightInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGuideStrokeWeightInDp_I);
			return cb_setGuideStrokeWeightInDp_I;
		}

		/// <summary>
		/// Forwards weightDp to SetGuideStrokeWeightInDp.
		/// </summary>
		static void n_SetGuideStrokeWeightInDp_I (IntPtr jnienv, IntPtr native__this, int weightDp)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGuideStrokeWeightInDp (weightDp);
		}
#pragma warning restore 0169

		static IntPtr id_setGuideStrokeWeightInDp_I;

		/// <summary>
		/// Delegate cache for setHandleColor(int).
		/// </summary>
		static Delegate cb_setHandleColor_I;
#pragma warning disable 0169
		static Delegate GetSetHandleColor_IHandler ()
		{
			if (cb_setHandleColor_I == null)
				cb_setHandleColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHandleColor_I);
			return cb_setHandleColor_I;
		}

		/// <summary>
		/// Passes handleColor through as an int.
		/// </summary>
		static void n_SetHandleColor_I (IntPtr jnienv, IntPtr native__this, int handleColor)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHandleColor (handleColor);
		}
#pragma warning restore 0169

		static IntPtr id_setHandleColor_I;

		/// <summary>
		/// Delegate cache for setHandleShadowEnabled(boolean).
		/// </summary>
		static Delegate cb_setHandleShadowEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetHandleShadowEnabled_ZHandler ()
		{
			if (cb_setHandleShadowEnabled_Z == null)
				cb_setHandleShadowEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHandleShadowEnabled_Z);
			return cb_setHandleShadowEnabled_Z;
		}

		/// <summary>
		/// Forwards the shadow flag to the managed SetHandleShadowEnabled.
		/// </summary>
		static void n_SetHandleShadowEnabled_Z (IntPtr jnienv, IntPtr native__this, bool handleShadowEnabled)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHandleShadowEnabled (handleShadowEnabled);
		}
#pragma warning restore 0169

		static IntPtr id_setHandleShadowEnabled_Z;

		/// <summary>
		/// Delegate cache for setHandleShowMode(ShowMode). It uses the same ShowMode type as the
		/// guide setter, but a different Java method.
		/// </summary>
		static Delegate cb_setHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;
#pragma warning disable 0169
		static Delegate GetSetHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_Handler ()
		{
			if (cb_setHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ == null)
				cb_setHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_);
			return cb_setHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;
		}

		/// <summary>
		/// Wraps native_mode as ShowMode and calls SetHandleShowMode on the peer.
		/// </summary>
		static void n_SetHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.CropImageView.ShowMode p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView.ShowMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.SetHandleShowMode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setHandleShowMode_Lcom_veldatra_simplecropview_CropImageView_ShowMode_;

		/// <summary>
		/// Delegate cache for setHandleSizeInDp(int).
		/// </summary>
		static Delegate cb_setHandleSizeInDp_I;
#pragma warning disable 0169
		static Delegate GetSetHandleSizeInDp_IHandler ()
		{
			if (cb_setHandleSizeInDp_I == null)
				cb_setHandleSizeInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHandleSizeInDp_I);
			return cb_setHandleSizeInDp_I;
		}

		/// <summary>
		/// handleDp is forwarded as given.
		/// </summary>
		static void n_SetHandleSizeInDp_I (IntPtr jnienv, IntPtr native__this, int handleDp)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHandleSizeInDp (handleDp);
		}
#pragma warning restore 0169

		static IntPtr id_setHandleSizeInDp_I;

		/// <summary>
		/// Delegate cache for setInitialFrameScale(float). F is the JNI code for float.
		/// </summary>
		static Delegate cb_setInitialFrameScale_F;
#pragma warning disable 0169
		static Delegate GetSetInitialFrameScale_FHandler ()
		{
			// Action<IntPtr, IntPtr, float> passes the scale as a C# float without conversion.
			if (cb_setInitialFrameScale_F == null)
				cb_setInitialFrameScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInitialFrameScale_F);
			return cb_setInitialFrameScale_F;
		}

		/// <summary>
		/// Forwards initialScale to SetInitialFrameScale. Any check on the value is left to the
		/// implementation behind it.
		/// </summary>
		static void n_SetInitialFrameScale_F (IntPtr jnienv, IntPtr native__this, float initialScale)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInitialFrameScale (initialScale);
		}
#pragma warning restore 0169

		static IntPtr id_setInitialFrameScale_F;

		/// <summary>
		/// Delegate cache for setInterpolator(Interpolator).
		/// </summary>
		static Delegate cb_setInterpolator_Landroid_view_animation_Interpolator_;
#pragma warning disable 0169
		static Delegate GetSetInterpolator_Landroid_view_animation_Interpolator_Handler ()
		{
			if (cb_setInterpolator_Landroid_view_animation_Interpolator_ == null)
				cb_setInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInterpolator_Landroid_view_animation_Interpolator_);
			return cb_setInterpolator_Landroid_view_animation_Interpolator_;
		}

		/// <summary>
		/// Looks up the peer and passes on the Java interpolator object.
		/// </summary>
		static void n_SetInterpolator_Landroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_interpolator)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument as the IInterpolator interface, so any Java interpolator
			// implementation can arrive here.
			global::Android.Views.Animations.IInterpolator p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_interpolator, JniHandleOwnership.DoNotTransfer);
			__this.SetInterpolator (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setInterpolator_Landroid_view_animation_Interpolator_;

		/// <summary>
		/// Delegate cache for setLoadCallback(LoadCallback).
		/// </summary>
		static Delegate cb_setLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_;
#pragma warning disable 0169
		static Delegate GetSetLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_Handler ()
		{
			if (cb_setLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_ == null)
				cb_setLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_);
			return cb_setLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_;
		}

		static void n_SetLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The load callback is wrapped through the ILoadCallback interface, as the crop
			// callback is above.
			global::Com.Veldatra.Simplecropview.Callback.ILoadCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ILoadCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetLoadCallback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setLoadCallback_Lcom_veldatra_simplecropview_callback_LoadCallback_;

		/// <summary>
		/// Delegate cache for setLoggingEnabled(boolean).
		/// </summary>
		static Delegate cb_setLoggingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLoggingEnabled_ZHandler ()
		{
			if (cb_setLoggingEnabled_Z == null)
				cb_setLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLoggingEnabled_Z);
			return cb_setLoggingEnabled_Z;
		}

		/// <summary>
		/// Forwards the logging flag to SetLoggingEnabled.
		/// </summary>
		static void n_SetLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLoggingEnabled (enabled);
		}
#pragma warning restore 0169

		static IntPtr id_setLoggingEnabled_Z;

		/// <summary>
		/// Delegate cache for setMinFrameSizeInDp(int). It is separate from the pixel variant below
		/// because each is its own Java method.
		/// </summary>
		static Delegate cb_setMinFrameSizeInDp_I;
#pragma warning disable 0169
		static Delegate GetSetMinFrameSizeInDp_IHandler ()
		{
			if (cb_setMinFrameSizeInDp_I == null)
				cb_setMinFrameSizeInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinFrameSizeInDp_I);
			return cb_setMinFrameSizeInDp_I;
		}

		/// <summary>
		/// minDp reaches SetMinFrameSizeInDp unchanged; this bridge does not convert it to pixels.
		/// </summary>
		static void n_SetMinFrameSizeInDp_I (IntPtr jnienv, IntPtr native__this, int minDp)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinFrameSizeInDp (minDp);
		}
#pragma warning restore 0169

		static IntPtr id_setMinFrameSizeInDp_I;

		/// <summary>
		/// Delegate cache for setMinFrameSizeInPx(int).
		/// </summary>
		static Delegate cb_setMinFrameSizeInPx_I;
#pragma warning disable 0169
		static Delegate GetSetMinFrameSizeInPx_IHandler ()
		{
			if (cb_setMinFrameSizeInPx_I == null)
				cb_setMinFrameSizeInPx_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinFrameSizeInPx_I);
			return cb_setMinFrameSizeInPx_I;
		}

		/// <summary>
		/// minPx goes to SetMinFrameSizeInPx, so a value of 48 here means 48 pixels, while 48 sent
		/// through the Dp setter means 48 dp.
		/// </summary>
		static void n_SetMinFrameSizeInPx_I (IntPtr jnienv, IntPtr native__this, int minPx)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinFrameSizeInPx (minPx);
		}
#pragma warning restore 0169

		static IntPtr id_setMinFrameSizeInPx_I;

		/// <summary>
		/// Delegate cache for setOutputHeight(int).
		/// </summary>
		static Delegate cb_setOutputHeight_I;
#pragma warning disable 0169
		static Delegate GetSetOutputHeight_IHandler ()
		{
			if (cb_setOutputHeight_I == null)
				cb_setOutputHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOutputHeight_I);
			return cb_setOutputHeight_I;
		}

		/// <summary>
		/// Forwards outputHeight to the managed SetOutputHeight.
		/// </summary>
		static void n_SetOutputHeight_I (IntPtr jnienv, IntPtr native__this, int outputHeight)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputHeight (outputHeight);
		}
#pragma warning restore 0169

		static IntPtr id_setOutputHeight_I;

		/// <summary>
		/// Delegate cache for setOutputMaxSize(int, int), which takes a width and a height in one
		/// call.
		/// </summary>
		static Delegate cb_setOutputMaxSize_II;
#pragma warning disable 0169
		static Delegate GetSetOutputMaxSize_IIHandler ()
		{
			if (cb_setOutputMaxSize_II == null)
				cb_setOutputMaxSize_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetOutputMaxSize_II);
			return cb_setOutputMaxSize_II;
		}

		/// <summary>
		/// maxWidth and maxHeight keep their order: the first Java int goes to the first managed
		/// parameter.
		/// </summary>
		static void n_SetOutputMaxSize_II (IntPtr jnienv, IntPtr native__this, int maxWidth, int maxHeight)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputMaxSize (maxWidth, maxHeight);
		}
#pragma warning restore 0169

		static IntPtr id_setOutputMaxSize_II;

		/// <summary>
		/// Delegate cache for setOutputWidth(int).
		/// </summary>
		static Delegate cb_setOutputWidth_I;
#pragma warning disable 0169
		static Delegate GetSetOutputWidth_IHandler ()
		{
			if (cb_setOutputWidth_I == null)
				cb_setOutputWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOutputWidth_I);
			return cb_setOutputWidth_I;
		}

		/// <summary>
		/// Forwards outputWidth to SetOutputWidth.
		/// </summary>
		static void n_SetOutputWidth_I (IntPtr jnienv, IntPtr native__this, int outputWidth)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputWidth (outputWidth);
		}
#pragma warning restore 0169

		static IntPtr id_setOutputWidth_I;

		/// <summary>
		/// Delegate cache for setOverlayColor(int).
		/// </summary>
		static Delegate cb_setOverlayColor_I;
#pragma warning disable 0169
		static Delegate GetSetOverlayColor_IHandler ()
		{
			if (cb_setOverlayColor_I == null)
				cb_setOverlayColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOverlayColor_I);
			return cb_setOverlayColor_I;
		}

		/// <summary>
		/// overlayColor is passed through as the raw int.
		/// </summary>
		static void n_SetOverlayColor_I (IntPtr jnienv, IntPtr native__this, int overlayColor)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOverlayColor (overlayColor);
		}
#pragma warning restore 0169

		static IntPtr id_setOverlayColor_I;

		/// <summary>
		/// Delegate cache for setSaveCallback(SaveCallback).
		/// </summary>
		static Delegate cb_setSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;
#pragma warning disable 0169
		static Delegate GetSetSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_Handler ()
		{
			if (cb_setSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ == null)
				cb_setSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_);
			return cb_setSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;
		}

		static void n_SetSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the save callback as ISaveCallback and calls SetSaveCallback on the peer.
			global::Com.Veldatra.Simplecropview.Callback.ISaveCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ISaveCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetSaveCallback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSaveCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;

		/// <summary>
		/// Delegate cache for setTouchPaddingInDp(int).
		/// </summary>
		static Delegate cb_setTouchPaddingInDp_I;
#pragma warning disable 0169
		static Delegate GetSetTouchPaddingInDp_IHandler ()
		{
			if (cb_setTouchPaddingInDp_I == null)
				cb_setTouchPaddingInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTouchPaddingInDp_I);
			return cb_setTouchPaddingInDp_I;
		}

		/// <summary>
		/// Forwards paddingDp to SetTouchPaddingInDp with no conversion.
		/// </summary>
		static void n_SetTouchPaddingInDp_I (IntPtr jnienv, IntPtr native__this, int paddingDp)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTouchPaddingInDp (paddingDp);
		}
#pragma warning restore 0169

		static IntPtr id_setTouchPaddingInDp_I;

		/// <summary>
		/// Delegate cache for startCrop(Uri, CropCallback, SaveCallback). The long name spells out
		/// all three parameter types.
		/// </summary>
		static Delegate cb_startCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;
#pragma warning disable 0169
		static Delegate GetStartCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> is env, this, saveUri, cropCallback
			// and saveCallback, in that order.
			if (cb_startCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ == null)
				cb_startCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_);
			return cb_startCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;
		}

		/// <summary>
		/// The three object arguments arrive as separate JNI references. Each is wrapped on its own
		/// below.
		/// </summary>
		static void n_StartCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_saveUri, IntPtr native_cropCallback, IntPtr native_saveCallback)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// saveUri is wrapped as an Android.Net.Uri without taking its reference; a zero handle
			// yields null.
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_saveUri, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.Callback.ICropCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ICropCallback> (native_cropCallback, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.Callback.ISaveCallback p2 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ISaveCallback> (native_saveCallback, JniHandleOwnership.DoNotTransfer);
			// The arguments keep Java's order: the Uri is first, then the crop callback, then the
			// save callback.
			__this.StartCrop (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_startCrop_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_CropCallback_Lcom_veldatra_simplecropview_callback_SaveCallback_;

		/// <summary>
		/// Delegate cache for startLoad(Uri, LoadCallback).
		/// </summary>
		static Delegate cb_startLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_;
#pragma warning disable 0169
		static Delegate GetStartLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr, IntPtr> is env, this, the source Uri and the load
			// callback.
			if (cb_startLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_ == null)
				cb_startLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_);
			return cb_startLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_;
		}

		/// <summary>
		/// native_sourceUri and native__callback belong to the JNI frame, so both are wrapped with
		/// DoNotTransfer.
		/// </summary>
		static void n_StartLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceUri, IntPtr native__callback)
		{
			global::Com.Veldatra.Simplecropview.CropImageView __this = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.CropImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_sourceUri, JniHandleOwnership.DoNotTransfer);
			global::Com.Veldatra.Simplecropview.Callback.ILoadCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Veldatra.Simplecropview.Callback.ILoadCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Calls the managed StartLoad with the source Uri first and the ILoadCallback second,
			// matching the Java parameter order.
			__this.StartLoad (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_startLoad_Landroid_net_Uri_Lcom_veldatra_simplecropview_callback_LoadCallback_;

	}
}
