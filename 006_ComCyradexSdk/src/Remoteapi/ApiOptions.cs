/*
 * Wraps two static Java methods of com/cyradex/sdk/remoteapi/ApiOptions: one sends an Options
 * object with an int and returns the Options the Java side gives back, the other sends a single
 * int and returns nothing. Both resolve their method IDs lazily against a cached class reference
 * and pass arguments through a stack array of JValue.
 */
using Android.Runtime;
using System;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sdk.Remoteapi.Model;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOptions']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiOptions", DoNotGenerateAcw=true)]
	public class ApiOptions : Java.Lang.Object {
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiOptions", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiOptions); }
		}

		protected ApiOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolved on the first call of ChangeApplicationOptions and reused after that.
		/// </summary>
		static IntPtr id_changeApplicationOptions_Lcom_elvitix_remoteapi_model_Options_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOptions']/method[@name='changeApplicationOptions' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Options'] and parameter[2][@type='int']]"
		[Register ("changeApplicationOptions", "(Lcom/cyradex/sdk/remoteapi/model/Options;I)Lcom/cyradex/sdk/remoteapi/model/Options;", "")]
		public static unsafe Options ChangeApplicationOptions (Options p0, int p1)
		{
			if (id_changeApplicationOptions_Lcom_elvitix_remoteapi_model_Options_I == IntPtr.Zero)
				id_changeApplicationOptions_Lcom_elvitix_remoteapi_model_Options_I = JNIEnv.GetStaticMethodID (class_ref, "changeApplicationOptions", "(Lcom/cyradex/sdk/remoteapi/model/Options;I)Lcom/cyradex/sdk/remoteapi/model/Options;");
			JValue* __args = stackalloc JValue [2];
			// The Options wrapper's own handle is passed, so no reference is created or released
			// for it here.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Wraps whatever reference the Java method returns and moves ownership of that local
			// reference to the wrapper; nothing here ties the result to p0, and a null return
			// yields null.
			Options __ret =  GetObject<Options> (JNIEnv.CallStaticObjectMethod  (class_ref, id_changeApplicationOptions_Lcom_elvitix_remoteapi_model_Options_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setDefaultValues_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiOptions']/method[@name='setDefaultValues' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultValues", "(I)V", "")]
		public static unsafe void SetDefaultValues (int p0)
		{
			// Same lazy lookup as above, here for the (I)V signature.
			if (id_setDefaultValues_I == IntPtr.Zero)
				id_setDefaultValues_I = JNIEnv.GetStaticMethodID (class_ref, "setDefaultValues", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDefaultValues_I, __args);
		}

	}
}
