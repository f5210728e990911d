/*
 * Wraps the Java BuildConfig class. It exposes DEBUG as a C# constant, which callers compile in as
 * a fixed value, and lets managed code create or wrap BuildConfig instances while looking up the
 * Java class only once.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = true;

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref argument stores the class handle in java_class_handle on first use
		/// and returns the stored handle afterwards.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set, so the constructor returns without creating another Java
			// object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass type, so the
			// subclass's own Java peer is instantiated rather than plain BuildConfig.
			if (GetType () != typeof (BuildConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// Otherwise the no-argument <init> of BuildConfig is resolved once, and SetHandle
			// takes over the local reference to the new object.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

	}
}
