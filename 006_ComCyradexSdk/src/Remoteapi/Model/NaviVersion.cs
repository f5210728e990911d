/*
 * A typed C# handle for a Java object of the matching class. It adds no methods and is made from
 * an existing Java reference.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='NaviVersion']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/NaviVersion", DoNotGenerateAcw=true)]
	public class NaviVersion : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/NaviVersion", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NaviVersion); }
		}

		/// <summary>
		/// The transfer value says whether this wrapper takes over the passed reference or leaves
		/// it with the caller.
		/// </summary>
		protected NaviVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
