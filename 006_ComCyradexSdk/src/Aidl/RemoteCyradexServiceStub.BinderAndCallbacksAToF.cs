/*
 * Links a Java binder stub class to managed code through JNI, in both directions. Outbound, the
 * constructor creates or adopts the backing Java object. AsBinder, AsInterface and OnTransact each
 * cache a JNI method id, pack their arguments into JValue buffers and call into Java, choosing a
 * virtual or nonvirtual call by comparing the runtime type with ThresholdType. Inbound, each
 * Get...Handler builds a delegate over an n_ method on first use and keeps it in a static cb_
 * field, and a Register attribute names it as the connector. Each n_ method turns raw JNI handles
 * into managed values without taking ownership, calls the instance member, and returns any object
 * result as a new local reference.
 */
using System;
using Android.Runtime;


namespace Com.Cyradex.Sdk.Aidl
{
    public abstract partial class RemoteCyradexServiceStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService
    {

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/constructor[@name='IRemoteCyradexService.Stub' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public RemoteCyradexServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this managed instance, as
            // when the Java side created the object and the runtime is setting up its managed
            // peer. In that case a second Java object must not be created, so the constructor
            // returns at once.
            if (Handle != IntPtr.Zero)
            return;

            try {
                // For a derived managed type, the Java class registered for that type is
                // instantiated, so Java calls on the new object reach the derived class's
                // overrides. StartCreateInstance only allocates the object. Its Java constructor
                // runs in FinishCreateInstance, after SetHandle has bound the handle to this
                // instance, so callbacks made during Java construction already find this managed
                // peer.
                if (GetType () != typeof (RemoteCyradexServiceStub)) {
                    // TransferLocalRef gives the local reference returned by StartCreateInstance
                    // to this instance. The instance keeps its own reference and the local one is
                    // released, so no local reference is left behind.
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
                    return;
                }

                // Otherwise the stub's own class_ref is instantiated. Its no-argument constructor
                // id is looked up once and kept in id_ctor, so later instances skip the lookup.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for asBinder. It creates the JNI-callable delegate on first use and keeps it
        /// in cb_asBinder, so later registrations reuse one delegate and it stays reachable for as
        /// long as Java can call it.
        /// </summary>
        static Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Java calls this entry point for asBinder. native__this is the Java object, and GetObject
        /// maps it to its managed peer with DoNotTransfer, because the reference only belongs to
        /// JNI for the length of the call.
        /// </summary>
        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // AsBinder is virtual, so an override in a derived class supplies the result.
            // ToLocalJniHandle makes a new local reference for Java to receive, separate from the
            // reference held by the managed wrapper.
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='asBinder' and count(parameter)=0]"
        [Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder AsBinder ()
        {
            // The asBinder method id is fetched from class_ref on the first call and cached in
            // id_asBinder, so later calls skip the lookup.
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
            try {

            	// If this object's runtime type is exactly ThresholdType, a normal virtual Java
            	// call is made. For a derived managed type, the call is nonvirtual into
            	// ThresholdClass's implementation. A managed override that calls base.AsBinder
            	// then reaches the Java base method instead of going back through Java into the
            	// same override and looping. The returned local reference is handed to the wrapper
            	// with TransferLocalRef.
            	if (((object) this).GetType () == ThresholdType)
            		return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
            	else
            		return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
        [Register ("asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteCyradexService;", "")]
        public static unsafe global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService AsInterface (global::Android.OS.IBinder p0)
        {
            // asInterface is static, so its id comes from GetStaticMethodID on class_ref. It is
            // cached in its id field after the first call.
            if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
                id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteCyradexService;");
            try {
                // A single JValue on the stack carries p0's handle, and a null p0 is passed as a
                // null reference. The standard AIDL Stub.asInterface returns null for a null
                // binder and otherwise either the local implementation or a proxy.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // CallStaticObjectMethod returns a local reference. GetObject wraps it as
                // IRemoteCyradexService with TransferLocalRef, so the wrapper takes ownership and
                // releases the local reference, and a null result becomes null.
                global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteCyradexService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for onTransact, built and cached like GetAsBinderHandler. The Func lists the
        /// JNIEnv pointer and the Java this, then int, Parcel handle, Parcel handle and int to
        /// match (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z, and ends with the bool result.
        /// </summary>
        static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
                cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
            return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Java calls this when a transaction reaches the binder. As in Binder.onTransact, p0 is
        /// the transaction code, p1 the incoming data parcel, p2 the reply parcel and p3 the flags.
        /// </summary>
        static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both parcels are wrapped with DoNotTransfer because they stay owned by the Java
            // caller. The caller reads the reply from p2 after this method returns, so the wrapper
            // must not release that reference.
            global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
            // The virtual OnTransact lets a derived class handle its own codes. Its bool result
            // goes straight back to Java as the answer to whether the transaction was handled.
            bool __ret = __this.OnTransact (p0, p1, p2, p3);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.aidl']/class[@name='IRemoteCyradexService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
        [Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
        {
            // The onTransact method id is cached on the first call, the same way as id_asBinder.
            if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
                id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
            try {
                // Four JValues are filled in JNI signature order: code, data parcel, reply parcel,
                // flags. The stackalloc buffer lives only for this call, which is enough because
                // the JNI call reads it synchronously.
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                __args [3] = new JValue (p3);


            	// Uses the same ThresholdType test as AsBinder. A derived managed class calls
            	// ThresholdClass's onTransact nonvirtually, so an override that calls base for
            	// codes it does not handle reaches the Java base and does not recurse into itself.
            	if (((object) this).GetType () == ThresholdType)
            		return JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
            	else
            		return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for AddBitmapToMap. The delegate takes the JNI environment and the Java this,
        /// then one string handle and three ints to match (Ljava/lang/String;III), and returns an
        /// object handle.
        /// </summary>
        static Delegate GetAddBitmapToMap_Ljava_lang_String_IIIHandler ()
        {
            if (cb_addBitmapToMap_Ljava_lang_String_III == null)
                cb_addBitmapToMap_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_AddBitmapToMap_Ljava_lang_String_III);
            return cb_addBitmapToMap_Ljava_lang_String_III;
        }

        /// <summary>
        /// The string handle is copied into a managed string, and a null handle gives null. The
        /// three ints pass through unchanged. The managed result goes back to Java as a new local
        /// reference, and a null result comes back as a null handle.
        /// </summary>
        static IntPtr n_AddBitmapToMap_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddBitmapToMap (p0, p1, p2, p3));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddEntryToItinerary. Its JNI arguments are a string, a Bundle and two
        /// ints, so the Func has two handle slots after the Java this and then two ints.
        /// </summary>
        static Delegate GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler ()
        {
            if (cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II == null)
                cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II);
            return cb_addEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II;
        }

        /// <summary>
        /// The string is copied into managed memory, while the Bundle is only wrapped as a managed
        /// peer of the same Java object. Changes the implementation makes to p1 are therefore
        /// visible to the Java caller.
        /// </summary>
        static IntPtr n_AddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddEntryToItinerary (p0, p1, p2, p3));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddItinerary, whose first argument is a Java array of Bundle followed by a
        /// string and an int.
        /// </summary>
        static Delegate GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler ()
        {
            if (cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I == null)
                cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I);
            return cb_addItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I;
        }

        static IntPtr n_AddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray builds a managed Bundle[] from the Java array's elements. Replacing a slot
            // in this managed array does not change the Java array until it is copied back below.
            global::Android.OS.Bundle[] p0 = (global::Android.OS.Bundle[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.OS.Bundle));
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddItinerary (p0, p1, p2));
            // After the call, the managed array is written back into the Java array, so slots the
            // implementation replaced are visible to the Java caller. A null Java array gives a
            // null p0, and then nothing is copied.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddPoi, whose arguments are one Bundle and one int.
        /// </summary>
        static Delegate GetAddPoi_Landroid_os_Bundle_IHandler ()
        {
            if (cb_addPoi_Landroid_os_Bundle_I == null)
                cb_addPoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoi_Landroid_os_Bundle_I);
            return cb_addPoi_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// The Bundle is wrapped without ownership because Java still holds it. The int passes
        /// through unchanged, and the result returns as a new local reference.
        /// </summary>
        static IntPtr n_AddPoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddPoi (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddPoiCategory. Three string handles and one int follow the JNI
        /// environment and the Java this, matching the three Ljava/lang/String; entries and the
        /// trailing I.
        /// </summary>
        static Delegate GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
        {
            if (cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
            return cb_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Each of the three string handles is copied into its own managed string in order, and a
        /// null handle stays null. p3 passes through as an int.
        /// </summary>
        static IntPtr n_AddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddPoiCategory (p0, p1, p2, p3));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddStopOffPointToHistory, with the same Bundle-then-int shape as AddPoi.
        /// </summary>
        static Delegate GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler ()
        {
            if (cb_addStopOffPointToHistory_Landroid_os_Bundle_I == null)
                cb_addStopOffPointToHistory_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointToHistory_Landroid_os_Bundle_I);
            return cb_addStopOffPointToHistory_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// The Bundle argument is wrapped the same way as in n_AddPoi, then the instance method is
        /// called and its object result is returned as a local reference.
        /// </summary>
        static IntPtr n_AddStopOffPointToHistory_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddStopOffPointToHistory (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddStopOffPointsToFavorites, again taking one Bundle and one int.
        /// </summary>
        static Delegate GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler ()
        {
            if (cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I == null)
                cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I);
            return cb_addStopOffPointsToFavorites_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// Despite the plural name, the signature carries a single Bundle rather than an array, so
        /// no array copy-back is needed here.
        /// </summary>
        static IntPtr n_AddStopOffPointsToFavorites_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddStopOffPointsToFavorites (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddTMCEvent, taking one Bundle and one int.
        /// </summary>
        static Delegate GetAddTMCEvent_Landroid_os_Bundle_IHandler ()
        {
            if (cb_addTMCEvent_Landroid_os_Bundle_I == null)
                cb_addTMCEvent_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddTMCEvent_Landroid_os_Bundle_I);
            return cb_addTMCEvent_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// The Bundle is wrapped with DoNotTransfer, and the reference stays owned by JNI for the
        /// duration of the call.
        /// </summary>
        static IntPtr n_AddTMCEvent_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddTMCEvent (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for a method that has no arguments and no result, so the delegate is an Action
        /// instead of a Func.
        /// </summary>
        static Delegate GetBringApplicationToBackgroundHandler ()
        {
            if (cb_bringApplicationToBackground == null)
                cb_bringApplicationToBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BringApplicationToBackground);
            return cb_bringApplicationToBackground;
        }

        /// <summary>
        /// Java receives no value back. The wrapper that CreateDelegate put around this method
        /// passes a managed exception on through the runtime's exception handling, so it does not
        /// cross the JNI boundary directly.
        /// </summary>
        static void n_BringApplicationToBackground (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BringApplicationToBackground ();
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for ChangeApplicationOptions, taking a Bundle and an int.
        /// </summary>
        static Delegate GetChangeApplicationOptions_Landroid_os_Bundle_IHandler ()
        {
            if (cb_changeApplicationOptions_Landroid_os_Bundle_I == null)
                cb_changeApplicationOptions_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ChangeApplicationOptions_Landroid_os_Bundle_I);
            return cb_changeApplicationOptions_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// The Bundle is wrapped in place, so if the implementation edits its entries, the Java
        /// caller sees those edits.
        /// </summary>
        static IntPtr n_ChangeApplicationOptions_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ChangeApplicationOptions (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for ClearTMCTable, whose only JNI argument is an int, so the Func has three
        /// inputs before its result.
        /// </summary>
        static Delegate GetClearTMCTable_IHandler ()
        {
            if (cb_clearTMCTable_I == null)
                cb_clearTMCTable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ClearTMCTable_I);
            return cb_clearTMCTable_I;
        }

        /// <summary>
        /// With no object arguments, nothing needs converting beyond looking up the managed peer.
        /// The int reaches the instance method as it is.
        /// </summary>
        static IntPtr n_ClearTMCTable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ClearTMCTable (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for CloseDialogs, which also takes a single int.
        /// </summary>
        static Delegate GetCloseDialogs_IHandler ()
        {
            if (cb_closeDialogs_I == null)
                cb_closeDialogs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CloseDialogs_I);
            return cb_closeDialogs_I;
        }

        /// <summary>
        /// Passes the int straight to the instance method and returns its object result as a new
        /// local reference.
        /// </summary>
        static IntPtr n_CloseDialogs_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CloseDialogs (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for DeleteEntryInItinerary, taking a string and two ints.
        /// </summary>
        static Delegate GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler ()
        {
            if (cb_deleteEntryInItinerary_Ljava_lang_String_II == null)
                cb_deleteEntryInItinerary_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_DeleteEntryInItinerary_Ljava_lang_String_II);
            return cb_deleteEntryInItinerary_Ljava_lang_String_II;
        }

        /// <summary>
        /// Only native_p0 needs converting. p1 and p2 arrive as ints and go through unchanged.
        /// </summary>
        static IntPtr n_DeleteEntryInItinerary_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeleteEntryInItinerary (p0, p1, p2));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for DeleteItinerary, taking a string and an int.
        /// </summary>
        static Delegate GetDeleteItinerary_Ljava_lang_String_IHandler ()
        {
            if (cb_deleteItinerary_Ljava_lang_String_I == null)
                cb_deleteItinerary_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeleteItinerary_Ljava_lang_String_I);
            return cb_deleteItinerary_Ljava_lang_String_I;
        }

        /// <summary>
        /// The string handle is copied into a managed string before the call, and a null handle
        /// gives null.
        /// </summary>
        static IntPtr n_DeleteItinerary_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeleteItinerary (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for DeletePoi, taking a Bundle and an int.
        /// </summary>
        static Delegate GetDeletePoi_Landroid_os_Bundle_IHandler ()
        {
            if (cb_deletePoi_Landroid_os_Bundle_I == null)
                cb_deletePoi_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeletePoi_Landroid_os_Bundle_I);
            return cb_deletePoi_Landroid_os_Bundle_I;
        }

        /// <summary>
        /// The Bundle is wrapped without ownership, exactly as in n_AddPoi.
        /// </summary>
        static IntPtr n_DeletePoi_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeletePoi (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for DeletePoiCategory, taking two strings and an int.
        /// </summary>
        static Delegate GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler ()
        {
            if (cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeletePoiCategory_Ljava_lang_String_Ljava_lang_String_I);
            return cb_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Both string handles are copied in order into p0 and p1, and the trailing int goes
        /// through unchanged.
        /// </summary>
        static IntPtr n_DeletePoiCategory_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeletePoiCategory (p0, p1, p2));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for DisableExternalGpsInput, taking a single int.
        /// </summary>
        static Delegate GetDisableExternalGpsInput_IHandler ()
        {
            if (cb_disableExternalGpsInput_I == null)
                cb_disableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_DisableExternalGpsInput_I);
            return cb_disableExternalGpsInput_I;
        }

        /// <summary>
        /// Follows the same int-only path as n_ClearTMCTable.
        /// </summary>
        static IntPtr n_DisableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DisableExternalGpsInput (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for EnableExternalGpsInput, taking a single int.
        /// </summary>
        static Delegate GetEnableExternalGpsInput_IHandler ()
        {
            if (cb_enableExternalGpsInput_I == null)
                cb_enableExternalGpsInput_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EnableExternalGpsInput_I);
            return cb_enableExternalGpsInput_I;
        }

        /// <summary>
        /// Follows the same int-only path as n_ClearTMCTable.
        /// </summary>
        static IntPtr n_EnableExternalGpsInput_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EnableExternalGpsInput (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for EndApplication, taking a single int and returning an object.
        /// </summary>
        static Delegate GetEndApplication_IHandler ()
        {
            if (cb_endApplication_I == null)
                cb_endApplication_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_EndApplication_I);
            return cb_endApplication_I;
        }

        /// <summary>
        /// Unlike n_BringApplicationToBackground, this method returns an object handle to Java.
        /// </summary>
        static IntPtr n_EndApplication_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EndApplication (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for ErrorReport, taking a single int.
        /// </summary>
        static Delegate GetErrorReport_IHandler ()
        {
            if (cb_errorReport_I == null)
                cb_errorReport_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ErrorReport_I);
            return cb_errorReport_I;
        }

        /// <summary>
        /// Passes the int to the instance method and returns its result as a local reference.
        /// </summary>
        static IntPtr n_ErrorReport_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ErrorReport (p0));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for FindNearbyPoi. Here the int comes first, then a string and three ints, so
        /// the Func order is int, handle, int, int, int.
        /// </summary>
        static Delegate GetFindNearbyPoi_ILjava_lang_String_IIIHandler ()
        {
            if (cb_findNearbyPoi_ILjava_lang_String_III == null)
                cb_findNearbyPoi_ILjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, IntPtr>) n_FindNearbyPoi_ILjava_lang_String_III);
            return cb_findNearbyPoi_ILjava_lang_String_III;
        }

        /// <summary>
        /// Only the second argument is an object handle. native_p1 is converted to a string, while
        /// p0 and p2 to p4 stay ints.
        /// </summary>
        static IntPtr n_FindNearbyPoi_ILjava_lang_String_III (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindNearbyPoi (p0, p1, p2, p3, p4));
            return __ret;
        }
#pragma warning restore 0169
#pragma warning disable 0169
        /// <summary>
        /// Connector for FindNearbyPoiList, taking an int, a string and four ints and returning an
        /// array handle.
        /// </summary>
        static Delegate GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler ()
        {
            if (cb_findNearbyPoiList_ILjava_lang_String_IIII == null)
                cb_findNearbyPoiList_ILjava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int, int, IntPtr>) n_FindNearbyPoiList_ILjava_lang_String_IIII);
            return cb_findNearbyPoiList_ILjava_lang_String_IIII;
        }

        /// <summary>
        /// The argument layout matches n_FindNearbyPoi plus one more int.
        /// </summary>
        static IntPtr n_FindNearbyPoiList_ILjava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5)
        {
            global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed Bundle[] result into a new Java Bundle array and returns
            // it as a local reference, rather than using ToLocalJniHandle on a single object.
            IntPtr __ret = JNIEnv.NewArray<global::Android.OS.Bundle> (__this.FindNearbyPoiList (p0, p1, p2, p3, p4, p5));
            return __ret;
        }
#pragma warning restore 0169
    }
}
