/*
 * Holds a Java object of the matching class so C# code can pass it around by type. It exposes no
 * calls of its own.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Poi']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Poi", DoNotGenerateAcw=true)]
	public class Poi : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/Poi", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// ThresholdType and ThresholdClass tell the base class which C# type and Java class
			// this wrapper stands for.
			get { return typeof (Poi); }
		}

		protected Poi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
