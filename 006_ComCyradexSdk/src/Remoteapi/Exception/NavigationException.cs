/*
 * Lets C# read the integer code carried by a Java exception of the matching class. Code looks up
 * getCode once, caches its ID and calls it on the wrapped handle. Instances wrap existing Java
 * references through the protected constructor.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Exception
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.exception']/class[@name='NavigationException']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/exception/NavigationException", DoNotGenerateAcw=true)]
	public class NavigationException : global::Java.Lang.Exception {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/exception/NavigationException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NavigationException); }
		}

		protected NavigationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getCode;
		public virtual unsafe int Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.exception']/class[@name='NavigationException']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()I", "")]
			get {
				if (id_getCode == IntPtr.Zero)
					id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()I");
				// For a managed subclass the call is made non-virtually against this Java class.
				// This way a subclass that overrides Code and calls base reaches Java's getCode
				// instead of looping back into its own override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCode);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCode", "()I"));
			}
		}
	}
}
