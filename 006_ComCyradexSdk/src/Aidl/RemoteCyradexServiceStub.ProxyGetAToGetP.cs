/*
 * Lets managed code call a remote service's Bundle-returning methods through JNI, and lets Java
 * call back into managed overrides of the same methods. Each public virtual method resolves and
 * caches its Java method ID. It packs its arguments into a stack-allocated JValue array, calls the
 * Java method, and wraps the returned local reference as a Bundle or Bundle array. Each static
 * handler getter builds and caches a delegate to a static n_ callback. That callback turns the
 * Java receiver and arguments into managed values, calls the managed virtual method, and hands the
 * result back as a JNI handle. The cached method IDs and delegates are static, so every Proxy
 * instance shares them.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl {
	[global::Android.Runtime.Register ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {

		[global::Android.Runtime.Register ("com/cyradex/sdk/aidl/IRemoteCyradexService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService {
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler")]
			public virtual unsafe global::Android.OS.Bundle GetApplicationVersion (int p0) {
				// The method ID is looked up once against class_ref and kept in a static field, so
				// later calls on any instance skip the JNI lookup. A zero value means it has not
				// been resolved yet.
				if (id_getApplicationVersion_I == IntPtr.Zero)
					id_getApplicationVersion_I = JNIEnv.GetMethodID (class_ref, "getApplicationVersion", "(I)Landroid/os/Bundle;");
				// There is one JValue slot per parameter in the "(I)" descriptor. stackalloc keeps
				// the array on the stack, so it lives only for this call and needs no freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// When the object is exactly the bound type, a normal virtual JNI call is made
				// with the cached ID. When it is a managed subclass, the call goes non-virtually
				// through ThresholdClass, so the Java implementation runs instead of dispatching
				// back into the managed override and recursing. That path looks up its method ID
				// on every call. TransferLocalRef lets the Bundle wrapper take over and release
				// the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getApplicationVersion_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicationVersion", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Returns the delegate the runtime binds to the Java native method
			/// getCoordinatesFromOffset, creating it on first use and caching it in a static field.
			/// The Func shape follows the JNI call: the JNIEnv pointer, the Java receiver, the
			/// string handle, a long, an int, and an IntPtr result for the Bundle.
			/// </summary>
			static Delegate GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler ()
			{
				if (cb_getCoordinatesFromOffset_Ljava_lang_String_JI == null)
					cb_getCoordinatesFromOffset_Ljava_lang_String_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, Int64, int, IntPtr>) n_GetCoordinatesFromOffset_Ljava_lang_String_JI);
				return cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
			}

			/// <summary>
			/// Runs when Java calls getCoordinatesFromOffset on an object backed by a managed
			/// Proxy, so a managed override is what answers the call.
			/// </summary>
			static IntPtr n_GetCoordinatesFromOffset_Ljava_lang_String_JI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2)
			{
				// DoNotTransfer leaves the receiver handle owned by the Java caller, so this
				// callback must not delete it.
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string before the managed method sees
				// it. The handle itself is left to the caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed Bundle becomes a new local reference, which Java receives as the
				// native method's return value.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCoordinatesFromOffset (p0, p1, p2));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler")]
			public virtual unsafe global::Android.OS.Bundle GetCoordinatesFromOffset (string p0, long p1, int p2)
			{
				// The descriptor must match the Java method exactly; a mismatch makes the JNI
				// lookup fail instead of finding the method.
				if (id_getCoordinatesFromOffset_Ljava_lang_String_JI == IntPtr.Zero)
					id_getCoordinatesFromOffset_Ljava_lang_String_JI = JNIEnv.GetMethodID (class_ref, "getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;");
				// The managed string becomes a Java string local reference. It is created before
				// the try, so the finally only deletes a handle that exists.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The three slots follow descriptor order: string handle, then long (J), then
					// int (I). Reordering them would hand values to the wrong Java parameters.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					global::Android.OS.Bundle __ret;
					// This makes the same exact-type versus subclass choice as
					// GetApplicationVersion, but the result is held in __ret so the string
					// reference can be released afterwards.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getCoordinatesFromOffset_Ljava_lang_String_JI, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deleting the string's local reference here releases it even when the Java
					// call throws. Local references are limited per native frame, so a leak on
					// every call in a long loop could exhaust them.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Caches the delegate for getCurrentSpeedLimit. The Func carries only the JNIEnv
			/// pointer, the receiver and one int, because the descriptor is "(I)".
			/// </summary>
			static Delegate GetGetCurrentSpeedLimit_IHandler ()
			{
				if (cb_getCurrentSpeedLimit_I == null)
					cb_getCurrentSpeedLimit_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCurrentSpeedLimit_I);
				return cb_getCurrentSpeedLimit_I;
			}

			static IntPtr n_GetCurrentSpeedLimit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Recovers the managed Proxy that wraps the Java receiver, so a subclass override
				// of GetCurrentSpeedLimit is the one invoked.
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCurrentSpeedLimit (p0));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler")]
			public virtual unsafe global::Android.OS.Bundle GetCurrentSpeedLimit (int p0)
			{
				// Resolution happens once per process and is shared by all instances, like the
				// other cached IDs.
				if (id_getCurrentSpeedLimit_I == IntPtr.Zero)
					id_getCurrentSpeedLimit_I = JNIEnv.GetMethodID (class_ref, "getCurrentSpeedLimit", "(I)Landroid/os/Bundle;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Non-virtual dispatch through ThresholdClass keeps a managed subclass from
				// re-entering its own override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getCurrentSpeedLimit_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentSpeedLimit", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for getFavoritesList. The bool and int arrive as separate
			/// parameters after the JNIEnv pointer and receiver.
			/// </summary>
			static Delegate GetGetFavoritesList_ZIHandler ()
			{
				if (cb_getFavoritesList_ZI == null)
					cb_getFavoritesList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetFavoritesList_ZI);
				return cb_getFavoritesList_ZI;
			}

			static IntPtr n_GetFavoritesList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.NewArray builds a Java Bundle[] from the managed result and returns its
				// local reference as the native return value.
				return JNIEnv.NewArray (__this.GetFavoritesList (p0, p1));
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler")]
			public virtual unsafe global::Android.OS.Bundle[] GetFavoritesList (bool p0, int p1)
			{
				if (id_getFavoritesList_ZI == IntPtr.Zero)
					id_getFavoritesList_ZI = JNIEnv.GetMethodID (class_ref, "getFavoritesList", "(ZI)[Landroid/os/Bundle;");
				// For "(ZI)", the bool fills a Java boolean slot and the int follows in the second
				// slot.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// JNIEnv.GetArray converts the returned Java array into a managed Bundle[], using
				// typeof(Bundle) as the element type. TransferLocalRef lets it release the Java
				// array reference once converted.
				if (GetType () == ThresholdType)
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle,  id_getFavoritesList_ZI, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
				else
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFavoritesList", "(ZI)[Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
			}

			/// <summary>
			/// Caches the delegate for getHistoryList. Its shape is identical to the favorites
			/// handler, (bool, int) returning a handle.
			/// </summary>
			static Delegate GetGetHistoryList_ZIHandler ()
			{
				if (cb_getHistoryList_ZI == null)
					cb_getHistoryList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetHistoryList_ZI);
				return cb_getHistoryList_ZI;
			}

			static IntPtr n_GetHistoryList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed Bundle[] is copied into a new Java array whose local reference is
				// returned to the Java caller.
				return JNIEnv.NewArray (__this.GetHistoryList (p0, p1));
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler")]
			public virtual unsafe global::Android.OS.Bundle[] GetHistoryList (bool p0, int p1)
			{
				// The method ID is fetched on the first call and reused afterwards.
				if (id_getHistoryList_ZI == IntPtr.Zero)
					id_getHistoryList_ZI = JNIEnv.GetMethodID (class_ref, "getHistoryList", "(ZI)[Landroid/os/Bundle;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Exact-type instances use the cached ID. Subclasses resolve the ID from
				// ThresholdClass each time and call it non-virtually.
				if (GetType () == ThresholdType)
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle,  id_getHistoryList_ZI, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
				else
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHistoryList", "(ZI)[Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
			}

			/// <summary>
			/// Caches the delegate for getItineraryList, which takes a string handle and an int and
			/// returns an array handle.
			/// </summary>
			static Delegate GetGetItineraryList_Ljava_lang_String_IHandler ()
			{
				if (cb_getItineraryList_Ljava_lang_String_I == null)
					cb_getItineraryList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetItineraryList_Ljava_lang_String_I);
				return cb_getItineraryList_Ljava_lang_String_I;
			}

			static IntPtr n_GetItineraryList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string handle is borrowed, not owned, so it is read but never deleted here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The Bundle[] returned by the managed method is turned into a Java array for the
				// caller.
				IntPtr __ret = JNIEnv.NewArray (__this.GetItineraryList (p0, p1));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle[] GetItineraryList (string p0, int p1)
			{
				if (id_getItineraryList_Ljava_lang_String_I == IntPtr.Zero)
					id_getItineraryList_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;");
				// The string must become a Java reference before it can sit in a JValue slot.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Android.OS.Bundle[] __ret;
					// The array result is converted to managed form before the finally block
					// releases the string argument.
					if (GetType () == ThresholdType)
						__ret = (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle,  id_getItineraryList_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
					else
						__ret = (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
					return __ret;
				} finally {
					// The string reference is released whether the call succeeds or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Caches the delegate for getLocationAddressInfo, whose descriptor "([II)" takes an
			/// int array handle and an int.
			/// </summary>
			static Delegate GetGetLocationAddressInfo_arrayIIHandler ()
			{
				if (cb_getLocationAddressInfo_arrayII == null)
					cb_getLocationAddressInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationAddressInfo_arrayII);
				return cb_getLocationAddressInfo_arrayII;
			}

			static IntPtr n_GetLocationAddressInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java int array is copied into a new managed int[] before the managed method
				// runs.
				int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationAddressInfo (p0, p1));
				// After the managed method returns, its int[] is copied back into the Java array,
				// so element changes reach the Java caller and the array acts as an in-out
				// parameter. For example, if the override sets p0[0] = 7, Java sees 7 at index 0.
				// This step is skipped when the Java array was null.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler")]
			public virtual unsafe global::Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1)
			{
				if (id_getLocationAddressInfo_arrayII == IntPtr.Zero)
					id_getLocationAddressInfo_arrayII = JNIEnv.GetMethodID (class_ref, "getLocationAddressInfo", "([II)Landroid/os/Bundle;");
				// NewArray copies p0's elements into a new Java int array and returns its local
				// reference.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Android.OS.Bundle __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getLocationAddressInfo_arrayII, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocationAddressInfo", "([II)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The Java array's contents are copied back into p0, so changes made on the
					// Java side are visible to the caller; then the reference is deleted. For an
					// input {0, 0} that Java changes to {3, 4}, p0 holds {3, 4} afterwards. Both
					// steps are skipped when p0 is null.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Caches the delegate for getLocationRoadInfo; the int array and int parameters match
			/// "([II)".
			/// </summary>
			static Delegate GetGetLocationRoadInfo_arrayIIHandler ()
			{
				if (cb_getLocationRoadInfo_arrayII == null)
					cb_getLocationRoadInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationRoadInfo_arrayII);
				return cb_getLocationRoadInfo_arrayII;
			}

			static IntPtr n_GetLocationRoadInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed copy is a separate array, so edits to it reach Java only through the
				// copy-back below.
				int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationRoadInfo (p0, p1));
				// Copying back mirrors the outbound path, keeping the Java and managed arrays in
				// agreement after the call.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler")]
			public virtual unsafe global::Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1)
			{
				if (id_getLocationRoadInfo_arrayII == IntPtr.Zero)
					id_getLocationRoadInfo_arrayII = JNIEnv.GetMethodID (class_ref, "getLocationRoadInfo", "([II)Landroid/os/Bundle;");
				// The managed array is copied into a fresh Java array, because JNI calls take Java
				// array references rather than managed arrays.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Android.OS.Bundle __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getLocationRoadInfo_arrayII, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocationRoadInfo", "([II)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The copy back must run before DeleteLocalRef, since the Java array cannot be
					// read once its reference is gone.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Caches the delegate for getMapVersion, which takes a string handle and an int.
			/// </summary>
			static Delegate GetGetMapVersion_Ljava_lang_String_IHandler ()
			{
				if (cb_getMapVersion_Ljava_lang_String_I == null)
					cb_getMapVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetMapVersion_Ljava_lang_String_I);
				return cb_getMapVersion_Ljava_lang_String_I;
			}

			static IntPtr n_GetMapVersion_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the Java string into managed form without taking ownership of its handle.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMapVersion (p0, p1));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Android.OS.Bundle GetMapVersion (string p0, int p1)
			{
				if (id_getMapVersion_Ljava_lang_String_I == IntPtr.Zero)
					id_getMapVersion_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;");
				// The new string reference is owned by this method and deleted in the finally
				// block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Android.OS.Bundle __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getMapVersion_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releasing the string here keeps one local reference from piling up for each
					// call.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Caches the delegate for getNextInstruction, which takes one int and returns a Bundle
			/// handle.
			/// </summary>
			static Delegate GetGetNextInstruction_IHandler ()
			{
				if (cb_getNextInstruction_I == null)
					cb_getNextInstruction_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNextInstruction_I);
				return cb_getNextInstruction_I;
			}

			static IntPtr n_GetNextInstruction_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Resolves the managed wrapper for the Java receiver before dispatching to the
				// virtual method.
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetNextInstruction (p0));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler")]
			public virtual unsafe global::Android.OS.Bundle GetNextInstruction (int p0)
			{
				// Resolved lazily on the first call, then shared through the static field.
				if (id_getNextInstruction_I == IntPtr.Zero)
					id_getNextInstruction_I = JNIEnv.GetMethodID (class_ref, "getNextInstruction", "(I)Landroid/os/Bundle;");
				// A single slot holds the int argument required by "(I)".
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle,  id_getNextInstruction_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextInstruction", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for getPoiCategoryList, with one int in and an array handle out.
			/// </summary>
			static Delegate GetGetPoiCategoryList_IHandler ()
			{
				if (cb_getPoiCategoryList_I == null)
					cb_getPoiCategoryList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPoiCategoryList_I);
				return cb_getPoiCategoryList_I;
			}

			static IntPtr n_GetPoiCategoryList_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed Bundle[] into a Java array reference for the caller.
				return JNIEnv.NewArray (__this.GetPoiCategoryList (p0));
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler")]
			public virtual unsafe global::Android.OS.Bundle[] GetPoiCategoryList (int p0)
			{
				// The descriptor's "[Landroid/os/Bundle;" return type means the result comes back
				// as a Java array handle.
				if (id_getPoiCategoryList_I == IntPtr.Zero)
					id_getPoiCategoryList_I = JNIEnv.GetMethodID (class_ref, "getPoiCategoryList", "(I)[Landroid/os/Bundle;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// GetArray turns that handle into a managed Bundle[] and, with TransferLocalRef,
				// releases the handle.
				if (GetType () == ThresholdType)
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle,  id_getPoiCategoryList_I, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
				else
					return (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPoiCategoryList", "(I)[Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
			}

			/// <summary>
			/// Caches the delegate for getPoiList, whose parameters are a string handle, a bool and
			/// an int.
			/// </summary>
			static Delegate GetGetPoiList_Ljava_lang_String_ZIHandler ()
			{
				if (cb_getPoiList_Ljava_lang_String_ZI == null)
					cb_getPoiList_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_GetPoiList_Ljava_lang_String_ZI);
				return cb_getPoiList_Ljava_lang_String_ZI;
			}

			static IntPtr n_GetPoiList_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
			{
				global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string is borrowed from the Java caller and converted for the managed
				// method.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The returned Bundle[] becomes a Java array handle for the native return.
				IntPtr __ret = JNIEnv.NewArray (__this.GetPoiList (p0, p1, p2));
				return __ret;
			}
			// Method name should end in '_Handler' since it is a native method
			// (modifiers != mcs public static or public final) and the native prefix is null.
			[global::Android.Runtime.Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler")]
			public virtual unsafe global::Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2)
			{
				if (id_getPoiList_Ljava_lang_String_ZI == IntPtr.Zero)
					id_getPoiList_Ljava_lang_String_ZI = JNIEnv.GetMethodID (class_ref, "getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;");
				// The string is converted before the try so the finally block has a handle to
				// release.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The three slots follow "(Ljava/lang/String;ZI)": string handle, boolean,
					// int.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					global::Android.OS.Bundle[] __ret;
					// The array result is taken from the virtual call for exact-type instances and
					// from the non-virtual ThresholdClass call for subclasses.
					if (GetType () == ThresholdType)
						__ret = (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle,  id_getPoiList_Ljava_lang_String_ZI, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
					else
						__ret = (global::Android.OS.Bundle[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.Bundle));
					return __ret;
				} finally {
					// The string reference is released after the call, on success or exception.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Caches the delegate for getRouteInfo. It wraps n_GetRouteInfo_ZI, which takes a bool
			/// and an int after the JNIEnv pointer and receiver and returns a handle.
			/// </summary>
			static Delegate GetGetRouteInfo_ZIHandler ()
			{
				if (cb_getRouteInfo_ZI == null)
					cb_getRouteInfo_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetRouteInfo_ZI);
				return cb_getRouteInfo_ZI;
			}
		}

	}
}
