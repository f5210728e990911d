/*
 * Wraps a Java object of the matching class so C# code can hold it by type. It offers no calls
 * beyond those of its base.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Rectangle']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Rectangle", DoNotGenerateAcw=true)]
	public class Rectangle : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The class reference is resolved by name once and then reused from java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/Rectangle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Rectangle); }
		}

		protected Rectangle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
