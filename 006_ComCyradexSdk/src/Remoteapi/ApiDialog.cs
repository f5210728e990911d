/*
 * Gives C# code a static call into the Java class's showMessage. ShowMessage resolves the Java
 * class through class_ref and looks up the method ID on first use. It turns the text into a Java
 * string and puts the four values on the stack in signature order, then makes the call. No
 * instance is needed.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiDialog']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiDialog", DoNotGenerateAcw=true)]
	public class ApiDialog : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiDialog", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiDialog); }
		}

		protected ApiDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_showMessage_Ljava_lang_String_IZI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiDialog']/method[@name='showMessage' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("showMessage", "(Ljava/lang/String;IZI)V", "")]
		public static unsafe void ShowMessage (string p0, int p1, bool p2, int p3)
		{
			// The ID is fetched only while the field is still zero, so later calls skip the
			// lookup. The signature string must match the Java declaration exactly, or the lookup
			// fails.
			if (id_showMessage_Ljava_lang_String_IZI == IntPtr.Zero)
				id_showMessage_Ljava_lang_String_IZI = JNIEnv.GetStaticMethodID (class_ref, "showMessage", "(Ljava/lang/String;IZI)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod (class_ref, id_showMessage_Ljava_lang_String_IZI, __args);
			} finally {
				// The Java string's local reference is released in finally, so it is freed even
				// when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
