/*
 * Wraps a Java object that implements the ISidebarService Java interface so managed code can call
 * it, and also provides entry points through which Java can call a managed ISidebarService. The
 * constructor first checks the handle against the interface class, then keeps a global reference
 * to the object's own Java class. Each outgoing member resolves its Java method ID against that
 * class reference on first use, packs its arguments into JValue slots and invokes through JNIEnv.
 * Each incoming path starts at a cached delegate returned by a Get...Handler method and reaches an
 * n_ method, which turns raw JNI handles into managed objects and forwards the call. Dispose
 * releases the class reference, after which no new method IDs can be resolved.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Cyradex.Sidebar.Widgets;

namespace Com.Cyradex.Sidebar.Api {
	/// <summary>
	/// Binds this wrapper to the Java interface name; DoNotGenerateAcw stops a Java peer class
	/// being produced for it, since it only wraps objects that already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyradex/sidebar/api/ISidebarService", DoNotGenerateAcw=true)]
	internal class ISidebarServiceInvoker : global::Java.Lang.Object, global::Com.Cyradex.Sidebar.Api.ISidebarService, global::Android.OS.IInterface, IDisposable {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped object, set in the constructor
		/// and cleared in Dispose, where zero means released. Every method ID below is resolved
		/// against it, so lookups match the object's actual class and not only the interface.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Resolved once when the type is first used; only Validate reads it, to test whether a
		/// handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/cyradex/sidebar/api/ISidebarService");

		/// <summary>
		/// Returns the managed peer for a handle; transfer decides whether the caller's JNI
		/// reference is taken over and released or left with the caller.
		/// </summary>
		public static global::Com.Cyradex.Sidebar.Api.ISidebarService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base initializer, so a handle of the wrong Java type
		/// throws InvalidCastException before any wrapper state exists. The message names the
		/// instance's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cyradex.sidebar.api.ISidebarService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below means the global reference is deleted
			// at most once, even if Dispose runs twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISidebarServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields only a local reference, valid during the current JNI call. It
			// is promoted to a global reference so later GetMethodID calls can still use it, and
			// the local one is freed at once so it does not stay in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Together with ThresholdType, reports this wrapper's Java class and managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ISidebarServiceInvoker); }
		}

		/// <summary>
		/// Delegate for calls from Java into isNaviRunning. It is built on the first request and
		/// reused afterwards, so one instance serves every call.
		/// </summary>
		static Delegate cb_isNaviRunning;
#pragma warning disable 0169
		static Delegate GetIsNaviRunningHandler ()
		{
			if (cb_isNaviRunning == null)
				cb_isNaviRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNaviRunning);
			return cb_isNaviRunning;
		}

		/// <summary>
		/// Entry point for Java. DoNotTransfer leaves the caller's reference untouched, and the
		/// managed peer found for native__this supplies the answer.
		/// </summary>
		static bool n_IsNaviRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNaviRunning;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID. Zero means not yet looked up, so the first read
		/// pays for GetMethodID and later reads reuse the value.
		/// </summary>
		IntPtr id_isNaviRunning;
		public bool IsNaviRunning {
			get {
				if (id_isNaviRunning == IntPtr.Zero)
					id_isNaviRunning = JNIEnv.GetMethodID (class_ref, "isNaviRunning", "()Z");
				// The signature "()Z" means no arguments and a Java boolean result, which
				// CallBooleanMethod hands back as a bool.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isNaviRunning);
			}
		}

		static Delegate cb_addLogo_Ljava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetAddLogo_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_addLogo_Ljava_lang_String_IIII == null)
				cb_addLogo_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_AddLogo_Ljava_lang_String_IIII);
			return cb_addLogo_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// The Java string arrives as a handle owned by the caller. GetString reads it into a
		/// managed string without releasing that handle, and then all five values go to AddLogo in
		/// the same order.
		/// </summary>
		static void n_AddLogo_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddLogo (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_addLogo_Ljava_lang_String_IIII;
		/// <summary>
		/// The signature "(Ljava/lang/String;IIII)V" fixes five slots and no result. Slot 0 holds a
		/// Java string made from p0, and slots 1 to 4 hold p1 to p4, so AddLogo("a", 1, 2, 3, 4)
		/// sends [string handle, 1, 2, 3, 4].
		/// </summary>
		public unsafe void AddLogo (string p0, int p1, int p2, int p3, int p4)
		{
			if (id_addLogo_Ljava_lang_String_IIII == IntPtr.Zero)
				id_addLogo_Ljava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "addLogo", "(Ljava/lang/String;IIII)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addLogo_Ljava_lang_String_IIII, __args);
			// NewString produced a local reference owned by this method. It is deleted once the
			// Java call has returned and no longer needs it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_checkLicense_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckLicense_Ljava_lang_String_Handler ()
		{
			if (cb_checkLicense_Ljava_lang_String_ == null)
				cb_checkLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckLicense_Ljava_lang_String_);
			return cb_checkLicense_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string handle to a managed string, leaving ownership with the Java caller,
		/// and returns the managed implementation's boolean to Java unchanged.
		/// </summary>
		static bool n_CheckLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckLicense (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_checkLicense_Ljava_lang_String_;
		public unsafe bool CheckLicense (string p0)
		{
			if (id_checkLicense_Ljava_lang_String_ == IntPtr.Zero)
				id_checkLicense_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkLicense", "(Ljava/lang/String;)Z");
			// The Java string lives only across this call. The boolean result is stored first, so
			// the local reference can be deleted before the method returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkLicense_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_deinit;
#pragma warning disable 0169
		static Delegate GetDeinitHandler ()
		{
			if (cb_deinit == null)
				cb_deinit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Deinit);
			return cb_deinit;
		}

		/// <summary>
		/// Java's deinit call reaches the managed peer here; there are no arguments or result to
		/// convert.
		/// </summary>
		static void n_Deinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Deinit ();
		}
#pragma warning restore 0169

		IntPtr id_deinit;
		public void Deinit ()
		{
			if (id_deinit == IntPtr.Zero)
				id_deinit = JNIEnv.GetMethodID (class_ref, "deinit", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deinit);
		}

		static Delegate cb_getWidgets;
#pragma warning disable 0169
		static Delegate GetGetWidgetsHandler ()
		{
			if (cb_getWidgets == null)
				cb_getWidgets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWidgets);
			return cb_getWidgets;
		}

		/// <summary>
		/// NewArray builds a new Java array from the managed Widget array, and its handle is what
		/// the Java caller receives.
		/// </summary>
		static IntPtr n_GetWidgets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetWidgets ());
		}
#pragma warning restore 0169

		IntPtr id_getWidgets;
		public global::Com.Cyradex.Sidebar.Widgets.Widget[] GetWidgets ()
		{
			if (id_getWidgets == IntPtr.Zero)
				id_getWidgets = JNIEnv.GetMethodID (class_ref, "getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;");
			// CallObjectMethod returns a local reference to the Java array. TransferLocalRef hands
			// that reference to GetArray, which builds a managed Widget[] with one element per
			// Java element and releases the reference.
			return (global::Com.Cyradex.Sidebar.Widgets.Widget[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getWidgets), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cyradex.Sidebar.Widgets.Widget));
		}

		static Delegate cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
#pragma warning disable 0169
		static Delegate GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler ()
		{
			if (cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == null)
				cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_);
			return cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
		}

		static void n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle stays owned by the Java caller; GetObject finds or creates the
			// managed peer that is passed on.
			global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterSidebarActionCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
		public unsafe void RegisterSidebarActionCallback (global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0)
		{
			if (id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == IntPtr.Zero)
				id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNIEnv.GetMethodID (class_ref, "registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V");
			JValue* __args = stackalloc JValue [1];
			// A JValue made from a Java-backed object carries that object's existing handle, so no
			// new reference is created and nothing has to be deleted after the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_, __args);
		}

		static Delegate cb_removeLogos;
#pragma warning disable 0169
		static Delegate GetRemoveLogosHandler ()
		{
			if (cb_removeLogos == null)
				cb_removeLogos = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLogos);
			return cb_removeLogos;
		}

		static void n_RemoveLogos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLogos ();
		}
#pragma warning restore 0169

		IntPtr id_removeLogos;
		public void RemoveLogos ()
		{
			if (id_removeLogos == IntPtr.Zero)
				id_removeLogos = JNIEnv.GetMethodID (class_ref, "removeLogos", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeLogos);
		}

		static Delegate cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
		static Delegate GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler ()
		{
			if (cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == null)
				cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_);
			return cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
		}

		/// <summary>
		/// An int and a Widget handle arrive from Java, and SetWidget's int result goes back
		/// unchanged.
		/// </summary>
		static int n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sidebar.Widgets.Widget p1 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetWidget (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
		public unsafe int SetWidget (int p0, global::Com.Cyradex.Sidebar.Widgets.Widget p1)
		{
			if (id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I");
			// Two slots in signature order, so SetWidget(3, w) sends [3, handle of w], and the
			// Java int result is returned as is.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_, __args);
			return __ret;
		}

		static Delegate cb_show_Z;
#pragma warning disable 0169
		static Delegate GetShow_ZHandler ()
		{
			if (cb_show_Z == null)
				cb_show_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Show_Z);
			return cb_show_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled as a bool and is forwarded unchanged.
		/// </summary>
		static void n_Show_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show (p0);
		}
#pragma warning restore 0169

		IntPtr id_show_Z;
		public unsafe void Show (bool p0)
		{
			if (id_show_Z == IntPtr.Zero)
				id_show_Z = JNIEnv.GetMethodID (class_ref, "show", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_show_Z, __args);
		}

		static Delegate cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
		static Delegate GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler ()
		{
			if (cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == null)
				cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_);
			return cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		}

		static int n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Widget handle remains the caller's; its managed peer is passed to UpdateWidget,
			// whose int result goes back to Java.
			global::Com.Cyradex.Sidebar.Widgets.Widget p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UpdateWidget (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		public unsafe int UpdateWidget (global::Com.Cyradex.Sidebar.Widgets.Widget p0)
		{
			if (id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I");
			// One slot holding the Widget's handle; the Java int result is returned unchanged.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_, __args);
			return __ret;
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.ISidebarService __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed binder into a local JNI reference, which becomes
			// the return value seen by the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The binder comes back as a local reference. TransferLocalRef gives it to GetObject,
			// which releases it there and not in this method.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}
