/*
 * Wraps the Java ButtonWidget, a Widget subclass, so .NET code can create one from a string, read
 * or set its button count, and set a button's background color or text. Every member finds its
 * Java method through this class's class_ref, caches the method id in a static on first use, and
 * calls it on Handle. A string argument is turned into a Java string for the call, and its local
 * reference is deleted afterwards in a finally block.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Widgets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/widgets/ButtonWidget", DoNotGenerateAcw=true)]
	public sealed class ButtonWidget : global::Com.Cyradex.Sidebar.Widgets.Widget {

		static IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides Widget.class_ref, so method lookups in this class resolve against
		/// the ButtonWidget Java class rather than Widget.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/widgets/ButtonWidget", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ButtonWidget); }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java ButtonWidget, for
		/// example one returned by GetWidgets.
		/// </summary>
		internal ButtonWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']/constructor[@name='ButtonWidget' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ButtonWidget (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally still unset here.
			// If Handle is already set, a Java object exists, and creating another would replace
			// it.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				// StartCreateInstance returns a local reference to the new Java object, which
				// SetHandle takes over because of TransferLocalRef. FinishCreateInstance then
				// completes creation with the same constructor id and arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// The Java copy of p0 is needed only during construction, so it is freed whether
				// creation succeeds or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getCount;
		static IntPtr id_setCount_I;
		/// <summary>
		/// How many buttons the widget shows side by side.
		/// </summary>
		public unsafe int Count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']/method[@name='getCount' and count(parameter)=0]"
			[Register ("getCount", "()I", "")]
			get {
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
				// The count is not cached in .NET, so every read calls getCount.
				return JNIEnv.CallIntMethod (Handle, id_getCount);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCount", "(I)V", "")]
			set {
				if (id_setCount_I == IntPtr.Zero)
					id_setCount_I = JNIEnv.GetMethodID (class_ref, "setCount", "(I)V");
				// The int is passed by value in a one-slot argument buffer, so no reference needs
				// freeing, unlike SetText.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setCount_I, __args);
			}
		}

		static IntPtr id_setBgColor_ILcom_cyradex_sidebar_widgets_Color_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']/method[@name='setBgColor' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.cyradex.sidebar.widgets.Color']]"
		[Register ("setBgColor", "(ILcom/cyradex/sidebar/widgets/Color;)V", "")]
		public unsafe void SetBgColor (int p0, global::Com.Cyradex.Sidebar.Widgets.Color p1)
		{
			// The argument order is fixed by (ILcom/cyradex/sidebar/widgets/Color;)V: first an
			// int, then the Color enum object passed by its handle.
			if (id_setBgColor_ILcom_cyradex_sidebar_widgets_Color_ == IntPtr.Zero)
				id_setBgColor_ILcom_cyradex_sidebar_widgets_Color_ = JNIEnv.GetMethodID (class_ref, "setBgColor", "(ILcom/cyradex/sidebar/widgets/Color;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setBgColor_ILcom_cyradex_sidebar_widgets_Color_, __args);
		}

		static IntPtr id_setText_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='ButtonWidget']/method[@name='setText' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setText", "(ILjava/lang/String;)V", "")]
		public unsafe void SetText (int p0, string p1)
		{
			if (id_setText_ILjava_lang_String_ == IntPtr.Zero)
				id_setText_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setText", "(ILjava/lang/String;)V");
			// Only the string needs a new local reference, because the int goes by value; the
			// reference is deleted in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_setText_ILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
