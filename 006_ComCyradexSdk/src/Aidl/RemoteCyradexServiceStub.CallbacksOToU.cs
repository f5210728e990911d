/*
 * Connects incoming Java calls for part of a remote service interface to this stub's managed
 * methods. For each Java method, a Get...Handler lazily builds and caches a delegate over a static
 * n_ method. The n_ method finds the managed stub for the Java this pointer, converts the JNI
 * arguments, calls the matching abstract member and converts the result back. Strings, Bundles and
 * callback objects are wrapped without taking ownership, and int arrays are copied in and written
 * back afterwards. Object results become new local references, while int and void results need no
 * conversion.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl {

public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {

	/// <summary>
	/// Handler getters are found by name through the native-method registration, so their names and
	/// signatures must stay in step with the Java method descriptors in the field names.
	/// </summary>
	static Delegate GetOnMenuCommand_IIIHandler ()
	{
		// The delegate is built once and kept in a static field so the runtime registers the same
		// instance each time and it is not collected while Java can still call it. Every
		// Get...Handler below keeps this lazy pattern.
		if (cb_onMenuCommand_III == null)
			cb_onMenuCommand_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_OnMenuCommand_III);
		return cb_onMenuCommand_III;
	}

	/// <summary>
	/// The three JNI ints need no conversion, so only the Java this pointer is looked up; a Java
	/// call with (1, 2, 3) reaches OnMenuCommand as p0=1, p1=2, p2=3.
	/// </summary>
	static IntPtr n_OnMenuCommand_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
	{
		// DoNotTransfer leaves ownership of the incoming handle with the Java caller; the wrapper
		// found or made here does not release it. Every n_ method below looks up its instance the
		// same way.
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle turns the returned Java object into a new local reference that the Java
		// caller owns, so the managed result can be dropped after this returns.
		return JNIEnv.ToLocalJniHandle ( __this.OnMenuCommand (p0, p1, p2));
	}

	/// <summary>
	/// The suffix Ljava_lang_String_Ljava_lang_String_I stands for two Java strings and an int, so
	/// after the environment and this pointers the delegate takes two IntPtr string handles and one
	/// int, and ends with the IntPtr result.
	/// </summary>
	static Delegate GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler ()
	{
		if (cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I == null)
			cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I);
		return cb_onlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I;
	}

	static IntPtr n_OnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A null Java string arrives as a null managed string, so the service method has to accept
		// null here and in every other string parameter below.
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// Both strings are converted before the managed call, so the service gets plain managed
		// strings; the Java strings behind both handles stay owned by the caller.
		string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
		// The service result is turned into a new local reference for the caller before the method
		// returns; holding the IntPtr longer than this call is not valid.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.OnlineServicesLogin (p0, p1, p2));
		return __ret;
	}

	/// <summary>
	/// A single int parameter gives Func&lt;IntPtr, IntPtr, int, IntPtr&gt;: environment, Java
	/// this, the int, then the handle returned to Java.
	/// </summary>
	static Delegate GetOnlineServicesSettings_IHandler ()
	{
		if (cb_onlineServicesSettings_I == null)
			cb_onlineServicesSettings_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnlineServicesSettings_I);
		return cb_onlineServicesSettings_I;
	}

	/// <summary>
	/// The int goes straight through as p0; the only conversions are the instance lookup and the
	/// returned object.
	/// </summary>
	static IntPtr n_OnlineServicesSettings_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.OnlineServicesSettings (p0));
	}

	/// <summary>
	/// The suffix Ljava_lang_String_I means one string and one int, so the delegate carries one
	/// IntPtr handle before the int.
	/// </summary>
	static Delegate GetPlaySoundTTS_Ljava_lang_String_IHandler ()
	{
		if (cb_playSoundTTS_Ljava_lang_String_I == null)
			cb_playSoundTTS_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_PlaySoundTTS_Ljava_lang_String_I);
		return cb_playSoundTTS_Ljava_lang_String_I;
	}

	static IntPtr n_PlaySoundTTS_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The text is converted from its Java handle before PlaySoundTTS runs; the int p1 passes
		// unchanged.
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.PlaySoundTTS (p0, p1));
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// The name's descriptor is a single object of the callback interface with no return value, so
	/// the delegate is an Action over the environment, this and one object handle.
	/// </summary>
	static Delegate GetRegisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler ()
	{
		if (cb_registerCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ == null)
			cb_registerCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_);
		return cb_registerCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_;
	}

	/// <summary>
	/// Returns nothing, so no local reference is created; whatever the service does with the
	/// callback is the only effect.
	/// </summary>
	static void n_RegisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The callback object is wrapped without taking ownership of its handle; the service
		// should keep a global reference, not this local handle, if it holds on to the callback
		// after the call.
		global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.RegisterCallback (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Same one-int shape as the settings call; only the cached field and the target method differ.
	/// </summary>
	static Delegate GetReloadExternalFiles_IHandler ()
	{
		if (cb_reloadExternalFiles_I == null)
			cb_reloadExternalFiles_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ReloadExternalFiles_I);
		return cb_reloadExternalFiles_I;
	}

	static IntPtr n_ReloadExternalFiles_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.ReloadExternalFiles (p0));
	}

	/// <summary>
	/// The suffix II means two ints, so the delegate takes two ints between the JNI pointers and
	/// the result.
	/// </summary>
	static Delegate GetRemoveBitmap_IIHandler ()
	{
		if (cb_removeBitmap_II == null)
			cb_removeBitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveBitmap_II);
		return cb_removeBitmap_II;
	}

	/// <summary>
	/// Argument order is kept: a Java call with (5, 9) reaches RemoveBitmap as p0=5, p1=9.
	/// </summary>
	static IntPtr n_RemoveBitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.RemoveBitmap (p0, p1));
	}

	/// <summary>
	/// The descriptor Landroid_os_Bundle_I is one Bundle and one int; the Bundle crosses as an
	/// IntPtr handle and is wrapped inside the n_ method.
	/// </summary>
	static Delegate GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler ()
	{
		if (cb_removeFavoriteFromList_Landroid_os_Bundle_I == null)
			cb_removeFavoriteFromList_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RemoveFavoriteFromList_Landroid_os_Bundle_I);
		return cb_removeFavoriteFromList_Landroid_os_Bundle_I;
	}

	static IntPtr n_RemoveFavoriteFromList_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A null Bundle from Java gives a null p0, so the service has to cope with that here and
		// in the other Bundle-taking calls.
		global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		// The Bundle wrapper p0 is only valid for use during this call, because it was made
		// without owning the handle.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.RemoveFavoriteFromList (p0, p1));
		return __ret;
	}

	/// <summary>
	/// Two ints again, the same shape as RemoveBitmap.
	/// </summary>
	static Delegate GetRemoveTMCEvent_IIHandler ()
	{
		if (cb_removeTMCEvent_II == null)
			cb_removeTMCEvent_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_RemoveTMCEvent_II);
		return cb_removeTMCEvent_II;
	}

	/// <summary>
	/// Both ints pass through unchanged, in the order Java gave them.
	/// </summary>
	static IntPtr n_RemoveTMCEvent_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.RemoveTMCEvent (p0, p1));
	}

	/// <summary>
	/// One string then one int, the same delegate shape as PlaySoundTTS.
	/// </summary>
	static Delegate GetSaveComputedRoute_Ljava_lang_String_IHandler ()
	{
		if (cb_saveComputedRoute_Ljava_lang_String_I == null)
			cb_saveComputedRoute_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SaveComputedRoute_Ljava_lang_String_I);
		return cb_saveComputedRoute_Ljava_lang_String_I;
	}

	static IntPtr n_SaveComputedRoute_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The string is converted first; p1 then goes with it to SaveComputedRoute.
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.SaveComputedRoute (p0, p1));
		return __ret;
	}

	/// <summary>
	/// The last type argument is the result, here int rather than IntPtr, while the third IntPtr is
	/// the string handle.
	/// </summary>
	static Delegate GetSendGpsData_Ljava_lang_String_Handler ()
	{
		if (cb_sendGpsData_Ljava_lang_String_ == null)
			cb_sendGpsData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SendGpsData_Ljava_lang_String_);
		return cb_sendGpsData_Ljava_lang_String_;
	}

	/// <summary>
	/// Unlike the other members this returns a plain int, so the value crosses back to Java
	/// unchanged with no handle conversion.
	/// </summary>
	static int n_SendGpsData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The string is converted exactly as in the other string calls; only the result handling
		// differs.
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The service result is returned as-is; there is no wrapper object and nothing to convert.
		int __ret = __this.SendGpsData (p0);
		return __ret;
	}

	/// <summary>
	/// One int parameter and an object result, the same shape as the other single-int calls.
	/// </summary>
	static Delegate GetSetDefaultValues_IHandler ()
	{
		if (cb_setDefaultValues_I == null)
			cb_setDefaultValues_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDefaultValues_I);
		return cb_setDefaultValues_I;
	}

	static IntPtr n_SetDefaultValues_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.SetDefaultValues (p0));
	}

	/// <summary>
	/// Bundle then int, the same shape as RemoveFavoriteFromList.
	/// </summary>
	static Delegate GetSetPoiWarning_Landroid_os_Bundle_IHandler ()
	{
		if (cb_setPoiWarning_Landroid_os_Bundle_I == null)
			cb_setPoiWarning_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetPoiWarning_Landroid_os_Bundle_I);
		return cb_setPoiWarning_Landroid_os_Bundle_I;
	}

	static IntPtr n_SetPoiWarning_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Bundle is wrapped without owning its handle; p1 passes unchanged.
		global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.SetPoiWarning (p0, p1));
		return __ret;
	}

	/// <summary>
	/// The suffix Ljava_lang_String_II means one string and two ints, so one IntPtr handle precedes
	/// the two ints.
	/// </summary>
	static Delegate GetSetRoute_Ljava_lang_String_IIHandler ()
	{
		if (cb_setRoute_Ljava_lang_String_II == null)
			cb_setRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_SetRoute_Ljava_lang_String_II);
		return cb_setRoute_Ljava_lang_String_II;
	}

	static IntPtr n_SetRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Only the string needs converting; the two ints reach SetRoute as p1 and p2 unchanged.
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.SetRoute (p0, p1, p2));
		return __ret;
	}

	/// <summary>
	/// The suffix IZI means int, boolean, int, so the bool sits in the middle of the delegate type
	/// exactly where it sits in the n_ parameters.
	/// </summary>
	static Delegate GetShowBitmap_IZIHandler ()
	{
		if (cb_showBitmap_IZI == null)
			cb_showBitmap_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowBitmap_IZI);
		return cb_showBitmap_IZI;
	}

	/// <summary>
	/// The JNI boolean arrives already converted to a managed bool; the delegate type has to keep
	/// bool in this position to match the Java signature.
	/// </summary>
	static IntPtr n_ShowBitmap_IZI (IntPtr jnienv, IntPtr native__this, int p0, bool p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A Java call with (3, true, 7) reaches ShowBitmap as p0=3, p1=true, p2=7.
		return JNIEnv.ToLocalJniHandle ( __this.ShowBitmap (p0, p1, p2));
	}

	/// <summary>
	/// The suffix arrayIII means an int array followed by two ints; the array crosses as one IntPtr
	/// handle.
	/// </summary>
	static Delegate GetShowCoordinatesOnMap_arrayIIIHandler ()
	{
		if (cb_showCoordinatesOnMap_arrayIII == null)
			cb_showCoordinatesOnMap_arrayIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ShowCoordinatesOnMap_arrayIII);
		return cb_showCoordinatesOnMap_arrayIII;
	}

	static IntPtr n_ShowCoordinatesOnMap_arrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java int array is copied into a new managed array here, not shared, which is why the
		// copy-back after the call is needed.
		int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		// The result is turned into a local reference before the array is copied back, so the
		// copy-back cannot change what is returned.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.ShowCoordinatesOnMap (p0, p1, p2));
		// The callee may have written into p0, so the managed copy is pushed back into the Java
		// array before returning; skipping this would drop those changes on the Java side. When
		// the Java array was null, GetArray gives null and there is nothing to copy.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);

		// The Java caller gets the result only after its array holds the values the service left
		// in p0.
		return __ret;
	}

	/// <summary>
	/// Three strings, a boolean and an int make the longest signature here; each string needs its
	/// own IntPtr slot in the delegate type.
	/// </summary>
	static Delegate GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler ()
	{
		if (cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI == null)
			cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI);
		return cb_showHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI;
	}

	static IntPtr n_ShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3, int p4)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
		string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
		// The three strings are converted in order before the call, and p3 and p4 pass unchanged.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.ShowHierarchyDialog (p0, p1, p2, p3, p4));
		return __ret;
	}

	/// <summary>
	/// The suffix Ljava_lang_String_IZI is a string, an int, a boolean and an int, in that order.
	/// </summary>
	static Delegate GetShowMessage_Ljava_lang_String_IZIHandler ()
	{
		if (cb_showMessage_Ljava_lang_String_IZI == null)
			cb_showMessage_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_ShowMessage_Ljava_lang_String_IZI);
		return cb_showMessage_Ljava_lang_String_IZI;
	}

	static IntPtr n_ShowMessage_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.ShowMessage (p0, p1, p2, p3));
		return __ret;
	}

	/// <summary>
	/// The suffix arrayII is an int array and one int, so the delegate has one IntPtr handle and
	/// one int before the result.
	/// </summary>
	static Delegate GetShowRectangleOnMap_arrayIIHandler ()
	{
		if (cb_showRectangleOnMap_arrayII == null)
			cb_showRectangleOnMap_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ShowRectangleOnMap_arrayII);
		return cb_showRectangleOnMap_arrayII;
	}

	static IntPtr n_ShowRectangleOnMap_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java int array is copied into a new managed array, so the service works on a copy
		// until it is copied back below.
		int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.ShowRectangleOnMap (p0, p1));
		// Same copy-back as in the coordinates call: changes the service made to p0 reach the
		// caller's Java array only through this step, and a null array skips it.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);

		// Returned after the copy-back, as in the coordinates call.
		return __ret;
	}

	/// <summary>
	/// A single int again, the same delegate shape as the other one-int calls.
	/// </summary>
	static Delegate GetSkipNextWaypoint_IHandler ()
	{
		if (cb_skipNextWaypoint_I == null)
			cb_skipNextWaypoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SkipNextWaypoint_I);
		return cb_skipNextWaypoint_I;
	}

	static IntPtr n_SkipNextWaypoint_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.SkipNextWaypoint (p0));
	}

	/// <summary>
	/// A single boolean parameter and no result make this an Action rather than a Func.
	/// </summary>
	static Delegate GetSoundMutex_ZHandler ()
	{
		if (cb_soundMutex_Z == null)
			cb_soundMutex_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SoundMutex_Z);
		return cb_soundMutex_Z;
	}

	/// <summary>
	/// Void methods return nothing to Java, so no local handle is made and nothing is owned after
	/// the call.
	/// </summary>
	static void n_SoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SoundMutex (p0);
	}

	/// <summary>
	/// The same one-boolean Action shape as SoundMutex.
	/// </summary>
	static Delegate GetStartNavi_ZHandler ()
	{
		if (cb_startNavi_Z == null)
			cb_startNavi_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_StartNavi_Z);
		return cb_startNavi_Z;
	}

	static void n_StartNavi_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The boolean reaches StartNavi unchanged, and nothing is returned to Java.
		__this.StartNavi (p0);
	}

	/// <summary>
	/// The suffix Landroid_os_Bundle_IZI is a Bundle, an int, a boolean and an int, the same order
	/// the n_ parameters keep.
	/// </summary>
	static Delegate GetStartNavigation_Landroid_os_Bundle_IZIHandler ()
	{
		if (cb_startNavigation_Landroid_os_Bundle_IZI == null)
			cb_startNavigation_Landroid_os_Bundle_IZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int, IntPtr>) n_StartNavigation_Landroid_os_Bundle_IZI);
		return cb_startNavigation_Landroid_os_Bundle_IZI;
	}

	static IntPtr n_StartNavigation_Landroid_os_Bundle_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Bundle is wrapped without owning its handle; the int, bool and int arguments pass
		// through unchanged.
		global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.StartNavigation (p0, p1, p2, p3));
		return __ret;
	}

	/// <summary>
	/// One int and an object result, the same shape as the other single-int calls.
	/// </summary>
	static Delegate GetStopNavigation_IHandler ()
	{
		if (cb_stopNavigation_I == null)
			cb_stopNavigation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_StopNavigation_I);
		return cb_stopNavigation_I;
	}

	static IntPtr n_StopNavigation_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.StopNavigation (p0));
	}

	/// <summary>
	/// One string and one int, the same shape as SaveComputedRoute.
	/// </summary>
	static Delegate GetSwitchMap_Ljava_lang_String_IHandler ()
	{
		if (cb_switchMap_Ljava_lang_String_I == null)
			cb_switchMap_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SwitchMap_Ljava_lang_String_I);
		return cb_switchMap_Ljava_lang_String_I;
	}

	static IntPtr n_SwitchMap_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The converted string and the unchanged int reach SwitchMap in Java's order.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.SwitchMap (p0, p1));
		return __ret;
	}

	/// <summary>
	/// One string and two ints, the same shape as SetRoute.
	/// </summary>
	static Delegate GetTripAddUserEvent_Ljava_lang_String_IIHandler ()
	{
		if (cb_tripAddUserEvent_Ljava_lang_String_II == null)
			cb_tripAddUserEvent_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripAddUserEvent_Ljava_lang_String_II);
		return cb_tripAddUserEvent_Ljava_lang_String_II;
	}

	static IntPtr n_TripAddUserEvent_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The string is converted first, then both ints go with it to TripAddUserEvent.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.TripAddUserEvent (p0, p1, p2));
		return __ret;
	}

	/// <summary>
	/// One int parameter only.
	/// </summary>
	static Delegate GetTripEnd_IHandler ()
	{
		if (cb_tripEnd_I == null)
			cb_tripEnd_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TripEnd_I);
		return cb_tripEnd_I;
	}

	static IntPtr n_TripEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle ( __this.TripEnd (p0));
	}

	/// <summary>
	/// One string and two ints, matching TripAddUserEvent.
	/// </summary>
	static Delegate GetTripStart_Ljava_lang_String_IIHandler ()
	{
		if (cb_tripStart_Ljava_lang_String_II == null)
			cb_tripStart_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_TripStart_Ljava_lang_String_II);
		return cb_tripStart_Ljava_lang_String_II;
	}

	static IntPtr n_TripStart_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// Argument order follows the Java call: string, then the two ints.
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.TripStart (p0, p1, p2));
		return __ret;
	}

	/// <summary>
	/// One string and two ints once more.
	/// </summary>
	static Delegate GetUnloadExternalFile_Ljava_lang_String_IIHandler ()
	{
		if (cb_unloadExternalFile_Ljava_lang_String_II == null)
			cb_unloadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_UnloadExternalFile_Ljava_lang_String_II);
		return cb_unloadExternalFile_Ljava_lang_String_II;
	}

	static IntPtr n_UnloadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.UnloadExternalFile (p0, p1, p2));
		return __ret;
	}

	/// <summary>
	/// One string and one int; the delegate carries one handle before the int.
	/// </summary>
	static Delegate GetUnloadGFFile_Ljava_lang_String_IHandler ()
	{
		if (cb_unloadGFFile_Ljava_lang_String_I == null)
			cb_unloadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UnloadGFFile_Ljava_lang_String_I);
		return cb_unloadGFFile_Ljava_lang_String_I;
	}

	static IntPtr n_UnloadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.UnloadGFFile (p0, p1));
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// The same single-object, no-result shape as RegisterCallback, with its own cached field.
	/// </summary>
	static Delegate GetUnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler ()
	{
		if (cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ == null)
			cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_);
		return cb_unregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_;
	}

	static void n_UnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Looked up the same way as at registration; whether this yields the same managed wrapper
		// as the registered one decides whether the service can match it to remove it.
		global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.UnregisterCallback (p0);
	}
#pragma warning restore 0169
}
}
