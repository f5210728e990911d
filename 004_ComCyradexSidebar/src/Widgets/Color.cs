/*
 * Exposes four constants of a Java enum as static properties. Each property passes its constant's
 * name and its own field-id cache to GetConstant, which reads the static field from the enum
 * class. Instances come only from Java, because the single constructor is internal and wraps an
 * existing reference.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Widgets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='Color']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/widgets/Color", DoNotGenerateAcw=true)]
	public sealed class Color : global::Java.Lang.Enum {

		static IntPtr Blue_jfieldId;

		[Register ("Blue")]
		public static global::Com.Cyradex.Sidebar.Widgets.Color Blue {
			get { return GetConstant ("Blue", ref Blue_jfieldId); }
		}

		static IntPtr Green_jfieldId;

		[Register ("Green")]
		public static global::Com.Cyradex.Sidebar.Widgets.Color Green {
			get { return GetConstant ("Green", ref Green_jfieldId); }
		}

		static IntPtr Grey_jfieldId;

		[Register ("Grey")]
		public static global::Com.Cyradex.Sidebar.Widgets.Color Grey {
			get { return GetConstant ("Grey", ref Grey_jfieldId); }
		}

		static IntPtr Red_jfieldId;

		[Register ("Red")]
		public static global::Com.Cyradex.Sidebar.Widgets.Color Red {
			get { return GetConstant ("Red", ref Red_jfieldId); }
		}

		/// <summary>
		/// Each constant is a static field of the enum class; its id is looked up once and the value
		/// is read on every access, as for Sidebar.NaviType.
		/// </summary>
		static global::Com.Cyradex.Sidebar.Widgets.Color GetConstant (string name, ref IntPtr jfieldId)
		{
			// The id is written through ref into the calling property's static, so each constant
			// keeps its own id. The field signature names the enum's own type, since every
			// constant is an instance of it.
			if (jfieldId == IntPtr.Zero)
				jfieldId = JNIEnv.GetStaticFieldID (class_ref, name, "Lcom/cyradex/sidebar/widgets/Color;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, jfieldId);
			// TransferLocalRef passes ownership of the local reference from GetStaticObjectField
			// to GetObject, which returns the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.Widgets.Color> (__ret, JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/widgets/Color", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Color); }
		}

		internal Color (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
