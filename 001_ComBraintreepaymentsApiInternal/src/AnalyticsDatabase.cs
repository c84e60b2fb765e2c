/*
 * Wraps a Java SQLite helper class so managed code can construct it, get an instance from its
 * static getInstance, add analytics events, read pending requests as lists of events, and remove
 * events. Every call goes through JNI. Java method and constructor IDs are looked up on first use
 * and kept in static fields. Each wrapper method uses a virtual call when the object is exactly
 * this type, and a nonvirtual call into the Java implementation when it is a managed subclass. The
 * static n_ methods run the other way: Java calls them, and they find the managed peer and invoke
 * its possibly overridden member. The Get...Handler methods named in the Register attributes give
 * Java those callbacks as cached delegates.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Runtime;

namespace Com.Braintreepayments.Api.Internal
{
	/// <summary>
	/// Binds this managed type to the named Java class, which must already exist, so no Java-side
	/// wrapper class is created for this type.
	/// </summary>
	[Register ("com/braintreepayments/api/internal/AnalyticsDatabase", DoNotGenerateAcw = true)]
	public class AnalyticsDatabase : SQLiteOpenHelper
	{
		/// <summary>
		/// Filled in by FindClass the first time class_ref is read, and reused on every later read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Cached JNI method IDs start as IntPtr.Zero and are filled on the first call that needs
		/// them; each constructor overload keeps its own because the Java signatures differ.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_ILandroid_database_DatabaseErrorHandler_;
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_I;
		/// <summary>
		/// Callback delegates stay null until Java asks for the handler, and the same delegate is
		/// then reused for every later request.
		/// </summary>
		static Delegate cb_getPendingRequests;
		static IntPtr id_getPendingRequests;
		static Delegate cb_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_;
		static IntPtr id_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_;
		static IntPtr id_getInstance_Landroid_content_Context_;
		static Delegate cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		static IntPtr id_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		static IntPtr id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		static Delegate cb_removeEvents_Ljava_util_List_;
		static IntPtr id_removeEvents_Ljava_util_List_;

		/// <summary>
		/// FindClass does the actual lookup only while java_class_handle is still zero, so repeated
		/// reads are cheap.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/braintreepayments/api/internal/AnalyticsDatabase", ref java_class_handle);
			}
		}

		/// <summary>
		/// The member wrappers compare GetType() with ThresholdType to choose between virtual and
		/// nonvirtual calls, and use ThresholdClass as the class for the nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AnalyticsDatabase); }
		}

		/// <summary>
		/// Used when a Java object already exists and the runtime needs a managed wrapper for it;
		/// transfer says whether the wrapper takes over the passed reference.
		/// </summary>
		protected AnalyticsDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Arguments are packed into the JValue array in the exact order of the Java signature
		/// string, so reordering them would no longer match that signature.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILandroid/database/DatabaseErrorHandler;)V", "")]
		public unsafe AnalyticsDatabase (Context context, string name, SQLiteDatabase.ICursorFactory factory, int version, IDatabaseErrorHandler errorHandler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means Java created the object first and the runtime is
			// attaching this managed peer, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// The name becomes a Java string local reference, and the finally block deletes it
			// whether construction finishes or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* args = stackalloc JValue [5];
				args [0] = new JValue (context);
				args [1] = new JValue (native_name);
				args [2] = new JValue (factory);
				args [3] = new JValue (version);
				args [4] = new JValue (errorHandler);
				// A managed subclass needs its own Java counterpart, so creation goes by the
				// managed type and the signature string instead of this class's constructor ID,
				// which would build a plain instance of the base Java class.
				if (GetType () != typeof (AnalyticsDatabase)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILandroid/database/DatabaseErrorHandler;)V", args),
						JniHandleOwnership.TransferLocalRef);
					// Creation is split in two. StartCreateInstance allocates the object, and
					// SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
					// constructor, so any callbacks the constructor makes into managed code
					// already find this peer.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILandroid/database/DatabaseErrorHandler;)V", args);
					return;
				}

				// The constructor ID is looked up once and reused by every later instance of this
				// exact type.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_ILandroid_database_DatabaseErrorHandler_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_ILandroid_database_DatabaseErrorHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILandroid/database/DatabaseErrorHandler;)V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_ILandroid_database_DatabaseErrorHandler_, args),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_ILandroid_database_DatabaseErrorHandler_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Follows the same path as the five-argument overload, but uses the Java constructor that
		/// takes no error handler.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;I)V", "")]
		public unsafe AnalyticsDatabase (Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* args = stackalloc JValue [4];
				args [0] = new JValue (context);
				args [1] = new JValue (native_name);
				args [2] = new JValue (factory);
				args [3] = new JValue (version);
				if (GetType () != typeof (AnalyticsDatabase)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;I)V", args),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;I)V", args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;I)V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_I, args),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Landroid_database_sqlite_SQLiteDatabase_CursorFactory_I, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Hands Java the callback for getPendingRequests; the delegate is built on the first
		/// request and cached.
		/// </summary>
		static Delegate GetGetPendingRequestsHandler ()
		{
			if (cb_getPendingRequests == null)
				cb_getPendingRequests = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPendingRequests);
			return cb_getPendingRequests;
		}

		/// <summary>
		/// Runs when Java calls getPendingRequests on an object with a managed peer. It wraps the
		/// peer without taking over Java's reference, reads PendingRequests, and returns a new
		/// local Java list for Java to use.
		/// </summary>
		static IntPtr n_GetPendingRequests (IntPtr jnienv, IntPtr native__this)
		{
			AnalyticsDatabase __this = Java.Lang.Object.GetObject<AnalyticsDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IList<AnalyticsEvent>>.ToLocalJniHandle (__this.PendingRequests);
		}

		/// <summary>
		/// Each outer element is one list of events; the returned wrapper takes over the local
		/// reference produced by the Java call, so no separate release is needed here.
		/// </summary>
		public virtual IList<IList<AnalyticsEvent>> PendingRequests {
			[Register ("getPendingRequests", "()Ljava/util/List;", "GetGetPendingRequestsHandler")]
			get {
				if (id_getPendingRequests == IntPtr.Zero)
					id_getPendingRequests = JNIEnv.GetMethodID (class_ref, "getPendingRequests", "()Ljava/util/List;");

				// For the exact type this is an ordinary virtual call. For a subclass it is a
				// nonvirtual call to this class's Java method, so a managed override that calls
				// base reaches the Java code instead of looping back into itself. That branch
				// looks up the method ID on every call.
				if (GetType () == ThresholdType)
					return JavaList<IList<AnalyticsEvent>>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getPendingRequests), JniHandleOwnership.TransferLocalRef);
				return JavaList<IList<AnalyticsEvent>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPendingRequests", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetAddEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_Handler ()
		{
			if (cb_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_ == null)
				cb_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_);
			return cb_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_;
		}

		/// <summary>
		/// Java-to-managed entry for addEvent. The database and the event are both wrapped without
		/// taking ownership of the references Java passed, and then the managed AddEvent, which may
		/// be overridden, runs.
		/// </summary>
		static void n_AddEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnalyticsDatabase __this = Java.Lang.Object.GetObject<AnalyticsDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			AnalyticsEvent analyticsEvent = Java.Lang.Object.GetObject<AnalyticsEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (analyticsEvent);
		}

		/// <summary>
		/// Passes the event as the single JNI argument, with the same virtual or nonvirtual choice
		/// as PendingRequests.
		/// </summary>
		[Register ("addEvent", "(Lcom/braintreepayments/api/internal/AnalyticsEvent;)V", "GetAddEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_Handler")]
		public virtual unsafe void AddEvent (AnalyticsEvent analyticsEvent)
		{
			if (id_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_ == IntPtr.Zero)
				id_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/braintreepayments/api/internal/AnalyticsEvent;)V");

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (analyticsEvent);

			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_addEvent_Lcom_braintreepayments_api_internal_AnalyticsEvent_, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addEvent", "(Lcom/braintreepayments/api/internal/AnalyticsEvent;)V"), args);
		}

		/// <summary>
		/// Being static, it has no dispatch branch and no callback handler; the returned wrapper
		/// takes over the local reference from the static Java call.
		/// </summary>
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/braintreepayments/api/internal/AnalyticsDatabase;", "")]
		public static unsafe AnalyticsDatabase GetInstance (Context context)
		{
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/braintreepayments/api/internal/AnalyticsDatabase;");

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (context);
			return Java.Lang.Object.GetObject<AnalyticsDatabase> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance_Landroid_content_Context_, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Android calls onCreate when the database is first created; this routes that call to the
		/// managed OnCreate, so a subclass override runs.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnalyticsDatabase __this = Java.Lang.Object.GetObject<AnalyticsDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SQLiteDatabase db = Java.Lang.Object.GetObject<SQLiteDatabase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}

		/// <summary>
		/// When a subclass override calls base, this runs the Java onCreate nonvirtually, so the
		/// Java class's own onCreate still executes.
		/// </summary>
		[Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public override unsafe void OnCreate (SQLiteDatabase db)
		{
			if (id_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == IntPtr.Zero)
				id_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V");

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (db);

			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onCreate_Landroid_database_sqlite_SQLiteDatabase_, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V"), args);
		}

		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		/// <summary>
		/// SQLiteOpenHelper calls onUpgrade when the stored database version is lower than the
		/// version given at construction, for example old 1 and new 2; both ints pass through
		/// unchanged.
		/// </summary>
		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int oldVersion, int newVersion)
		{
			AnalyticsDatabase __this = Java.Lang.Object.GetObject<AnalyticsDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SQLiteDatabase db = Java.Lang.Object.GetObject<SQLiteDatabase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrade (db, oldVersion, newVersion);
		}

		[Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public override unsafe void OnUpgrade (SQLiteDatabase db, int oldVersion, int newVersion)
		{
			if (id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == IntPtr.Zero)
				id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNIEnv.GetMethodID (class_ref, "onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V");

			// Arguments follow the Java signature order: database, then old version, then new
			// version.
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (db);
			args [1] = new JValue (oldVersion);
			args [2] = new JValue (newVersion);

			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V"), args);
		}

		static Delegate GetRemoveEvents_Ljava_util_List_Handler ()
		{
			if (cb_removeEvents_Ljava_util_List_ == null)
				cb_removeEvents_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveEvents_Ljava_util_List_);
			return cb_removeEvents_Ljava_util_List_;
		}

		static void n_RemoveEvents_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnalyticsDatabase __this = Java.Lang.Object.GetObject<AnalyticsDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is wrapped without taking ownership, so the Java caller keeps
			// its own reference.
			IList<AnalyticsEvent> events = JavaList<AnalyticsEvent>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvents (events);
		}

		[Register ("removeEvents", "(Ljava/util/List;)V", "GetRemoveEvents_Ljava_util_List_Handler")]
		public virtual unsafe void RemoveEvents (IList<AnalyticsEvent> events)
		{
			if (id_removeEvents_Ljava_util_List_ == IntPtr.Zero)
				id_removeEvents_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeEvents", "(Ljava/util/List;)V");

			// The managed list is turned into a Java list local reference, which the finally block
			// deletes on both return paths, including the early return after the virtual call.
			IntPtr native_events = JavaList<AnalyticsEvent>.ToLocalJniHandle (events);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_events);

				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_removeEvents_Ljava_util_List_, args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeEvents", "(Ljava/util/List;)V"), args);
			} finally {
				JNIEnv.DeleteLocalRef (native_events);
			}
		}
	}
}
