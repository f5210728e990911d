/*
 * Lets managed code drive a Java sidebar object and read its nested NaviType enum through JNI.
 * Each instance method looks up a Java method ID once and caches it, packs its arguments into a
 * stack-allocated JValue array, and calls into Java. Each method also has a static n_ callback and
 * a handler getter, named in its Register attribute, so Java can call back into a managed
 * override. The members share the cached class reference from class_ref. Comparing GetType() with
 * ThresholdType picks a virtual call or a nonvirtual call into the Java implementation. Java
 * strings made for arguments are local references, freed in finally blocks.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/Sidebar", DoNotGenerateAcw=true)]
	public class Sidebar : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='RESULT_OK']"
		[Register ("RESULT_OK")]
		public const int ResultOk = (int) 0x0;

		/// <summary>
		/// Holds the jclass reference for the Java class. It starts at zero and is filled on the
		/// first class_ref read.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref overload fills java_class_handle on the first call and returns the
				// stored handle after that, so the class is looked up by name only once.
				return JNIEnv.FindClass ("com/cyradex/sidebar/Sidebar", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper binds. The bound methods
		/// also pass it as the target class of their nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each bound method compares this with GetType(). The two match only for a plain Sidebar,
		/// not for a managed subclass, and that result decides how the call is dispatched.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Sidebar); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether the wrapper
		/// takes ownership of the reference and frees it.
		/// </summary>
		protected Sidebar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed addLogo callback. It is created on first
		/// request and reused after that.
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
		/// Entry point when Java calls addLogo on an object with a managed override. DoNotTransfer
		/// leaves ownership of the this and string references with the Java caller. The call to
		/// AddLogo is virtual, so the override runs.
		/// </summary>
		static void n_AddLogo_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddLogo (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up. The first AddLogo call fills it, and
		/// later calls reuse it.
		/// </summary>
		static IntPtr id_addLogo_Ljava_lang_String_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='addLogo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("addLogo", "(Ljava/lang/String;IIII)V", "GetAddLogo_Ljava_lang_String_IIIIHandler")]
		public virtual unsafe void AddLogo (string p0, int p1, int p2, int p3, int p4)
		{
			if (id_addLogo_Ljava_lang_String_IIII == IntPtr.Zero)
				id_addLogo_Ljava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "addLogo", "(Ljava/lang/String;IIII)V");
			// NewString makes a Java local reference. The finally block deletes it whether the
			// Java call returns normally or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The five slots must follow the order of the descriptor
				// (Ljava/lang/String;IIII)V: the string first, then the four ints in order.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				// For an exact Sidebar, a normal virtual call is made through the cached ID. For a
				// managed subclass, the nonvirtual call runs the Java class's own addLogo. A
				// virtual call there would dispatch back into the managed override and loop. That
				// branch looks up the method ID fresh on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addLogo_Ljava_lang_String_IIII, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLogo", "(Ljava/lang/String;IIII)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the findWidgetByTag callback. It is built once, like the addLogo
		/// one.
		/// </summary>
		static Delegate cb_findWidgetByTag_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindWidgetByTag_Ljava_lang_String_Handler ()
		{
			if (cb_findWidgetByTag_Ljava_lang_String_ == null)
				cb_findWidgetByTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FindWidgetByTag_Ljava_lang_String_);
			return cb_findWidgetByTag_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed override's widget to Java as a jobject, so it can return a handle
		/// and not a managed object.
		/// </summary>
		static IntPtr n_FindWidgetByTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the returned widget. Java receives
			// that reference as the method's result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindWidgetByTag (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for findWidgetByTag, looked up on the first call.
		/// </summary>
		static IntPtr id_findWidgetByTag_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='findWidgetByTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findWidgetByTag", "(Ljava/lang/String;)Lcom/cyradex/sidebar/widgets/Widget;", "GetFindWidgetByTag_Ljava_lang_String_Handler")]
		public virtual unsafe Com.Cyradex.Sidebar.Widgets.Widget FindWidgetByTag (string p0)
		{
			if (id_findWidgetByTag_Ljava_lang_String_ == IntPtr.Zero)
				id_findWidgetByTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "findWidgetByTag", "(Ljava/lang/String;)Lcom/cyradex/sidebar/widgets/Widget;");
			// Local reference for the tag string. The finally block below releases it even if the
			// lookup throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				Com.Cyradex.Sidebar.Widgets.Widget __ret;
				// TransferLocalRef hands the returned local reference to the wrapper, which frees
				// it. The same ownership rule applies in both branches.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Widgets.Widget> (JNIEnv.CallObjectMethod  (Handle, id_findWidgetByTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Widgets.Widget> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findWidgetByTag", "(Ljava/lang/String;)Lcom/cyradex/sidebar/widgets/Widget;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the no-argument removeLogos callback.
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
		/// Only the this reference needs wrapping, because removeLogos takes no parameters.
		/// </summary>
		static void n_RemoveLogos (IntPtr jnienv, IntPtr native__this)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLogos ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for removeLogos, filled on the first call.
		/// </summary>
		static IntPtr id_removeLogos;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='removeLogos']"
		[Register ("removeLogos", "()V", "GetRemoveLogosHandler")]
		public virtual void RemoveLogos ()
		{
			// No argument array is built, because the descriptor ()V takes no parameters.
			if (id_removeLogos == IntPtr.Zero)
				id_removeLogos = JNIEnv.GetMethodID (class_ref, "removeLogos", "()V");
			// Same virtual-or-nonvirtual choice as AddLogo, for the same reason.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeLogos);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLogos", "()V"));
		}

		/// <summary>
		/// Cached delegate for the setWidget callback. Its Func type ends in int because the Java
		/// method returns an int.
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
		/// The int from the managed SetWidget is returned straight to Java as the jint result.
		/// </summary>
		static int n_SetWidget_ILcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The widget argument is wrapped with DoNotTransfer, so the Java caller keeps
			// ownership of the reference.
			Com.Cyradex.Sidebar.Widgets.Widget p1 = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Widgets.Widget> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetWidget (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setWidget, filled on the first call.
		/// </summary>
		static IntPtr id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='setWidget' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.cyradex.sidebar.widgets.Widget']]"
		[Register ("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I", "GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler")]
		public virtual unsafe int SetWidget (int p0, Com.Cyradex.Sidebar.Widgets.Widget p1)
		{
			if (id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I");
			// No try/finally is needed here. JValue takes the widget's existing handle, and no
			// local reference is created that would need deleting.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret;
			// CallIntMethod and CallNonvirtualIntMethod return the Java int unchanged, and
			// SetWidget passes it back as is.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_setWidget_ILcom_cyradex_sidebar_widgets_Widget_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the show callback, which takes one boolean.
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
		/// JNI passes the boolean argument straight through to the managed Show.
		/// </summary>
		static void n_Show_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for show, filled on the first call.
		/// </summary>
		static IntPtr id_show_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='show' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("show", "(Z)V", "GetShow_ZHandler")]
		public virtual unsafe void Show (bool p0)
		{
			if (id_show_Z == IntPtr.Zero)
				id_show_Z = JNIEnv.GetMethodID (class_ref, "show", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is stored as a jboolean, matching the Z in the (Z)V descriptor.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_show_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "(Z)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the updateWidget callback.
		/// </summary>
		static Delegate cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
#pragma warning disable 0169
		static Delegate GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler ()
		{
			if (cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == null)
				cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_);
			return cb_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		}

		/// <summary>
		/// The widget is wrapped with DoNotTransfer, as in the setWidget callback, and then passed
		/// to the virtual UpdateWidget.
		/// </summary>
		static void n_UpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Cyradex.Sidebar.Sidebar __this = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Cyradex.Sidebar.Widgets.Widget p0 = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Widgets.Widget> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateWidget (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for updateWidget, filled on the first call.
		/// </summary>
		static IntPtr id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/method[@name='updateWidget' and count(parameter)=1 and parameter[1][@type='com.cyradex.sidebar.widgets.Widget']]"
		[Register ("updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)V", "GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler")]
		public virtual unsafe void UpdateWidget (Com.Cyradex.Sidebar.Widgets.Widget p0)
		{
			if (id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ == IntPtr.Zero)
				id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_ = JNIEnv.GetMethodID (class_ref, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)V");
			// The widget's handle is passed as it is, so there is no local reference to free
			// afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateWidget_Lcom_cyradex_sidebar_widgets_Widget_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)V"), __args);
		}

		/// <summary>
		/// Wraps the nested Java enum. Its constants are exposed as static properties that read the
		/// Java static fields, and valueOf and values are bound as static calls.
		/// </summary>
		[global::Android.Runtime.Register ("com/cyradex/sidebar/Sidebar$NaviType", DoNotGenerateAcw=true)]
		public sealed class NaviType : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID for Fleet, looked up on the first read of the property.
			/// </summary>
			static IntPtr Fleet_jfieldId;

			[Register ("Fleet")]
			public static global::Com.Cyradex.Sidebar.Sidebar.NaviType Fleet {
				get {
					if (Fleet_jfieldId == IntPtr.Zero)
						Fleet_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Fleet", "Lcom/cyradex/sidebar/Sidebar$NaviType;");
					// The static field is read from Java on every access. TransferLocalRef lets
					// the wrapper free the local reference that comes back.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Fleet_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar.NaviType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for Taxi. It is handled the same way as Fleet_jfieldId.
			/// </summary>
			static IntPtr Taxi_jfieldId;

			[Register ("Taxi")]
			public static global::Com.Cyradex.Sidebar.Sidebar.NaviType Taxi {
				get {
					if (Taxi_jfieldId == IntPtr.Zero)
						Taxi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Taxi", "Lcom/cyradex/sidebar/Sidebar$NaviType;");
					// Reads the Taxi field again on each access and takes ownership of the
					// returned local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Taxi_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar.NaviType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for Truck. It is handled the same way as the other two constants.
			/// </summary>
			static IntPtr Truck_jfieldId;

			[Register ("Truck")]
			public static global::Com.Cyradex.Sidebar.Sidebar.NaviType Truck {
				get {
					if (Truck_jfieldId == IntPtr.Zero)
						Truck_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Truck", "Lcom/cyradex/sidebar/Sidebar$NaviType;");
					// Reads the Truck field again on each access and takes ownership of the
					// returned local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Truck_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar.NaviType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The nested enum keeps its own class handle. Inside NaviType, class_ref refers to
			/// this property and not to the outer Sidebar's.
			/// </summary>
			static IntPtr java_class_handle;
			/// <summary>
			/// The `new` modifier hides the inherited class_ref, so the field and method lookups
			/// here search the enum's Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/cyradex/sidebar/Sidebar$NaviType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points the base wrapper at the enum's Java class rather than Sidebar's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NaviType); }
			}

			/// <summary>
			/// Wraps an enum constant reference from Java. The transfer value decides whether the
			/// wrapper frees that reference.
			/// </summary>
			internal NaviType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method ID for the static valueOf, filled on the first call.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar.NaviType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/cyradex/sidebar/Sidebar$NaviType;", "")]
			public static unsafe global::Com.Cyradex.Sidebar.Sidebar.NaviType ValueOf (string p0)
			{
				// valueOf is static, so GetStaticMethodID is used, and there is no
				// virtual-or-nonvirtual choice to make.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/cyradex/sidebar/Sidebar$NaviType;");
				// The name string is a local reference, deleted in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// If the name matches no constant, Java's enum valueOf throws
					// IllegalArgumentException, and that exception comes out of this call.
					global::Com.Cyradex.Sidebar.Sidebar.NaviType __ret = global::Java.Lang.Object.GetObject<Com.Cyradex.Sidebar.Sidebar.NaviType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Method ID for the static values, filled on the first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar.NaviType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/cyradex/sidebar/Sidebar$NaviType;", "")]
			public static global::Com.Cyradex.Sidebar.Sidebar.NaviType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/cyradex/sidebar/Sidebar$NaviType;");
				// GetArray turns the returned Java array into a managed NaviType array.
				// TransferLocalRef frees the array's local reference.
				return (global::Com.Cyradex.Sidebar.Sidebar.NaviType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cyradex.Sidebar.Sidebar.NaviType));
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='RESULT_FAILED']"
		[Register ("RESULT_FAILED")]
		public const int ResultFailed = (int) -0x1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='RESULT_FAILED_DUPLICATE_TAG']"
		[Register ("RESULT_FAILED_DUPLICATE_TAG")]
		public const int ResultFailedDuplicateTag = (int) -0x3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='RESULT_FAILED_SPACE_OCCUPIED']"
		[Register ("RESULT_FAILED_SPACE_OCCUPIED")]
		public const int ResultFailedSpaceOccupied = (int) -0x2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='WIDGET1']"
		[Register ("WIDGET1")]
		public const int Widget1 = (int) 0x0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='WIDGET2']"
		[Register ("WIDGET2")]
		public const int Widget2 = (int) 0x1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='WIDGET3']"
		[Register ("WIDGET3")]
		public const int Widget3 = (int) 0x2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='Sidebar']/field[@name='WIDGET4']"
		[Register ("WIDGET4")]
		public const int Widget4 = (int) 0x3;
	}
}
