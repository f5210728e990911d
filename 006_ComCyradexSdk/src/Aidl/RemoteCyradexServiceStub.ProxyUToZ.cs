/*
 * Lets managed code call a Java remote service interface through JNI, and lets Java calls reach
 * managed code. UnloadGFFile and UnregisterCallback look up the Java method ID once, pack their
 * arguments into a stack array and call into Java. The n_ method and its handler getter carry
 * calls from Java back to the managed UnregisterCallback. The cached method IDs and the delegate
 * sit in static fields that every instance shares.
 */
using System;
using Android.Runtime;


namespace Com.Cyradex.Sdk.Aidl {
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService, global::Android.OS.IInterface {

		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/interface[@name='IRemoteCyradexService']/method[@name='unloadGFFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle UnloadGFFile (string p0, int p1)
			{
				// A zero ID means the method has not been looked up yet, so lookup runs only on
				// the first call and later calls reuse the stored ID.
				if (id_unloadGFFile_Ljava_lang_String_I == IntPtr.Zero)
					id_unloadGFFile_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;");
				// The string becomes a JNI local reference that must be freed, so the call is
				// wrapped in try/finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
				global::Android.OS.Bundle __ret;
				// An exact bound type uses a normal virtual call. A managed subclass calls the
				// method nonvirtually on ThresholdClass, so the Java implementation runs instead
				// of dispatching back into a managed override.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod  (Handle, id_unloadGFFile_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
				} finally {
					// Runs even when the Java call throws, so the string's local reference is
					// always released.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
	
		/// <summary>
		/// Builds the delegate once and caches it. The Register attribute below names this getter,
		/// which is how Java calls are routed to it.
		/// </summary>
		static Delegate GetUnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler ()
		{
			if (cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ == null)
				cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_);
			return cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_;
		}

		/// <summary>
		/// Java calls into this entry point. It only borrows the references, which is why both are
		/// wrapped with DoNotTransfer.
		/// </summary>
		static void n_UnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterCallback (p0);
		}

#pragma warning disable 0169
		[Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/interface[@name='IRemoteCyradexService']/method[@name='unregisterCallback' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.aidl.IRemoteServiceCallback']]"
		public virtual unsafe void UnregisterCallback (global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0)
		{
			if (id_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ == IntPtr.Zero)
				id_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ = JNIEnv.GetMethodID (class_ref, "unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V");
			// The argument array lives on the stack only for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V"), __args);
		}
#pragma warning restore 0169
		}
	}
}
