/*
 * Lets C# implement or call the sidebar service's Java Binder stub. Java calls into managed code
 * through the static n_ methods. Each n_ method's delegate is built once by the handler method
 * named in its Register attribute, and it forwards to the abstract member a C# subclass overrides.
 * Calls from C# into Java go the other way: a wrapper caches a JNI method ID in a static field,
 * packs arguments into a stack-allocated JValue array, and compares GetType() with ThresholdType
 * to choose a virtual or a nonvirtual JNI call. The nested Proxy uses the same pattern for the
 * Java proxy class, and each of its members forwards to Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Api {
	/// <summary>
	/// <para>Interface defining AIDL interface allowing other apps to show and control the Sidebar.</para>
	/// </summary>
	/// <java-name>
	/// com/cyradex/sidebar/api/ISidebarService
	/// </java-name>
	[global::Android.Runtime.Register ("com/cyradex/sidebar/api/ISidebarService$Stub", DoNotGenerateAcw=true)]
	public abstract class SidebarServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sidebar.Api.ISidebarService {
		/// <summary>
		/// Global reference to the Java stub class, zero until class_ref first resolves it. The new
		/// modifier gives this class its own slot instead of sharing the one it inherits from the
		/// base type.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the handle it finds, so every
				// later read reuses it instead of searching for the class again.
				return JNIEnv.FindClass ("com/cyradex/sidebar/api/ISidebarService$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class the wrappers below call nonvirtually when this object's runtime type is a
		/// managed subclass rather than this class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares this with GetType(). A match means no managed subclass is
		/// involved, so an ordinary virtual JNI call through the cached method ID is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SidebarServiceStub); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. The transfer value decides whether this
		/// instance takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected SidebarServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the first construction
		/// that needs it and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SidebarServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance.
			// Returning here keeps a second Java object from being created for it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object is created from the subclass's own type. Java
			// calls on that object can then reach the subclass's overrides instead of the stub's
			// code.
			if (GetType () != typeof (SidebarServiceStub)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are separate steps. The handle is therefore
				// stored on this instance before the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// This path builds a plain stub instance, so the stub's own constructor ID is resolved
			// from class_ref and cached for later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this instance, which becomes
			// responsible for it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Fields starting with cb_ hold delegates Java invokes, and fields starting with id_ hold
		/// JNI method IDs. Both stay null or zero until first use and are then shared by every
		/// instance.
		/// </summary>
		static Delegate cb_asBinder;
		static IntPtr id_asBinder;
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate bound to Java's asBinder. It is created on the first request and
		/// kept in a static field, so repeated lookups return the same referenced delegate.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point for Java's asBinder on a managed subclass. DoNotTransfer leaves native__this
		/// owned by the caller, and the result is converted into a local handle Java can receive.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// asBinder
		/// </java-name>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The method ID is resolved against the stub class once and reused by every later call
			// on the virtual path.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");

			// With a subclass, for example one deriving from this stub, GetType() differs from
			// ThresholdType. The nonvirtual call then runs the Java asBinder directly rather than
			// dispatching back through the Java override into managed code, which could otherwise
			// call this method again.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <java-name>
		/// asInterface
		/// </java-name>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sidebar/api/ISidebarService;", "")]
		public static unsafe global::Com.Cyradex.Sidebar.Api.ISidebarService AsInterface (global::Android.OS.IBinder p0)
		{
			// asInterface is static on the Java class, so it needs a static method ID and is
			// called on class_ref rather than on an instance handle.
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sidebar/api/ISidebarService;");
			// One argument slot on the stack, released when the method returns; p0 is wrapped as
			// its Java reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java side decides which ISidebarService object to return. TransferLocalRef lets
			// the wrapper take over the local reference from the call.
			global::Com.Cyradex.Sidebar.Api.ISidebarService __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named by OnTransact's Register attribute. Its delegate matches the JNI shape of
		/// onTransact: env, this, int code, two parcels, int flags, returning a bool.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The arguments follow Binder.onTransact: p0 is the transaction code, p1 the incoming data
		/// parcel, p2 the reply parcel, and p3 the flags. Both parcels are wrapped without taking
		/// ownership, since Java still holds them.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// OnTransact is virtual, so a subclass override decides how each transaction code is
			// handled and what the returned bool reports to Java.
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// onTransact
		/// </java-name>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			// The ID is cached on the first call, and later calls with the same runtime type skip
			// the lookup.
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");

			// Four slots in the order of the Java signature
			// (ILandroid/os/Parcel;Landroid/os/Parcel;I): the code, the two parcels, then the
			// flags.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret;
			// Same choice as in AsBinder. On the nonvirtual path the method ID is looked up on
			// ThresholdClass on every call rather than cached.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Only a callback delegate is stored for addLogo. AddLogo is abstract here, so there is no
		/// Java method ID and no C# call path into Java.
		/// </summary>
		static Delegate cb_addLogo_Ljava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetAddLogo_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_addLogo_Ljava_lang_String_IIII == null)
				cb_addLogo_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_AddLogo_Ljava_lang_String_IIII);
			return cb_addLogo_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// Java's string argument is copied into a managed string. DoNotTransfer leaves the Java
		/// reference with the caller, and the four ints pass through unchanged.
		/// </summary>
		static void n_AddLogo_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// AddLogo is abstract, so this always lands in the concrete subclass's implementation.
			__this.AddLogo (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to checkLicense, created on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_checkLicense_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckLicense_Ljava_lang_String_Handler ()
		{
			if (cb_checkLicense_Ljava_lang_String_ == null)
				cb_checkLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckLicense_Ljava_lang_String_);
			return cb_checkLicense_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to managed form and returns the subclass's bool result to Java
		/// unchanged.
		/// </summary>
		static bool n_CheckLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckLicense (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for deinit, which takes no arguments and returns nothing to Java.
		/// </summary>
		static Delegate cb_deinit;
#pragma warning disable 0169
		static Delegate GetDeinitHandler ()
		{
			if (cb_deinit == null)
				cb_deinit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Deinit);
			return cb_deinit;
		}

		/// <summary>
		/// Resolves the managed peer for the Java object and runs the subclass's Deinit.
		/// </summary>
		static void n_Deinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Deinit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for getWidgets, whose Java signature returns a Widget array.
		/// </summary>
		static Delegate cb_getWidgets;
#pragma warning disable 0169
		static Delegate GetGetWidgetsHandler ()
		{
			if (cb_getWidgets == null)
				cb_getWidgets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWidgets);
			return cb_getWidgets;
		}

		/// <summary>
		/// NewArray builds a Java array from the managed Widget array the subclass returns, and
		/// that array's reference is what Java receives.
		/// </summary>
		static IntPtr n_GetWidgets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetWidgets ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for registering an ISidebarActionCallback from Java.
		/// </summary>
		static Delegate cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
#pragma warning disable 0169
		static Delegate GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler ()
		{
			if (cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == null)
				cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_);
			return cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
		}

		/// <summary>
		/// The callback object is wrapped as its managed interface without taking ownership before
		/// it is passed to the subclass.
		/// </summary>
		static void n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterSidebarActionCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for removeLogos, which takes no arguments.
		/// </summary>
		static Delegate cb_removeLogos;
#pragma warning disable 0169
		static Delegate GetRemoveLogosHandler ()
		{
			if (cb_removeLogos == null)
				cb_removeLogos = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLogos);
			return cb_removeLogos;
		}

		/// <summary>
		/// Forwards straight to the subclass's RemoveLogos.
		/// </summary>
		static void n_RemoveLogos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLogos ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for setWidget, which takes an int and a Widget and returns an int.
		/// </summary>
		static Delegate cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
		static Delegate GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler ()
		{
			if (cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == null)
				cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_);
			return cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
		}

		/// <summary>
		/// The int p0 passes through as is, the Widget is wrapped from its Java reference, and the
		/// subclass's int result goes back to Java unchanged.
		/// </summary>
		static int n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sidebar.Widgets.Widget p1 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetWidget (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for show, whose single argument is a Java boolean.
		/// </summary>
		static Delegate cb_show_Z;
#pragma warning disable 0169
		static Delegate GetShow_ZHandler ()
		{
			if (cb_show_Z == null)
				cb_show_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Show_Z);
			return cb_show_Z;
		}

		/// <summary>
		/// The boolean arrives already converted to bool and goes straight to the subclass's Show.
		/// </summary>
		static void n_Show_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for updateWidget, which takes a Widget and returns an int.
		/// </summary>
		static Delegate cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
		static Delegate GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler ()
		{
			if (cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == null)
				cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_);
			return cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		}

		/// <summary>
		/// Wraps the Widget from Java and returns the subclass's int result as the Java return
		/// value.
		/// </summary>
		static int n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sidebar.Widgets.Widget p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UpdateWidget (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate slot for isNaviRunning, which Java exposes as a no-argument method returning
		/// boolean.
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
		/// Reads the subclass's IsNaviRunning property and returns its value to Java.
		/// </summary>
		static bool n_IsNaviRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sidebar.Api.SidebarServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNaviRunning;
		}
#pragma warning restore 0169

		/// <java-name>
		/// addLogo
		/// </java-name>
		[global::Android.Runtime.Register ("addLogo", "(Ljava/lang/String;IIII)V", "GetAddLogo_Ljava_lang_String_IIIIHandler")]
		public abstract void AddLogo (string p0, int p1, int p2, int p3, int p4);

		/// <java-name>
		/// checkLicense
		/// </java-name>
		[global::Android.Runtime.Register ("checkLicense", "(Ljava/lang/String;)Z", "GetCheckLicense_Ljava_lang_String_Handler")]
		public abstract bool CheckLicense (string p0);

		/// <java-name>
		/// deinit
		/// </java-name>
		[global::Android.Runtime.Register ("deinit", "()V", "GetDeinitHandler")]
		public abstract void Deinit ();

		/// <java-name>
		/// getWidgets
		/// </java-name>
		[global::Android.Runtime.Register ("getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;", "GetGetWidgetsHandler")]
		public abstract global::Com.Cyradex.Sidebar.Widgets.Widget[] GetWidgets ();

		/// <java-name>
		/// registerSidebarActionCallback
		/// </java-name>
		[global::Android.Runtime.Register ("registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V", "GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler")]
		public abstract void RegisterSidebarActionCallback (global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0);

		/// <java-name>
		/// removeLogos
		/// </java-name>
		[global::Android.Runtime.Register ("removeLogos", "()V", "GetRemoveLogosHandler")]
		public abstract void RemoveLogos ();

		/// <java-name>
		/// setWidget
		/// </java-name>
		[global::Android.Runtime.Register ("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I", "GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler")]
		public abstract int SetWidget (int p0, global::Com.Cyradex.Sidebar.Widgets.Widget p1);

		/// <java-name>
		/// show
		/// </java-name>
		[global::Android.Runtime.Register ("show", "(Z)V", "GetShow_ZHandler")]
		public abstract void Show (bool p0);

		/// <java-name>
		/// updateWidget
		/// </java-name>
		[global::Android.Runtime.Register ("updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I", "GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler")]
		public abstract int UpdateWidget (global::Com.Cyradex.Sidebar.Widgets.Widget p0);

		/// <java-name>
		/// isNaviRunning
		/// </java-name>
		public abstract bool IsNaviRunning {
			// The registration sits on the getter because the Java method that gets bound is the
			// isNaviRunning accessor itself.
			[global::Android.Runtime.Register ("isNaviRunning", "()Z", "GetIsNaviRunningHandler")]
			get;
		}

		/// <summary>
		/// Wrapper for the Java proxy class nested in the stub. Unlike the stub, each member here
		/// is concrete and calls the matching Java method through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/cyradex/sidebar/api/ISidebarService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sidebar.Api.ISidebarService {
			/// <summary>
			/// Proxy's own cached class reference, kept apart from the stub's by the new modifier
			/// and filled on first use of class_ref.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Resolved lazily and reused, the same way as the stub's class_ref.
					return JNIEnv.FindClass ("com/cyradex/sidebar/api/ISidebarService$Stub$Proxy", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType give Proxy its own virtual or nonvirtual choice in
			/// every wrapper below.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// A managed type deriving from Proxy will differ from this type, which sends its calls
			/// down the nonvirtual path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (SidebarServiceStub.Proxy); }
			}

			/// <summary>
			/// Wraps an existing Java proxy object. The transfer value says whether the passed
			/// reference becomes owned by this instance.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate slot and method ID for getInterfaceDescriptor, the one member here that
			/// ISidebarService itself does not list.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;
			static IntPtr id_getInterfaceDescriptor;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on the first request and keeps it in the static field.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Entry point for Java when a managed subclass of Proxy overrides InterfaceDescriptor.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString creates a Java string from the managed property value, and that
				// reference is returned to the caller.
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			/// <summary>
			/// Exposed as a property because the Java accessor is a no-argument getter returning
			/// String.
			/// </summary>
			public virtual string InterfaceDescriptor {
				[global::Android.Runtime.Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// The ID is looked up once against the proxy class and reused.
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");

					// GetString converts the returned Java string to managed form.
					// TransferLocalRef frees the local reference the call produced.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Proxy keeps its own delegate and method ID for isNaviRunning, separate from the
			/// stub's fields.
			/// </summary>
			static Delegate cb_isNaviRunning;
			static IntPtr id_isNaviRunning;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the delegate for Java's isNaviRunning on a managed
			/// subclass.
			/// </summary>
			static Delegate GetIsNaviRunningHandler ()
			{
				if (cb_isNaviRunning == null)
					cb_isNaviRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNaviRunning);
				return cb_isNaviRunning;
			}

			/// <summary>
			/// Forwards Java's call to this object's IsNaviRunning getter and returns the bool.
			/// </summary>
			static bool n_IsNaviRunning (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsNaviRunning;
			}
#pragma warning restore 0169

			/// <summary>
			/// Unlike the stub's abstract property, this getter asks the Java proxy for the value.
			/// </summary>
			public virtual bool IsNaviRunning {
				[global::Android.Runtime.Register ("isNaviRunning", "()Z", "GetIsNaviRunningHandler")]
				get {
					// Cached on first read, so repeated reads only make the JNI call.
					if (id_isNaviRunning == IntPtr.Zero)
						id_isNaviRunning = JNIEnv.GetMethodID (class_ref, "isNaviRunning", "()Z");

					// With no arguments, the boolean call needs only the handle and method ID. On
					// the nonvirtual path the ID is looked up on each read.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isNaviRunning);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNaviRunning", "()Z"));
				}
			}

			/// <summary>
			/// Delegate and method ID for addLogo on the proxy. Here both directions exist: Java
			/// into managed code and managed code into Java.
			/// </summary>
			static Delegate cb_addLogo_Ljava_lang_String_IIII;
			static IntPtr id_addLogo_Ljava_lang_String_IIII;
#pragma warning disable 0169
			/// <summary>
			/// Creates the addLogo delegate once and keeps it.
			/// </summary>
			static Delegate GetAddLogo_Ljava_lang_String_IIIIHandler ()
			{
				if (cb_addLogo_Ljava_lang_String_IIII == null)
					cb_addLogo_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_AddLogo_Ljava_lang_String_IIII);
				return cb_addLogo_Ljava_lang_String_IIII;
			}

			/// <summary>
			/// Java entry point. The string argument is copied into managed form while the caller
			/// keeps its reference.
			/// </summary>
			static void n_AddLogo_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.AddLogo (p0, p1, p2, p3, p4);
			}
#pragma warning restore 0169

			/// <summary>
			/// The signature (Ljava/lang/String;IIII)V means one string and four ints, with no
			/// return value.
			/// </summary>
			[global::Android.Runtime.Register ("addLogo", "(Ljava/lang/String;IIII)V", "GetAddLogo_Ljava_lang_String_IIIIHandler")]
			public virtual unsafe void AddLogo (string p0, int p1, int p2, int p3, int p4)
			{
				// The ID is resolved only when the field is still zero.
				if (id_addLogo_Ljava_lang_String_IIII == IntPtr.Zero)
					id_addLogo_Ljava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "addLogo", "(Ljava/lang/String;IIII)V");
				// Creates a new local Java string from p0, which this method owns and must
				// release.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Five slots matching the Java signature: the string reference, then the four
					// ints in order.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					// Chooses between a virtual and a nonvirtual call as in the other wrappers.
					// Either way, no value comes back.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_addLogo_Ljava_lang_String_IIII, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLogo", "(Ljava/lang/String;IIII)V"), __args);
				} finally {
					// Runs in finally, so the local string reference is released even when the
					// Java call throws. Without it, repeated calls could pile up local references.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate and method ID for the proxy's asBinder.
			/// </summary>
			static Delegate cb_asBinder;
			static IntPtr id_asBinder;
#pragma warning disable 0169
			/// <summary>
			/// Caches the asBinder delegate after the first request.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Converts the managed IBinder returned by AsBinder into a local handle for the Java
			/// caller.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature ()Landroid/os/IBinder;: no arguments, and it returns an IBinder.
			/// </summary>
			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				// The ID is looked up once on the proxy class.
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");

				// The returned binder's local reference is taken over by the managed wrapper
				// through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate and method ID for the proxy's checkLicense.
			/// </summary>
			static Delegate cb_checkLicense_Ljava_lang_String_;
			static IntPtr id_checkLicense_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the checkLicense delegate.
			/// </summary>
			static Delegate GetCheckLicense_Ljava_lang_String_Handler ()
			{
				if (cb_checkLicense_Ljava_lang_String_ == null)
					cb_checkLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckLicense_Ljava_lang_String_);
				return cb_checkLicense_Ljava_lang_String_;
			}

			/// <summary>
			/// Java entry point: the string becomes managed and the bool result goes back
			/// unchanged.
			/// </summary>
			static bool n_CheckLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CheckLicense (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature (Ljava/lang/String;)Z: one string in and a boolean out.
			/// </summary>
			[global::Android.Runtime.Register ("checkLicense", "(Ljava/lang/String;)Z", "GetCheckLicense_Ljava_lang_String_Handler")]
			public virtual unsafe bool CheckLicense (string p0)
			{
				// The method ID is cached on first use.
				if (id_checkLicense_Ljava_lang_String_ == IntPtr.Zero)
					id_checkLicense_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkLicense", "(Ljava/lang/String;)Z");
				// A new local string reference owned by this method, released in the finally
				// below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A single slot holds the string reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					bool __ret;
					// The bool result is stored first, so the finally block can still release the
					// string before the method returns.
					if (GetType () == ThresholdType)
						__ret = JNIEnv.CallBooleanMethod  (Handle, id_checkLicense_Ljava_lang_String_, __args);
					else
						__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkLicense", "(Ljava/lang/String;)Z"), __args);
					// Returning from inside try still runs the finally block, so the string
					// reference is released on the success path too.
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate and method ID for the proxy's deinit.
			/// </summary>
			static Delegate cb_deinit;
			static IntPtr id_deinit;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the deinit delegate.
			/// </summary>
			static Delegate GetDeinitHandler ()
			{
				if (cb_deinit == null)
					cb_deinit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Deinit);
				return cb_deinit;
			}

			/// <summary>
			/// Java entry point that runs this object's Deinit.
			/// </summary>
			static void n_Deinit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Deinit ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature ()V: no arguments and nothing returned.
			/// </summary>
			[global::Android.Runtime.Register ("deinit", "()V", "GetDeinitHandler")]
			public virtual unsafe void Deinit ()
			{
				// Looked up on the first call only.
				if (id_deinit == IntPtr.Zero)
					id_deinit = JNIEnv.GetMethodID (class_ref, "deinit", "()V");

				// With no arguments, the void call passes only the handle and the ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deinit);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deinit", "()V"));
			}

			/// <summary>
			/// Delegate and method ID for the proxy's getWidgets.
			/// </summary>
			static Delegate cb_getWidgets;
			static IntPtr id_getWidgets;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the getWidgets delegate.
			/// </summary>
			static Delegate GetGetWidgetsHandler ()
			{
				if (cb_getWidgets == null)
					cb_getWidgets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWidgets);
				return cb_getWidgets;
			}

			/// <summary>
			/// Builds a Java array from the managed Widget array for the Java caller.
			/// </summary>
			static IntPtr n_GetWidgets (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewArray (__this.GetWidgets ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature ()[Lcom/cyradex/sidebar/widgets/Widget;: returns an array of Widget.
			/// </summary>
			[global::Android.Runtime.Register ("getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;", "GetGetWidgetsHandler")]
			public virtual unsafe global::Com.Cyradex.Sidebar.Widgets.Widget[] GetWidgets ()
			{
				// The method ID is resolved once.
				if (id_getWidgets == IntPtr.Zero)
					id_getWidgets = JNIEnv.GetMethodID (class_ref, "getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;");

				// GetArray copies the Java array into a managed array of the given element type
				// and takes over the local reference. The cast is needed because GetArray returns
				// a plain Array.
				if (GetType () == ThresholdType)
					return (global::Com.Cyradex.Sidebar.Widgets.Widget[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getWidgets), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cyradex.Sidebar.Widgets.Widget));
				else
					return (global::Com.Cyradex.Sidebar.Widgets.Widget[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;")), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cyradex.Sidebar.Widgets.Widget));
			}

			/// <summary>
			/// Delegate and method ID for the proxy's registerSidebarActionCallback.
			/// </summary>
			static Delegate cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
			static IntPtr id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the registration delegate.
			/// </summary>
			static Delegate GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler ()
			{
				if (cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == null)
					cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_);
				return cb_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
			}

			/// <summary>
			/// Wraps the Java callback object and passes it to this object's
			/// RegisterSidebarActionCallback.
			/// </summary>
			static void n_RegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.RegisterSidebarActionCallback (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature (Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V: one callback
			/// object and no result.
			/// </summary>
			[global::Android.Runtime.Register ("registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V", "GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler")]
			public virtual unsafe void RegisterSidebarActionCallback (global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0)
			{
				// Cached after the first lookup.
				if (id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == IntPtr.Zero)
					id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNIEnv.GetMethodID (class_ref, "registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V");
				// The callback goes in as its Java reference. No local reference is created here,
				// so there is nothing to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual or nonvirtual dispatch, chosen the same way as in the other Proxy
				// members.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V"), __args);
			}

			/// <summary>
			/// Delegate and method ID for the proxy's removeLogos.
			/// </summary>
			static Delegate cb_removeLogos;
			static IntPtr id_removeLogos;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the removeLogos delegate.
			/// </summary>
			static Delegate GetRemoveLogosHandler ()
			{
				if (cb_removeLogos == null)
					cb_removeLogos = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLogos);
				return cb_removeLogos;
			}

			/// <summary>
			/// Java entry point that runs this object's RemoveLogos.
			/// </summary>
			static void n_RemoveLogos (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.RemoveLogos ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature ()V: takes nothing and returns nothing.
			/// </summary>
			[global::Android.Runtime.Register ("removeLogos", "()V", "GetRemoveLogosHandler")]
			public virtual unsafe void RemoveLogos ()
			{
				// The ID is looked up only on the first call.
				if (id_removeLogos == IntPtr.Zero)
					id_removeLogos = JNIEnv.GetMethodID (class_ref, "removeLogos", "()V");

				// A void call that passes only the handle and the method ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeLogos);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLogos", "()V"));
			}

			/// <summary>
			/// Delegate and method ID for the proxy's setWidget.
			/// </summary>
			static Delegate cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
			static IntPtr id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the setWidget delegate.
			/// </summary>
			static Delegate GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler ()
			{
				if (cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == null)
					cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_);
				return cb_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
			}

			/// <summary>
			/// The int passes through unchanged, the Widget is wrapped without taking ownership,
			/// and the int result is returned to Java.
			/// </summary>
			static int n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Cyradex.Sidebar.Widgets.Widget p1 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p1, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.SetWidget (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature (ILcom/cyradex/sidebar/widgets/Widget;)I: an int and a Widget in, an
			/// int out.
			/// </summary>
			[global::Android.Runtime.Register ("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I", "GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler")]
			public virtual unsafe int SetWidget (int p0, global::Com.Cyradex.Sidebar.Widgets.Widget p1)
			{
				// Resolved once and stored in the static field.
				if (id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
					id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I");
				// Two slots in signature order: the int first, then the Widget's Java reference.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __ret;
				// The int returned by Java is passed back to the C# caller as is.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I"), __args);
				return __ret;
			}

			/// <summary>
			/// Delegate and method ID for the proxy's show.
			/// </summary>
			static Delegate cb_show_Z;
			static IntPtr id_show_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the show delegate.
			/// </summary>
			static Delegate GetShow_ZHandler ()
			{
				if (cb_show_Z == null)
					cb_show_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Show_Z);
				return cb_show_Z;
			}

			/// <summary>
			/// Java entry point; the boolean already arrives as a bool.
			/// </summary>
			static void n_Show_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Show (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature (Z)V: one boolean and no result.
			/// </summary>
			[global::Android.Runtime.Register ("show", "(Z)V", "GetShow_ZHandler")]
			public virtual unsafe void Show (bool p0)
			{
				// Cached after the first call.
				if (id_show_Z == IntPtr.Zero)
					id_show_Z = JNIEnv.GetMethodID (class_ref, "show", "(Z)V");
				// One slot; the bool is wrapped as a JNI boolean value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Dispatches virtually unless a managed subclass makes GetType() differ from
				// ThresholdType.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_show_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "(Z)V"), __args);
			}

			/// <summary>
			/// Delegate and method ID for the proxy's updateWidget.
			/// </summary>
			static Delegate cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
			static IntPtr id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the updateWidget delegate.
			/// </summary>
			static Delegate GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler ()
			{
				if (cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == null)
					cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_);
				return cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
			}

			/// <summary>
			/// Wraps the Widget from Java and returns the int that UpdateWidget yields.
			/// </summary>
			static int n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Api.SidebarServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Cyradex.Sidebar.Widgets.Widget p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Widget> (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.UpdateWidget (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java signature (Lcom/cyradex/sidebar/widgets/Widget;)I: one Widget in, an int out.
			/// </summary>
			[global::Android.Runtime.Register ("updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I", "GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler")]
			public virtual unsafe int UpdateWidget (global::Com.Cyradex.Sidebar.Widgets.Widget p0)
			{
				// The ID is resolved on the first call and reused afterwards.
				if (id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
					id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I");
				// One slot holding the Widget's Java reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				int __ret;
				// The int result comes straight from the Java method and is returned unchanged.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I"), __args);
				return __ret;
			}
		}
	}
}
