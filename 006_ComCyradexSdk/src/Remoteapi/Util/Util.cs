/*
 * Binds a Java utility class so managed code can call it. The Java class handle and the method ID
 * are each resolved once and cached in static fields. AsArrayList converts a managed object array
 * into a Java array, calls the static Java method through JNI and wraps the returned Java
 * ArrayList as an IList.
 */
using Android.Runtime;
using System;
namespace Com.Cyradex.Sdk.Remoteapi.Util
{
	/// <summary>
	/// <para>The given class is used as utility functions.</para>
	/// </summary>
	/// <java-name>
	/// com/cyradex/sdk/remoteapi/util/Util
	/// </java-name>
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/util/Util", DoNotGenerateAcw=true)]
	public class Util : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through the ref argument, so the class lookup
				// is done only on first access.
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/util/Util", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime base uses these two overrides to tell which Java class and managed type this
		/// binding represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Util); }
		}

		protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_asArrayList_arrayLjava_lang_Object_;
		// <summary>
		// <para>Converts given object array to the IList.</para>
		// </summary>
		// <java-name>
		// asArrayList
		// </java-name>
		[Register ("asArrayList", "([Ljava/lang/Object;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.IList AsArrayList (global::Java.Lang.Object[] p0)
		{
			// IntPtr.Zero means the method ID has not been resolved yet, so the lookup happens
			// once per process.
			if (id_asArrayList_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_asArrayList_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "asArrayList", "([Ljava/lang/Object;)Ljava/util/ArrayList;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// then owns it.
				global::System.Collections.IList __ret = Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_asArrayList_arrayLjava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0 so changes made on the Java side reach
					// the caller, then frees the local array reference.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
