/*
 * Wraps the static Java methods of com/cyradex/sdk/remoteapi/ApiOnline for C#, taking the same JNI
 * steps for each: cache the class reference, resolve the method ID on first use, fill a stack
 * array of JValue in signature order and make a void static call. OnlineServicesLogin turns both
 * its strings into Java strings for the call and deletes them afterwards, while the other two pass
 * only primitive values.
 */
using Android.Runtime;
using System;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sdk.Remoteapi.Model;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOnline']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiOnline", DoNotGenerateAcw=true)]
	public class ApiOnline : Java.Lang.Object {
		/// <summary>
		/// Cached global class reference, set by the first read of class_ref and shared by all
		/// three methods.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiOnline", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiOnline); }
		}

		/// <summary>
		/// Used by the runtime when a Java ApiOnline instance must be wrapped; the static methods
		/// here do not use it.
		/// </summary>
		protected ApiOnline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Zero until GoOnline first runs, then holds the resolved method ID for later calls.
		/// </summary>
		static IntPtr id_goOnline_ZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOnline']/method[@name='goOnline' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("goOnline", "(ZI)V", "")]
		public static unsafe void GoOnline (bool p0, int p1)
		{
			if (id_goOnline_ZI == IntPtr.Zero)
				id_goOnline_ZI = JNIEnv.GetStaticMethodID (class_ref, "goOnline", "(ZI)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_goOnline_ZI, __args);
		}

		static IntPtr id_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOnline']/method[@name='onlineServicesLogin' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void OnlineServicesLogin (string p0, string p1, int p2)
		{
			if (id_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)V");
			// Both strings become local references before the try; the finally deletes each one
			// whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod (class_ref, id_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_removeTMCEvent_SI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOnline']/method[@name='removeTMCEvent' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='int']]"
		[Register ("removeTMCEvent", "(SI)V", "")]
		public static unsafe void RemoveTMCEvent (short p0, int p1)
		{
			if (id_removeTMCEvent_SI == IntPtr.Zero)
				id_removeTMCEvent_SI = JNIEnv.GetStaticMethodID (class_ref, "removeTMCEvent", "(SI)V");
			JValue* __args = stackalloc JValue [2];
			// The short is stored as a JNI short, matching the S in the (SI) signature used for
			// the method lookup.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_removeTMCEvent_SI, __args);
		}

	}
}
