/*
 * Wraps the Java TextWidget, a Widget subclass that holds one string. The constructor creates the
 * Java object from a string, and the Text property reads and writes through getText and setText,
 * looking up each method id once and keeping it in a static. No text is stored in .NET, so every
 * read of Text calls Java and builds a new .NET string.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Widgets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='TextWidget']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/widgets/TextWidget", DoNotGenerateAcw=true)]
	public sealed class TextWidget : global::Com.Cyradex.Sidebar.Widgets.Widget {

		static IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides Widget.class_ref so that getText and setText resolve on the
		/// TextWidget class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/widgets/TextWidget", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TextWidget); }
		}

		internal TextWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='TextWidget']/constructor[@name='TextWidget' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TextWidget (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so this normally falls through. If a handle is
			// already present, the Java object exists and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The tag becomes a Java string for the constructor call and is freed afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				// SetHandle takes over the local reference that StartCreateInstance returns,
				// before FinishCreateInstance completes creation with the same arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The getter and setter are separate Java methods, so each needs its own cached id.
		/// </summary>
		static IntPtr id_getText;
		static IntPtr id_setText_Ljava_lang_String_;
		/// <summary>
		/// The widget's text, with the sidebar's markup (font size and type tags, line breaks).
		/// </summary>
		public unsafe string Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='TextWidget']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/String;", "")]
			get {
				if (id_getText == IntPtr.Zero)
					id_getText = JNIEnv.GetMethodID (class_ref, "getText", "()Ljava/lang/String;");
				// The returned Java string's local reference is released by GetString because of
				// TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getText), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='TextWidget']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setText", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setText_Ljava_lang_String_ == IntPtr.Zero)
					id_setText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setText", "(Ljava/lang/String;)V");
				// The value becomes a Java string for the call, and the finally block deletes it
				// even if setText throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setText_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
