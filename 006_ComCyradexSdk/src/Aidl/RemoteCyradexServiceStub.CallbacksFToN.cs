/*
 * Connects Java calls on a service binder to managed overrides for a block of its operations,
 * using one pair of static methods per operation. Each Get...Handler method builds a delegate
 * around its n_ method on first use and caches it in the matching cb_ field, so later lookups
 * return that same delegate. When Java invokes an operation, the n_ callback finds the managed
 * RemoteCyradexServiceStub peer from the JNI this handle and converts Java strings and int arrays
 * into .NET values. It then calls the managed method on that peer and turns the result into a JNI
 * handle. Callbacks that take int[] copy the managed array back into the Java array after the
 * call, so the managed method's writes reach the Java caller.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.IO;
using Java.Lang;
using Android.OS;
using Android.Locations;
using Android.Graphics;
using System.Reflection;

namespace Com.Cyradex.Sdk.Aidl
{
	public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
	{
        private static Delegate GetFlashMessage_Ljava_lang_String_IHandler()
        {
            // The null test means the wrapper is built only on the first call, and later calls
            // return the delegate already stored in the cb_ field. JNINativeWrapper.CreateDelegate
            // wraps n_FlashMessage so that a managed exception is passed to the Java side rather
            // than escaping across the native boundary.
            if (cb_flashMessage_Ljava_lang_String_I == null)
                cb_flashMessage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_FlashMessage_Ljava_lang_String_I);
            return cb_flashMessage_Ljava_lang_String_I;
        }

        /// <summary>
        /// Called from Java. jnienv is the JNI environment pointer, native__this is the Java
        /// object's handle and native_p0 is a Java string handle. p1 arrives as a plain int because
        /// JNI passes primitives by value.
        /// </summary>
        private static IntPtr n_FlashMessage_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            // DoNotTransfer leaves ownership of the incoming handle with the JNI caller, so the
            // lookup neither deletes nor keeps that reference. It only yields the managed peer
            // bound to the Java object.
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a .NET string without taking ownership of the Java-side
            // handle.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result becomes a new JNI local reference, which is the form a native
            // method returns an object to Java in. Java then manages that reference once the call
            // returns.
            var __ret = JNIEnv.ToLocalJniHandle (__this.FlashMessage (p0, p1));
            return __ret;
        }

        /// <summary>
        /// Z is the JNI letter for boolean, so the _ZI tail gives a delegate carrying bool and then
        /// int after the two handles.
        /// </summary>
        private static Delegate GetGetActualGpsPosition_ZIHandler()
        {
            if (cb_getActualGpsPosition_ZI == null)
                cb_getActualGpsPosition_ZI = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, int, IntPtr>)n_GetActualGpsPosition_ZI);
            return cb_getActualGpsPosition_ZI;
        }

        /// <summary>
        /// Both arguments are primitives, so nothing is converted before the managed call; only the
        /// returned object is turned into a handle.
        /// </summary>
        private static IntPtr n_GetActualGpsPosition_ZI(IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetActualGpsPosition (p0, p1));
		}

		/// <summary>
		/// The _Ljava_lang_String_ZII tail becomes a string handle followed by bool, int and int,
		/// in that order. The Func's parameter order has to match it.
		/// </summary>
		private static Delegate GetGetAddressList_Ljava_lang_String_ZIIHandler ()
		{
			if (cb_getAddressList_Ljava_lang_String_ZII == null)
				cb_getAddressList_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_GetAddressList_Ljava_lang_String_ZII);
			return cb_getAddressList_Ljava_lang_String_ZII;
		}

		private static IntPtr n_GetAddressList_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray creates a new Java array from the managed array that GetAddressList
			// returns and passes back its handle. Single-object results in this class go through
			// ToLocalJniHandle instead.
			var __ret = JNIEnv.NewArray (__this.GetAddressList (p0, p1, p2, p3));
			return __ret;
		}

		private static Delegate GetGetApplicationVersion_IHandler ()
		{
			if (cb_getApplicationVersion_I == null)
				cb_getApplicationVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetApplicationVersion_I);
			return cb_getApplicationVersion_I;
		}

		/// <summary>
		/// Resolves the peer and converts only the returned object, since the one argument is a
		/// primitive int.
		/// </summary>
		private static IntPtr n_GetApplicationVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetApplicationVersion (p0));
		}

		/// <summary>
		/// J is the JNI letter for long, so the second argument crosses as a 64-bit long. If the
		/// Func listed int there, the method group would not match n_GetCoordinatesFromOffset and
		/// the cast would not compile.
		/// </summary>
		private static Delegate GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler ()
		{
			if (cb_getCoordinatesFromOffset_Ljava_lang_String_JI == null)
				cb_getCoordinatesFromOffset_Ljava_lang_String_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, int, IntPtr>) n_GetCoordinatesFromOffset_Ljava_lang_String_JI);
			return cb_getCoordinatesFromOffset_Ljava_lang_String_JI;
		}

		private static IntPtr n_GetCoordinatesFromOffset_Ljava_lang_String_JI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the first argument is an object handle; p1 and p2 arrive already as long and
			// int.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetCoordinatesFromOffset (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// One int argument again, as the _I tail shows, and the result is a single Java object.
		/// </summary>
		private static Delegate GetGetCurrentSpeedLimit_IHandler ()
		{
			if (cb_getCurrentSpeedLimit_I == null)
				cb_getCurrentSpeedLimit_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCurrentSpeedLimit_I);
			return cb_getCurrentSpeedLimit_I;
		}

		private static IntPtr n_GetCurrentSpeedLimit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCurrentSpeedLimit (p0));
		}

		/// <summary>
		/// The _ZI tail gives bool then int. The n_ method below returns an array handle rather
		/// than a single object handle.
		/// </summary>
		private static Delegate GetGetFavoritesList_ZIHandler ()
		{
			if (cb_getFavoritesList_ZI == null)
				cb_getFavoritesList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetFavoritesList_ZI);
			return cb_getFavoritesList_ZI;
		}

		private static IntPtr n_GetFavoritesList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed method returns an array, so NewArray builds the Java array that the
			// caller receives.
			return JNIEnv.NewArray (__this.GetFavoritesList (p0, p1));
		}

		/// <summary>
		/// Follows the same bool-int pattern as the favorites list handler and also returns an
		/// array to Java.
		/// </summary>
		private static Delegate GetGetHistoryList_ZIHandler ()
		{
			if (cb_getHistoryList_ZI == null)
				cb_getHistoryList_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetHistoryList_ZI);
			return cb_getHistoryList_ZI;
		}

		private static IntPtr n_GetHistoryList_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the returned managed array into a new Java array handle.
			return JNIEnv.NewArray (__this.GetHistoryList (p0, p1));
		}

		/// <summary>
		/// The String argument comes first, then the int, matching the Ljava_lang_String_I order.
		/// </summary>
		private static Delegate GetGetItineraryList_Ljava_lang_String_IHandler ()
		{
			if (cb_getItineraryList_Ljava_lang_String_I == null)
				cb_getItineraryList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetItineraryList_Ljava_lang_String_I);
			return cb_getItineraryList_Ljava_lang_String_I;
		}

		private static IntPtr n_GetItineraryList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string is converted before the managed call, and the returned array is copied
			// into a new Java array.
			var __ret = JNIEnv.NewArray (__this.GetItineraryList (p0, p1));
			return __ret;
		}

		private static Delegate GetGetLocationAddressInfo_arrayIIHandler ()
		{
			if (cb_getLocationAddressInfo_arrayII == null)
				cb_getLocationAddressInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationAddressInfo_arrayII);
			return cb_getLocationAddressInfo_arrayII;
		}

		private static IntPtr n_GetLocationAddressInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int[] into a new managed int[], so GetLocationAddressInfo
			// works on that copy rather than on the Java array itself.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The result handle is taken here, before the copy-back below.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationAddressInfo (p0, p1));
			// Writes the managed array back into the Java array so that changes made by the
			// managed method reach the caller; without this step they would stay in the managed
			// copy. For example, if Java passes {3, 4} and the method sets p0[0] = 9, the caller's
			// array reads {9, 4} afterwards. The null check skips the copy-back when no managed
			// array was obtained.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Same shape as the address-info handler: an int[] handle followed by an int.
		/// </summary>
		private static Delegate GetGetLocationRoadInfo_arrayIIHandler ()
		{
			if (cb_getLocationRoadInfo_arrayII == null)
				cb_getLocationRoadInfo_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetLocationRoadInfo_arrayII);
			return cb_getLocationRoadInfo_arrayII;
		}

		private static IntPtr n_GetLocationRoadInfo_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed int[] before the call.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetLocationRoadInfo (p0, p1));
			// Copies any changes back to the Java int[] so the caller sees them, and skips this
			// when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// A string and an int are passed in, and a single Java object is returned.
		/// </summary>
		private static Delegate GetGetMapVersion_Ljava_lang_String_IHandler ()
		{
			if (cb_getMapVersion_Ljava_lang_String_I == null)
				cb_getMapVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetMapVersion_Ljava_lang_String_I);
			return cb_getMapVersion_Ljava_lang_String_I;
		}

		private static IntPtr n_GetMapVersion_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string argument; the int needs no conversion.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetMapVersion (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Takes one int argument only.
		/// </summary>
		private static Delegate GetGetNextInstruction_IHandler ()
		{
			if (cb_getNextInstruction_I == null)
				cb_getNextInstruction_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNextInstruction_I);
			return cb_getNextInstruction_I;
		}

		private static IntPtr n_GetNextInstruction_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.GetNextInstruction (p0));
		}

		/// <summary>
		/// Takes one int argument and returns an array, as the n_ method shows.
		/// </summary>
		private static Delegate GetGetPoiCategoryList_IHandler ()
		{
			if (cb_getPoiCategoryList_I == null)
				cb_getPoiCategoryList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPoiCategoryList_I);
			return cb_getPoiCategoryList_I;
		}

		private static IntPtr n_GetPoiCategoryList_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned managed array is copied into a new Java array.
			return JNIEnv.NewArray (__this.GetPoiCategoryList (p0));
		}

		/// <summary>
		/// The tail decodes as String, boolean, int, matching the IntPtr, bool, int order in the
		/// Func.
		/// </summary>
		private static Delegate GetGetPoiList_Ljava_lang_String_ZIHandler ()
		{
			if (cb_getPoiList_Ljava_lang_String_ZI == null)
				cb_getPoiList_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_GetPoiList_Ljava_lang_String_ZI);
			return cb_getPoiList_Ljava_lang_String_ZI;
		}

		private static IntPtr n_GetPoiList_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Array result, so NewArray builds the Java array rather than ToLocalJniHandle
			// wrapping a single object.
			var __ret = JNIEnv.NewArray (__this.GetPoiList (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// The bool-int arguments mirror GetFavoritesList, but this handler returns a single
		/// object.
		/// </summary>
		private static Delegate GetGetRouteInfo_ZIHandler ()
		{
			if (cb_getRouteInfo_ZI == null)
				cb_getRouteInfo_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GetRouteInfo_ZI);
			return cb_getRouteInfo_ZI;
		}

		private static IntPtr n_GetRouteInfo_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are primitives, so only the result is converted.
			return JNIEnv.ToLocalJniHandle (__this.GetRouteInfo (p0, p1));
		}

		/// <summary>
		/// One int argument.
		/// </summary>
		private static Delegate GetGetUniqueDeviceId_IHandler ()
		{
			if (cb_getUniqueDeviceId_I == null)
				cb_getUniqueDeviceId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetUniqueDeviceId_I);
			return cb_getUniqueDeviceId_I;
		}

		private static IntPtr n_GetUniqueDeviceId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the managed result.
			return JNIEnv.ToLocalJniHandle (__this.GetUniqueDeviceId (p0));
		}

		/// <summary>
		/// Takes a bool and an int and returns one object.
		/// </summary>
		private static Delegate GetGoOnline_ZIHandler ()
		{
			if (cb_goOnline_ZI == null)
				cb_goOnline_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GoOnline_ZI);
			return cb_goOnline_ZI;
		}

		private static IntPtr n_GoOnline_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No argument conversion is needed because both parameters are primitives.
			return JNIEnv.ToLocalJniHandle (__this.GoOnline (p0, p1));
		}

		/// <summary>
		/// Same bool-int shape as GoOnline.
		/// </summary>
		private static Delegate GetGpsSwitchOn_ZIHandler ()
		{
			if (cb_gpsSwitchOn_ZI == null)
				cb_gpsSwitchOn_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int, IntPtr>) n_GpsSwitchOn_ZI);
			return cb_gpsSwitchOn_ZI;
		}

		private static IntPtr n_GpsSwitchOn_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the result crosses back as a JNI handle.
			return JNIEnv.ToLocalJniHandle (__this.GpsSwitchOn (p0, p1));
		}

		/// <summary>
		/// Three String parameters, then an int[], then an int. The Func therefore lists four
		/// IntPtr argument handles after env and this, followed by an int, with IntPtr as the last
		/// type argument for the result.
		/// </summary>
		private static Delegate GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler ()
		{
			if (cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII == null)
				cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII);
			return cb_highlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII;
		}

		private static IntPtr n_HighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each string is converted separately, and the order p0, p1, p2 has to match the Java
			// parameter order.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The int[] is copied into managed memory so that HighlightPoi receives an ordinary
			// .NET array.
			int[] p3 = (int[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
			var __ret = JNIEnv.ToLocalJniHandle (__this.HighlightPoi (p0, p1, p2, p3, p4));
			// Pushes any changes HighlightPoi made to p3 back into the Java array, skipping this
			// when p3 is null. The three strings are not copied back, because only the array can
			// carry writes back to Java here.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		/// <summary>
		/// One int argument and a single object result.
		/// </summary>
		private static Delegate GetIsApplicationInForeground_IHandler ()
		{
			if (cb_isApplicationInForeground_I == null)
				cb_isApplicationInForeground_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationInForeground_I);
			return cb_isApplicationInForeground_I;
		}

		private static IntPtr n_IsApplicationInForeground_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result to a JNI local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.IsApplicationInForeground (p0));
		}

		/// <summary>
		/// Same single-int shape as the foreground check above.
		/// </summary>
		private static Delegate GetIsApplicationRunning_IHandler ()
		{
			if (cb_isApplicationRunning_I == null)
				cb_isApplicationRunning_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_IsApplicationRunning_I);
			return cb_isApplicationRunning_I;
		}

		private static IntPtr n_IsApplicationRunning_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the returned object needs conversion.
			return JNIEnv.ToLocalJniHandle (__this.IsApplicationRunning (p0));
		}

		/// <summary>
		/// A string followed by two ints, matching the _Ljava_lang_String_II tail.
		/// </summary>
		private static Delegate GetLoadComputedRoute_Ljava_lang_String_IIHandler ()
		{
			if (cb_loadComputedRoute_Ljava_lang_String_II == null)
				cb_loadComputedRoute_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadComputedRoute_Ljava_lang_String_II);
			return cb_loadComputedRoute_Ljava_lang_String_II;
		}

		private static IntPtr n_LoadComputedRoute_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string argument; p1 and p2 pass straight through.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.LoadComputedRoute (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Same String-int-int shape as LoadComputedRoute.
		/// </summary>
		private static Delegate GetLoadExternalFile_Ljava_lang_String_IIHandler ()
		{
			if (cb_loadExternalFile_Ljava_lang_String_II == null)
				cb_loadExternalFile_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_LoadExternalFile_Ljava_lang_String_II);
			return cb_loadExternalFile_Ljava_lang_String_II;
		}

		private static IntPtr n_LoadExternalFile_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string before the managed call.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.LoadExternalFile (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Takes a String and an int.
		/// </summary>
		private static Delegate GetLoadGFFile_Ljava_lang_String_IHandler ()
		{
			if (cb_loadGFFile_Ljava_lang_String_I == null)
				cb_loadGFFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LoadGFFile_Ljava_lang_String_I);
			return cb_loadGFFile_Ljava_lang_String_I;
		}

		private static IntPtr n_LoadGFFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument is the only one that needs conversion.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.LoadGFFile (p0, p1));
			return __ret;
		}

		/// <summary>
		/// The _ZZI tail gives two bools and an int after the string handle.
		/// </summary>
		private static Delegate GetLocationFromAddress_Ljava_lang_String_ZZIHandler ()
		{
			if (cb_locationFromAddress_Ljava_lang_String_ZZI == null)
				cb_locationFromAddress_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddress_Ljava_lang_String_ZZI);
			return cb_locationFromAddress_Ljava_lang_String_ZZI;
		}

		private static IntPtr n_LocationFromAddress_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Unlike the Ex and Ex2 handlers below, this result is a single object and goes
			// through ToLocalJniHandle.
			var __ret = JNIEnv.ToLocalJniHandle (__this.LocationFromAddress (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Has the same argument list as LocationFromAddress, but the n_ method returns an array
		/// handle.
		/// </summary>
		private static Delegate GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler ()
		{
			if (cb_locationFromAddressEx2_Ljava_lang_String_ZZI == null)
				cb_locationFromAddressEx2_Ljava_lang_String_ZZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, int, IntPtr>) n_LocationFromAddressEx2_Ljava_lang_String_ZZI);
			return cb_locationFromAddressEx2_Ljava_lang_String_ZZI;
		}

		private static IntPtr n_LocationFromAddressEx2_Ljava_lang_String_ZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned array is copied into a new Java array with NewArray.
			var __ret = JNIEnv.NewArray (__this.LocationFromAddressEx2 (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Has one bool fewer than the Ex2 form: String, bool, int.
		/// </summary>
		private static Delegate GetLocationFromAddressEx_Ljava_lang_String_ZIHandler ()
		{
			if (cb_locationFromAddressEx_Ljava_lang_String_ZI == null)
				cb_locationFromAddressEx_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_LocationFromAddressEx_Ljava_lang_String_ZI);
			return cb_locationFromAddressEx_Ljava_lang_String_ZI;
		}

		private static IntPtr n_LocationFromAddressEx_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Array result, built with NewArray as in Ex2.
			var __ret = JNIEnv.NewArray (__this.LocationFromAddressEx (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// In ILjava_lang_String_ZI the int comes first and the string second. That is why the Func
		/// has int before the IntPtr string handle.
		/// </summary>
		private static Delegate GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler ()
		{
			if (cb_makeUserPoiVisible_ILjava_lang_String_ZI == null)
				cb_makeUserPoiVisible_ILjava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool, int, IntPtr>) n_MakeUserPoiVisible_ILjava_lang_String_ZI);
			return cb_makeUserPoiVisible_ILjava_lang_String_ZI;
		}

		private static IntPtr n_MakeUserPoiVisible_ILjava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only p1 is an object handle, so only it is converted; p0 is already an int.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.MakeUserPoiVisible (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Four int arguments, matching the IIII tail.
		/// </summary>
		private static Delegate GetMoveBitmap_IIIIHandler ()
		{
			if (cb_moveBitmap_IIII == null)
				cb_moveBitmap_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_MoveBitmap_IIII);
			return cb_moveBitmap_IIII;
		}

		private static IntPtr n_MoveBitmap_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the four ints through unchanged and converts the result to a local reference.
			return JNIEnv.ToLocalJniHandle (__this.MoveBitmap (p0, p1, p2, p3));
		}

		/// <summary>
		/// A String followed by bool, int and int.
		/// </summary>
		private static Delegate GetNavigateToAddress_Ljava_lang_String_ZIIHandler ()
		{
			if (cb_navigateToAddress_Ljava_lang_String_ZII == null)
				cb_navigateToAddress_Ljava_lang_String_ZII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, int, IntPtr>) n_NavigateToAddress_Ljava_lang_String_ZII);
			return cb_navigateToAddress_Ljava_lang_String_ZII;
		}

		private static IntPtr n_NavigateToAddress_Ljava_lang_String_ZII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, int p3)
		{
			global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string; the three primitive arguments need no work.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a new local reference.
			var __ret = JNIEnv.ToLocalJniHandle (__this.NavigateToAddress (p0, p1, p2, p3));
			return __ret;
		}

	}
}
