/*
 * Bridges calls in both directions between managed code and a Java object implementing
 * IRemoteCyradexService, for a group of its methods that take primitives, strings or an int array
 * and return android.os.Bundle. A Java method here can have up to three parts: a static handler
 * getter that builds and caches a delegate, a static n_ callback through which Java enters the
 * managed method, and a public virtual method that calls the Java method through JNI. The outgoing
 * methods share class_ref and lazily filled static method-ID fields. Each one chooses a virtual or
 * nonvirtual JNI call by comparing its runtime type with ThresholdType. Strings and arrays become
 * JNI local references for the call and are released afterwards.
 */
using Android.Content;
using Android.Locations;
using Android.Net.Wifi;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Service.Wallpaper;
using Java.Interop;
using System;


namespace Com.Cyradex.Sdk.Aidl
{
    public abstract partial class RemoteCyradexServiceStub
    {
		public partial class Proxy : Java.Lang.Object, IRemoteCyradexService
		{
			#pragma warning disable 0169
			/// <summary>
			/// Callback Java uses to reach the managed GetRouteInfo. The JNI environment and the
			/// Java object arrive as raw pointers, while the boolean and int pass through unchanged
			/// because JNI primitives map directly.
			/// </summary>
			static IntPtr n_GetRouteInfo_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				// DoNotTransfer because native__this belongs to the calling JNI frame, so the
				// managed wrapper must not release it.
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed Bundle goes back as a new local reference, which the Java side then
				// owns.
				return JNIEnv.ToLocalJniHandle (__this.GetRouteInfo (p0, p1));
			}
			#pragma warning restore 0169

			/// <summary>
			/// Register ties this method to the Java name getRouteInfo and the JNI signature
			/// (ZI)Landroid/os/Bundle;, meaning boolean and int in, Bundle out. It also names the
			/// handler getter used when a subclass overrides the method.
			/// </summary>
			[Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GetRouteInfo (bool p0, int p1)
			{
				// The method ID is resolved on the first call and kept in the static field, so
				// later calls skip the lookup.
				if (id_getRouteInfo_ZI == IntPtr.Zero)
					id_getRouteInfo_ZI = JNIEnv.GetMethodID (class_ref, "getRouteInfo", "(ZI)Landroid/os/Bundle;");
				// The two arguments sit in a stack buffer, so nothing goes on the managed heap and
				// the buffer disappears when the method returns.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// An exact binding type gets a normal virtual call. For a managed subclass, the
				// Java-side override calls back into the managed override, so a virtual call made
				// from a base call would loop. The nonvirtual call against ThresholdClass runs
				// that class's own implementation instead. That branch looks up its method ID on
				// every call rather than caching it.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_getRouteInfo_ZI, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRouteInfo", "(ZI)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate for n_GetUniqueDeviceId_I only on the first request and keeps
			/// it in a static field. Later requests reuse one instance, and the delegate stays
			/// reachable while native code holds a pointer to it.
			/// </summary>
			static Delegate GetGetUniqueDeviceId_IHandler ()
			{
				if (cb_getUniqueDeviceId_I == null)
					cb_getUniqueDeviceId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetUniqueDeviceId_I);
				return cb_getUniqueDeviceId_I;
			}

			/// <summary>
			/// Its parameter list must match the Func cast in the handler getter exactly: two
			/// context pointers, one int, and a pointer result.
			/// </summary>
			static IntPtr n_GetUniqueDeviceId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Wraps the calling Java object without taking ownership of its reference.
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetUniqueDeviceId (p0));
			}
			#pragma warning restore 0169

			/// <summary>
			/// Signature (I)Landroid/os/Bundle;: one int in, one Bundle out.
			/// </summary>
			[Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler")]
			public unsafe virtual global::Android.OS.Bundle GetUniqueDeviceId (int p0)
			{
				// Lazy, once-only method ID lookup shared by every instance through the static
				// field.
				if (id_getUniqueDeviceId_I == IntPtr.Zero)
					id_getUniqueDeviceId_I = JNIEnv.GetMethodID (class_ref, "getUniqueDeviceId", "(I)Landroid/os/Bundle;");
				// A single-slot argument buffer for the int.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef hands the returned local reference to GetObject, which releases
				// it after wrapping. A null reference gives a null Bundle.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_getUniqueDeviceId_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueDeviceId", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Same caching pattern as the other handler getters. The Func cast matches
			/// n_GoOnline_ZI's boolean and int parameters.
			/// </summary>
			static Delegate GetGoOnline_ZIHandler ()
			{
				if (cb_goOnline_ZI == null)
					cb_goOnline_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GoOnline_ZI);
				return cb_goOnline_ZI;
			}

			/// <summary>
			/// Java enters here for goOnline. The result is whatever the managed GoOnline, or a
			/// subclass override, returns.
			/// </summary>
			static IntPtr n_GoOnline_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GoOnline (p0, p1));
			}
			#pragma warning restore 0169

			/// <summary>
			/// Boolean then int, returning Bundle. The argument order in __args must follow this
			/// signature.
			/// </summary>
			[Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GoOnline (bool p0, int p1)
			{
				// Cached method ID for the virtual path only.
				if (id_goOnline_ZI == IntPtr.Zero)
					id_goOnline_ZI = JNIEnv.GetMethodID (class_ref, "goOnline", "(ZI)Landroid/os/Bundle;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Virtual call for the exact type. A subclass takes the nonvirtual path so the
				// call does not re-enter its own managed override.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_goOnline_ZI, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "goOnline", "(ZI)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the callback delegate for gpsSwitchOn on first use, then returns the stored
			/// one.
			/// </summary>
			static Delegate GetGpsSwitchOn_ZIHandler ()
			{
				if (cb_gpsSwitchOn_ZI == null)
					cb_gpsSwitchOn_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GpsSwitchOn_ZI);
				return cb_gpsSwitchOn_ZI;
			}

			/// <summary>
			/// Unwraps the Java object and forwards both primitives to GpsSwitchOn.
			/// </summary>
			static IntPtr n_GpsSwitchOn_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GpsSwitchOn (p0, p1));
			}
			#pragma warning restore 0169

			/// <summary>
			/// Java name gpsSwitchOn with boolean and int parameters, bound to
			/// GetGpsSwitchOn_ZIHandler for overriding subclasses.
			/// </summary>
			[Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler")]
			public unsafe virtual global::Android.OS.Bundle GpsSwitchOn (bool p0, int p1)
			{
				// Resolved against class_ref once, then reused.
				if (id_gpsSwitchOn_ZI == IntPtr.Zero)
					id_gpsSwitchOn_ZI = JNIEnv.GetMethodID (class_ref, "gpsSwitchOn", "(ZI)Landroid/os/Bundle;");
				// Both values are primitives, so no local references are created and no cleanup
				// block is needed.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The returned Bundle reference is transferred to the wrapper on both branches.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_gpsSwitchOn_ZI, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gpsSwitchOn", "(ZI)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// The Func has four IntPtr parameters after the two context pointers: three string
			/// handles and one array handle, followed by the int.
			/// </summary>
			static Delegate GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler ()
			{
				if (cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII == null)
					cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII);
				return cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
			}

			/// <summary>
			/// Callback for highlightPoi. Reference-type arguments arrive as JNI handles and must
			/// be converted before the managed method sees them.
			/// </summary>
			static IntPtr n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Each Java string is copied into a managed string. The references remain the
				// caller's, hence DoNotTransfer.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				// The Java int array is copied into a new managed int[], so the managed method
				// works on a copy rather than the Java storage.
				int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
				// The managed method runs first, and its Bundle is converted to a local handle
				// before the copy-back.
				var __ret = JNIEnv.ToLocalJniHandle (__this.HighlightPoi (p0, p1, p2, p3, p4));
				// Any change the managed method made to p3 is written back into the Java array, so
				// the Java caller sees it, as with an in-out parameter. The copy is skipped when
				// the array is null.
				if (p3 != null)
					JNIEnv.CopyArray (p3, native_p3);
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Signature: three Strings, an int array and an int, returning Bundle.
			/// </summary>
			[Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler")]
			public unsafe virtual global::Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4)
			{
				// Method ID for the long highlightPoi signature, looked up once.
				if (id_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII == IntPtr.Zero)
					id_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII = JNIEnv.GetMethodID (class_ref, "highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;");
				// Each string and the array become new JNI local references that this method owns
				// and must release. They are created before the try block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewArray (p3);
				try {
					// Five slots: three string handles, the array handle, then the int.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (native_p2);
					// The array is passed by handle, so Java operates on the JNI copy made by
					// NewArray rather than on p3 directly.
					__args [3] = new JValue (native_p3);
					__args [4] = new JValue (p4);
					global::Android.OS.Bundle __ret;
					// Same virtual or nonvirtual choice as the other methods. The result is held
					// in __ret so the finally block can run before returning.
					if (GetType () == ThresholdType)
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					// The finally block still runs after this return, releasing the references and
					// syncing the array.
					return __ret;
				} finally {
					// The finally block releases the references even when the Java call throws, so
					// repeated calls do not pile up local references.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
					// Java may have changed the array, so its contents are copied back into p3
					// before the reference is deleted. For example, if Java sets element 0 of a
					// three-element array to 7, p3[0] is 7 after return. With a null p3, neither
					// the copy nor the delete happens.
					if (p3 != null) {
						JNIEnv.CopyArray (native_p3, p3);
						JNIEnv.DeleteLocalRef (native_p3);
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the isApplicationInForeground callback.
			/// </summary>
			static Delegate GetIsApplicationInForeground_IHandler ()
			{
				if (cb_isApplicationInForeground_I == null)
					cb_isApplicationInForeground_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationInForeground_I);
				return cb_isApplicationInForeground_I;
			}

			/// <summary>
			/// Forwards the single int from Java to IsApplicationInForeground on the wrapped
			/// object.
			/// </summary>
			static IntPtr n_IsApplicationInForeground_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsApplicationInForeground (p0));
			}
			#pragma warning restore 0169

			/// <summary>
			/// One int in, Bundle out, registered under isApplicationInForeground.
			/// </summary>
			[Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler")]
			public unsafe virtual global::Android.OS.Bundle IsApplicationInForeground (int p0)
			{
				// Looked up once per process and kept in the static field.
				if (id_isApplicationInForeground_I == IntPtr.Zero)
					id_isApplicationInForeground_I = JNIEnv.GetMethodID (class_ref, "isApplicationInForeground", "(I)Landroid/os/Bundle;");
				// One argument, so a one-slot buffer.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass is sent to ThresholdClass's implementation through a
				// nonvirtual call, avoiding re-entry into its own override.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_isApplicationInForeground_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isApplicationInForeground", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Delegate for isApplicationRunning, created once and reused.
			/// </summary>
			static Delegate GetIsApplicationRunning_IHandler ()
			{
				if (cb_isApplicationRunning_I == null)
					cb_isApplicationRunning_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationRunning_I);
				return cb_isApplicationRunning_I;
			}

			/// <summary>
			/// The int passes straight through, and the Bundle returns as a local handle owned by
			/// Java.
			/// </summary>
			static IntPtr n_IsApplicationRunning_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.IsApplicationRunning (p0));
			}
			#pragma warning restore 0169

			/// <summary>
			/// Signature (I)Landroid/os/Bundle; under the Java name isApplicationRunning.
			/// </summary>
			[Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler")]
			public unsafe virtual global::Android.OS.Bundle IsApplicationRunning (int p0)
			{
				// Lazy ID lookup against class_ref.
				if (id_isApplicationRunning_I == IntPtr.Zero)
					id_isApplicationRunning_I = JNIEnv.GetMethodID (class_ref, "isApplicationRunning", "(I)Landroid/os/Bundle;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The returned local reference is handed to GetObject with TransferLocalRef.
				if (GetType () == ThresholdType)
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_isApplicationRunning_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isApplicationRunning", "(I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// The Func carries one string handle and two ints after the context pointers.
			/// </summary>
			static Delegate GetLoadComputedRoute_Ljava_lang_String_IIHandler ()
			{
				if (cb_loadComputedRoute_Ljava_lang_String_II == null)
					cb_loadComputedRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadComputedRoute_Ljava_lang_String_II);
				return cb_loadComputedRoute_Ljava_lang_String_II;
			}

			/// <summary>
			/// Converts the string handle, then forwards it with both ints to LoadComputedRoute.
			/// </summary>
			static IntPtr n_LoadComputedRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed one, leaving the reference with the
				// caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.LoadComputedRoute (p0, p1, p2));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// A String and two ints, returning Bundle.
			/// </summary>
			[Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler")]
			public unsafe virtual global::Android.OS.Bundle LoadComputedRoute (string p0, int p1, int p2)
			{
				// Method ID cached after the first call.
				if (id_loadComputedRoute_Ljava_lang_String_II == IntPtr.Zero)
					id_loadComputedRoute_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;");
				// A new local reference for p0 that this method must delete. Unlike HighlightPoi,
				// there is nothing to copy back afterwards.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// String handle first, then the two ints, in signature order.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					global::Android.OS.Bundle __ret;
					if (GetType () == ThresholdType)
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_loadComputedRoute_Ljava_lang_String_II, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					// Returned from inside the try block so the finally block still frees
					// native_p0.
					return __ret;
				} finally {
					// Released on both normal return and exception.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds and stores the loadExternalFile callback delegate.
			/// </summary>
			static Delegate GetLoadExternalFile_Ljava_lang_String_IIHandler ()
			{
				if (cb_loadExternalFile_Ljava_lang_String_II == null)
					cb_loadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadExternalFile_Ljava_lang_String_II);
				return cb_loadExternalFile_Ljava_lang_String_II;
			}

			/// <summary>
			/// Same shape as the loadComputedRoute callback: one string and two ints in, Bundle
			/// handle out.
			/// </summary>
			static IntPtr n_LoadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.LoadExternalFile (p0, p1, p2));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Java method loadExternalFile with the signature
			/// (Ljava/lang/String;II)Landroid/os/Bundle;.
			/// </summary>
			[Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler")]
			public unsafe virtual global::Android.OS.Bundle LoadExternalFile (string p0, int p1, int p2)
			{
				if (id_loadExternalFile_Ljava_lang_String_II == IntPtr.Zero)
					id_loadExternalFile_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;");
				// The string's local reference is owned here and freed in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					global::Android.OS.Bundle __ret;
					// Virtual call only when the object is exactly the binding type.
					if (GetType () == ThresholdType)
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_loadExternalFile_Ljava_lang_String_II, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deleting the reference keeps the local-reference table from growing across
					// calls.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Delegate for loadGFFile, created on first request.
			/// </summary>
			static Delegate GetLoadGFFile_Ljava_lang_String_IHandler ()
			{
				if (cb_loadGFFile_Ljava_lang_String_I == null)
					cb_loadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LoadGFFile_Ljava_lang_String_I);
				return cb_loadGFFile_Ljava_lang_String_I;
			}

			/// <summary>
			/// One string and one int in, Bundle handle out.
			/// </summary>
			static IntPtr n_LoadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.LoadGFFile (p0, p1));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// String then int, returning Bundle.
			/// </summary>
			[Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler")]
			public unsafe virtual global::Android.OS.Bundle LoadGFFile (string p0, int p1)
			{
				// Static ID cache shared by every instance.
				if (id_loadGFFile_Ljava_lang_String_I == IntPtr.Zero)
					id_loadGFFile_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;");
				// New local reference for the string, released in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Two slots: the string handle and the int.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					global::Android.OS.Bundle __ret;
					// Both branches wrap the result with TransferLocalRef.
					if (GetType () == ThresholdType)
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_loadGFFile_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the string reference whatever the Java call did.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// The Func has a string handle, two booleans and an int after the context pointers.
			/// </summary>
			static Delegate GetLocationFromAddress_Ljava_lang_String_ZZIHandler ()
			{
				if (cb_locationFromAddress_Ljava_lang_String_ZZI == null)
					cb_locationFromAddress_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddress_Ljava_lang_String_ZZI);
				return cb_locationFromAddress_Ljava_lang_String_ZZI;
			}

			/// <summary>
			/// Callback for locationFromAddress. It converts the string and passes the booleans and
			/// int straight through.
			/// </summary>
			static IntPtr n_LocationFromAddress_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.LocationFromAddress (p0, p1, p2, p3));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Signature: String, boolean, boolean, int, returning Bundle.
			/// </summary>
			[Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler")]
			public unsafe virtual global::Android.OS.Bundle LocationFromAddress (string p0, bool p1, bool p2, int p3)
			{
				// One-time method ID lookup.
				if (id_locationFromAddress_Ljava_lang_String_ZZI == IntPtr.Zero)
					id_locationFromAddress_Ljava_lang_String_ZZI = JNIEnv.GetMethodID (class_ref, "locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Four slots, ordered as in the signature: string handle, two booleans, int.
					JValue* __args = stackalloc JValue [4];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					global::Android.OS.Bundle __ret;
					if (GetType () == ThresholdType)
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallObjectMethod (Handle, id_locationFromAddress_Ljava_lang_String_ZZI, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = GetObject<global::Android.OS.Bundle>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the Ex2 callback, whose Func shape matches the non-Ex2
			/// variant.
			/// </summary>
			static Delegate GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler ()
			{
				if (cb_locationFromAddressEx2_Ljava_lang_String_ZZI == null)
					cb_locationFromAddressEx2_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddressEx2_Ljava_lang_String_ZZI);
				return cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
			}

			/// <summary>
			/// Same inputs as the locationFromAddress callback, but the result is an array of
			/// Bundles rather than a single one.
			/// </summary>
			static IntPtr n_LocationFromAddressEx2_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
			{
				Proxy __this = GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed Bundle array is turned into a new Java array handle of Bundle
				// objects and returned to the Java caller.
				var __ret = JNIEnv.NewArray<global::Android.OS.Bundle> (__this.LocationFromAddressEx2 (p0, p1, p2, p3));
				return __ret;
			}
			#pragma warning restore 0169
		}
	}
}
