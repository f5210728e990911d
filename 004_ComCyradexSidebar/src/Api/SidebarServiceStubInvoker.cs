/*
 * Lets managed code call an instance of the Java class ISidebarService$Stub by overriding each
 * member of its managed base and forwarding the call to the matching Java method. Every override
 * follows one path: resolve the Java method ID against class_ref, inherited from the base, on
 * first use and cache it in a static field. It then packs the arguments into JValue slots in
 * signature order and invokes through JNIEnv. Register attributes tie each override to its Java
 * name, its JNI signature and the name of the handler used for calls arriving from Java.
 */
using System;
using Android.Runtime;

using Com.Cyradex.Sidebar.Widgets;

namespace Com.Cyradex.Sidebar.Api {
	/// <summary>
	/// Bound to the nested Stub class, which JNI names with a $ between the outer and inner names.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyradex/sidebar/api/ISidebarService$Stub", DoNotGenerateAcw=true)]
	internal class SidebarServiceStubInvoker : global::Com.Cyradex.Sidebar.Api.SidebarServiceStub {

		/// <summary>
		/// Passes the handle straight to the base, so no Java type check runs here, unlike the
		/// interface wrapper.
		/// </summary>
		public SidebarServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports this wrapper type to the Java.Lang.Object base.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SidebarServiceStubInvoker); }
		}
		/// <summary>
		/// Static, so the first read on any instance caches the ID for all instances; zero means
		/// not yet resolved.
		/// </summary>
		static IntPtr id_isNaviRunning;
		public override bool IsNaviRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='isNaviRunning' and count(parameter)=0]"
			[Register ("isNaviRunning", "()Z", "GetIsNaviRunningHandler")]
			get {
				if (id_isNaviRunning == IntPtr.Zero)
					id_isNaviRunning = JNIEnv.GetMethodID (class_ref, "isNaviRunning", "()Z");
				
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isNaviRunning);
				
			}
		}
		static IntPtr id_addLogo_Ljava_lang_String_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='addLogo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("addLogo", "(Ljava/lang/String;IIII)V", "GetAddLogo_Ljava_lang_String_IIIIHandler")]
		public override unsafe void AddLogo (string p0, int p1, int p2, int p3, int p4)
		{
			if (id_addLogo_Ljava_lang_String_IIII == IntPtr.Zero)
				id_addLogo_Ljava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "addLogo", "(Ljava/lang/String;IIII)V");
			// NewString creates a local reference that this method owns until the finally block
			// below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try block makes sure the local string reference is deleted even when the Java
			// call throws.
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addLogo_Ljava_lang_String_IIII, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_checkLicense_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='checkLicense' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkLicense", "(Ljava/lang/String;)Z", "GetCheckLicense_Ljava_lang_String_Handler")]
		public override unsafe bool CheckLicense (string p0)
		{
			if (id_checkLicense_Ljava_lang_String_ == IntPtr.Zero)
				id_checkLicense_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkLicense", "(Ljava/lang/String;)Z");
			// The local Java string holding p0 must outlive the call but not the method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The value is returned from inside try, but finally still runs before control
				// leaves, so the reference is deleted after the result is captured.
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkLicense_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_deinit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='deinit' and count(parameter)=0]"
		[Register ("deinit", "()V", "GetDeinitHandler")]
		public override void Deinit ()
		{
			if (id_deinit == IntPtr.Zero)
				id_deinit = JNIEnv.GetMethodID (class_ref, "deinit", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deinit);
		}

		static IntPtr id_getWidgets;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='getWidgets' and count(parameter)=0]"
		[Register ("getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;", "GetGetWidgetsHandler")]
		public override global::Com.Cyradex.Sidebar.Widgets.Widget[] GetWidgets ()
		{
			if (id_getWidgets == IntPtr.Zero)
				id_getWidgets = JNIEnv.GetMethodID (class_ref, "getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;");
			// TransferLocalRef gives the returned array reference to GetArray, which copies the
			// elements into a managed Widget[] and releases the reference.
			return (global::Com.Cyradex.Sidebar.Widgets.Widget[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getWidgets), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cyradex.Sidebar.Widgets.Widget));
		}

		static IntPtr id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='registerSidebarActionCallback' and count(parameter)=1 and parameter[1][@type='com.cyradex.sidebar.api.ISidebarActionCallback']]"
		[Register ("registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V", "GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler")]
		public override unsafe void RegisterSidebarActionCallback (global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0)
		{
			if (id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ == IntPtr.Zero)
				id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_ = JNIEnv.GetMethodID (class_ref, "registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V");
			JValue* __args = stackalloc JValue [1];
			// The callback's existing handle goes straight into the slot, so there is no local
			// reference to free afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_, __args);
		}

		static IntPtr id_removeLogos;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='removeLogos' and count(parameter)=0]"
		[Register ("removeLogos", "()V", "GetRemoveLogosHandler")]
		public override void RemoveLogos ()
		{
			if (id_removeLogos == IntPtr.Zero)
				id_removeLogos = JNIEnv.GetMethodID (class_ref, "removeLogos", "()V");
			// No arguments, so the call needs no JValue array.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeLogos);
		}

		/// <summary>
		/// "(ILcom/cyradex/sidebar/widgets/Widget;)I" takes an int and then a Widget and returns
		/// an int. Slot 0 must hold the int.
		/// </summary>
		static IntPtr id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='setWidget' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.cyradex.sidebar.widgets.Widget']]"
		[Register ("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I", "GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler")]
		public override unsafe int SetWidget (int p0, global::Com.Cyradex.Sidebar.Widgets.Widget p1)
		{
			if (id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I");
			// Two slots: the int from p0 first, then the Widget handle from p1, so SetWidget(3, w)
			// sends [3, handle of w].
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java int result is passed back to the caller unchanged.
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_, __args);
			return __ret;
		}

		static IntPtr id_show_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='show' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("show", "(Z)V", "GetShow_ZHandler")]
		public override unsafe void Show (bool p0)
		{
			if (id_show_Z == IntPtr.Zero)
				id_show_Z = JNIEnv.GetMethodID (class_ref, "show", "(Z)V");
			// "(Z)V" takes one boolean, carried in a single slot, and returns nothing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_show_Z, __args);
		}

		static IntPtr id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService.Stub']/method[@name='updateWidget' and count(parameter)=1 and parameter[1][@type='com.cyradex.sidebar.widgets.Widget']]"
		[Register ("updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I", "GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler")]
		public override unsafe int UpdateWidget (global::Com.Cyradex.Sidebar.Widgets.Widget p0)
		{
			if (id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java int result from updateWidget is returned unchanged.
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_, __args);
			return __ret;
		}

	}
}
