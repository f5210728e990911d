/*
 * Wraps one static Java method that takes a string and an int, calling it through JNI with a class
 * reference and a method ID that are both cached on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi {
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiTts", DoNotGenerateAcw=true)]
	public class ApiTts : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiTts", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiTts); }
		}

		protected ApiTts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiTts']/method[@name='playSound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("playSound", "(Ljava/lang/String;I)V", "")]
		public static unsafe void PlaySound (string p0, int p1)
		{
			// The method ID is resolved once; the signature, String and int returning void, must
			// match the Java method exactly.
			if (id_playSound_Ljava_lang_String_I == IntPtr.Zero)
				id_playSound_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "playSound", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_playSound_Ljava_lang_String_I, __args);
			} finally {
				// The Java string made from p0 is released even when the call throws, which keeps
				// repeated calls from filling the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_playSound_Ljava_lang_String_I;
	}
}
