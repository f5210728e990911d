/*
 * Lets managed code drive a Java class through JNI. Each member looks up its Java method ID once,
 * caches it in a static field, packs arguments into a stack-allocated JValue array and calls
 * through JNIEnv, turning returned references into managed wrappers or strings. Virtual members
 * also have a cached delegate and an n_ entry point, so Java can reach managed overrides. Each
 * virtual accessor compares the runtime type with ThresholdType to choose a virtual or nonvirtual
 * Java call. The Sound and Tts events turn .NET handlers into Java listener objects through
 * SetOnSoundListener and SetOnTtsListener, and Init and Instance are the static ways to obtain a
 * wrapper.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;
using Java.Util;
using Java.Interop;
using Android.Content;
using Android.OS;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/Api", DoNotGenerateAcw=true)]
	public class Api : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/field[@name='CLASS_AURA']"
		[global::Android.Runtime.Register ("CLASS_AURA")]
		public const string ClassAura = "com.cyradex.aura.CyradexService";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/field[@name='CLASS_DRIVE']"
		[global::Android.Runtime.Register ("CLASS_DRIVE")]
		public const string ClassDrive = "com.cyradex.drive.CyradexService";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/field[@name='CLASS_TRUCK']"
		[global::Android.Runtime.Register ("CLASS_TRUCK")]
		public const string ClassTruck = "com.cyradex.aura.CyradexService";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/field[@name='INTENT_ACTION_MINIMIZE_REMOTE']"
		[global::Android.Runtime.Register ("INTENT_ACTION_MINIMIZE_REMOTE")]
		public const string IntentActionMinimizeRemote = "com.cyradex.intent.action.minimize_remote";

		/// <summary>
		/// Shared by every member through class_ref. It is zero until the first lookup; FindClass
		/// fills it through the ref argument, and later reads reuse it instead of searching for the
		/// class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and every static call goes through this property, so the class is
		/// resolved on the first member used, whichever it is.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/Api", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each virtual member uses this and ThresholdType to decide whether the object is exactly
		/// Api or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each virtual member. Only an object whose runtime type is
		/// exactly Api takes the direct virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Api); }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating a Java object. The transfer value
		/// decides whether this wrapper takes over the handle or leaves the caller's reference
		/// alone.
		/// </summary>
		protected Api (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='getInstance' and count(parameter)=0]"
		static IntPtr id_getInstance;
		/// <summary>
		/// Calls the static getInstance on every read and does not cache the result in managed
		/// code. A reference to the same Java object may come back each time.
		/// </summary>
		public static Com.Cyradex.Sdk.Remoteapi.Api Instance {
			[Register ("getInstance", "()Lcom/cyradex/sdk/remoteapi/Api;", "GetGetInstanceHandler")]
			get {
				// Zero means the ID has not been looked up yet. The first read stores it, and
				// later reads skip the JNI lookup.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/cyradex/sdk/remoteapi/Api;");
				// TransferLocalRef passes the local reference returned by the call to the wrapper,
				// so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<Com.Cyradex.Sdk.Remoteapi.Api> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate built once by GetIsAppRunningHandler. The static field keeps it
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_isAppRunning;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on IsAppRunning. The binding
		/// runtime asks it for the native callback when a managed subclass is registered with Java.
		/// </summary>
		static Delegate GetIsAppRunningHandler ()
		{
			if (cb_isAppRunning == null)
				cb_isAppRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAppRunning);
			return cb_isAppRunning;
		}

		/// <summary>
		/// Entry point when Java code calls isAppRunning on a managed subclass. native__this is
		/// only borrowed, so DoNotTransfer is used, and the virtual property is read so any managed
		/// override runs.
		/// </summary>
		static bool n_IsAppRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAppRunning;
		}
		#pragma warning restore 0169

		static IntPtr id_isAppRunning;
		public virtual unsafe bool IsAppRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='isAppRunning' and count(parameter)=0]"
			[Register ("isAppRunning", "()Z", "GetIsAppRunningHandler")]
			get {
				// The method ID is resolved against class_ref, not against a subclass, so one
				// cached ID serves every instance.
				if (id_isAppRunning == IntPtr.Zero)
					id_isAppRunning = JNIEnv.GetMethodID (class_ref, "isAppRunning", "()Z");
				// When a managed subclass overrides this property, a virtual Java call would come
				// back through n_IsAppRunning into the override. A base call from that override
				// would then loop forever. The nonvirtual branch runs the Java implementation of
				// the class itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isAppRunning);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAppRunning", "()Z"));
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of BringApplicationToBackground. It is
		/// built once by the handler below.
		/// </summary>
		static Delegate cb_bringApplicationToBackground;
		#pragma warning disable 0169
		static Delegate GetBringApplicationToBackgroundHandler ()
		{
			if (cb_bringApplicationToBackground == null)
				cb_bringApplicationToBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BringApplicationToBackground);
			return cb_bringApplicationToBackground;
		}

		/// <summary>
		/// Resolves the borrowed Java this to its managed peer and calls the virtual method, so
		/// overrides receive calls made from Java.
		/// </summary>
		static void n_BringApplicationToBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BringApplicationToBackground ();
		}
		#pragma warning restore 0169

		static IntPtr id_bringApplicationToBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='bringApplicationToBackground' and count(parameter)=0]"
		[Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler")]
		public virtual unsafe void BringApplicationToBackground ()
		{
			// Lazy ID lookup as in IsAppRunning. The branch below uses the same direct call or
			// nonvirtual base call, chosen by exact type.
			if (id_bringApplicationToBackground == IntPtr.Zero)
				id_bringApplicationToBackground = JNIEnv.GetMethodID (class_ref, "bringApplicationToBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_bringApplicationToBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bringApplicationToBackground", "()V"));
		}

		/// <summary>
		/// Delegate cache for Connect. It has the same lifetime and purpose as the other cb_
		/// fields.
		/// </summary>
		static Delegate cb_connect;
		#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Java-side calls to connect on a managed subclass arrive here and are sent to the virtual
		/// Connect.
		/// </summary>
		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}
		#pragma warning restore 0169

		static IntPtr id_connect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{
			// Takes no arguments, so no JValue array is built. Only the method ID and the receiver
			// handle are passed.
			if (id_connect == IntPtr.Zero)
				id_connect = JNIEnv.GetMethodID (class_ref, "connect", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_connect);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "connect", "()V"));
		}
		/// <summary>
		/// Delegate cache for Disconnect, created on first request by GetDisconnectHandler.
		/// </summary>
		static Delegate cb_disconnect;
		#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Forwards Java calls on a managed subclass to the virtual Disconnect.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
		#pragma warning restore 0169

		static IntPtr id_disconnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			// Same lazy lookup and exact-type dispatch as Connect, using its own cached ID.
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_disconnect);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disconnect", "()V"));
		}

		/// <summary>
		/// Static and registered with an empty handler name. No n_ callback exists for it, and
		/// managed code cannot override it.
		/// </summary>
		static IntPtr id_endApplication_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='endApplication' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("endApplication", "(I)V", "")]
		public static unsafe void EndApplication (int p0)
		{
			if (id_endApplication_I == IntPtr.Zero)
				id_endApplication_I = JNIEnv.GetStaticMethodID (class_ref, "endApplication", "(I)V");
			// One slot holds p0 as a Java int. The stack buffer lasts only for this call, which is
			// all the JNI call needs.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_endApplication_I, __args);
		}

		/// <summary>
		/// Static call whose Java result is wrapped as a NaviVersion. The int argument is passed
		/// through unchanged.
		/// </summary>
		static IntPtr id_getApplicationVersion_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='getApplicationVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getApplicationVersion", "(I)Lcom/cyradex/sdk/remoteapi/model/NaviVersion;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.NaviVersion GetApplicationVersion (int p0)
		{
			if (id_getApplicationVersion_I == IntPtr.Zero)
				id_getApplicationVersion_I = JNIEnv.GetStaticMethodID (class_ref, "getApplicationVersion", "(I)Lcom/cyradex/sdk/remoteapi/model/NaviVersion;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Ownership of the returned local reference moves to the new wrapper. A null Java
			// result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.NaviVersion> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApplicationVersion_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes a managed string and an int and returns a managed string. Both strings cross the
		/// boundary as local references.
		/// </summary>
		static IntPtr id_getMapVersion_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='getMapVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getMapVersion", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
		public static unsafe string GetMapVersion (string p0, int p1)
		{
			if (id_getMapVersion_Ljava_lang_String_I == IntPtr.Zero)
				id_getMapVersion_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "getMapVersion", "(Ljava/lang/String;I)Ljava/lang/String;");
			// Creates a Java string local reference for p0 before the try. The finally block can
			// then release it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// GetString copies the Java result into a managed string and, with
				// TransferLocalRef, releases the returned local reference afterwards.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMapVersion_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees only the argument string. The result reference was already handed off
				// above, so it is not deleted twice.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same argument packing as EndApplication, but the Java string result is converted and
		/// released, as in GetMapVersion.
		/// </summary>
		static IntPtr id_getUniqueDeviceId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='getUniqueDeviceId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getUniqueDeviceId", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetUniqueDeviceId (int p0)
		{
			if (id_getUniqueDeviceId_I == IntPtr.Zero)
				id_getUniqueDeviceId_I = JNIEnv.GetStaticMethodID (class_ref, "getUniqueDeviceId", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUniqueDeviceId_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static factory. Its four arguments are a Context, two strings and an IApiCallback, and
		/// it returns the Api wrapper produced on the Java side.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_elvitix_remoteapi_ApiCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='init' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cyradex.sdk.remoteapi.ApiCallback']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Api Init (global::Android.Content.Context p0, string p1, string p2, global::Com.Cyradex.Sdk.Remoteapi.IApiCallback p3)
		{
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_elvitix_remoteapi_ApiCallback_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_elvitix_remoteapi_ApiCallback_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;");
			// Both string arguments become local references here. The finally block deletes each
			// of them once the call ends.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				// Context and callback are passed as their existing Java handles. Only the two
				// strings needed new references.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// The returned Api is wrapped with TransferLocalRef. The argument cleanup in
				// finally runs only after this wrapping has finished.
				global::Com.Cyradex.Sdk.Remoteapi.Api __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (JNIEnv.CallStaticObjectMethod  (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_elvitix_remoteapi_ApiCallback_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Static, with an int argument, unlike the parameterless instance property IsAppRunning.
		/// It returns the Java boolean directly.
		/// </summary>
		static IntPtr id_isApplicationRunning_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='isApplicationRunning' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isApplicationRunning", "(I)Z", "")]
		public static unsafe bool IsApplicationRunning (int p0)
		{
			if (id_isApplicationRunning_I == IntPtr.Zero)
				id_isApplicationRunning_I = JNIEnv.GetStaticMethodID (class_ref, "isApplicationRunning", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isApplicationRunning_I, __args);
		}

		/// <summary>
		/// Delegate cache for RegisterCallback. It backs the Java-to-managed path used by managed
		/// subclasses.
		/// </summary>
		static Delegate cb_registerCallback;
		#pragma warning disable 0169
		static Delegate GetRegisterCallbackHandler ()
		{
			if (cb_registerCallback == null)
				cb_registerCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterCallback);
			return cb_registerCallback;
		}

		/// <summary>
		/// Forwards a Java registerCallback call to the virtual managed method.
		/// </summary>
		static void n_RegisterCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegisterCallback ();
		}
		#pragma warning restore 0169

		static IntPtr id_registerCallback;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='registerCallback' and count(parameter)=0]"
		[Register ("registerCallback", "()V", "GetRegisterCallbackHandler")]
		public virtual unsafe void RegisterCallback ()
		{
			// Parameterless call with the same exact-type test as the other virtual members.
			if (id_registerCallback == IntPtr.Zero)
				id_registerCallback = JNIEnv.GetMethodID (class_ref, "registerCallback", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_registerCallback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerCallback", "()V"));
		}

		/// <summary>
		/// Delegate cache for SetOnSoundListener. Its delegate takes an extra IntPtr for the
		/// listener argument.
		/// </summary>
		static Delegate cb_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_;
		#pragma warning disable 0169
		static Delegate GetSetOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_Handler ()
		{
			if (cb_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_ == null)
				cb_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_);
			return cb_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_;
		}

		/// <summary>
		/// Besides the receiver, the listener handle is also borrowed from Java. It is resolved
		/// with DoNotTransfer to the managed IOnSoundListener passed to the override.
		/// </summary>
		static void n_SetOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListener p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSoundListener (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='setOnSoundListener' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.OnSoundListener']]"
		[Register ("setOnSoundListener", "(Lcom/cyradex/sdk/remoteapi/OnSoundListener;)V", "GetSetOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_Handler")]
		public virtual unsafe void SetOnSoundListener (global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListener p0)
		{
			if (id_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_ == IntPtr.Zero)
				id_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_ = JNIEnv.GetMethodID (class_ref, "setOnSoundListener", "(Lcom/cyradex/sdk/remoteapi/OnSoundListener;)V");
			// The listener's Java handle is packed before the type test, so both dispatch branches
			// pass the same argument.
			JValue* __args = stackalloc JValue [1];
			// A null listener becomes a null Java reference. The Sound event's remove path relies
			// on this to detach its implementor.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnSoundListener_Lcom_elvitix_remoteapi_OnSoundListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSoundListener", "(Lcom/cyradex/sdk/remoteapi/OnSoundListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for SetOnTtsListener. It has the same shape as the sound listener's.
		/// </summary>
		static Delegate cb_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_;
		#pragma warning disable 0169
		static Delegate GetSetOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_Handler ()
		{
			if (cb_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_ == null)
				cb_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_);
			return cb_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_;
		}

		/// <summary>
		/// Resolves both the receiver and the TTS listener from borrowed handles, then calls the
		/// virtual setter.
		/// </summary>
		static void n_SetOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListener p0 = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTtsListener (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='setOnTtsListener' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.OnTtsListener']]"
		[Register ("setOnTtsListener", "(Lcom/cyradex/sdk/remoteapi/OnTtsListener;)V", "GetSetOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_Handler")]
		public virtual unsafe void SetOnTtsListener (global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListener p0)
		{
			if (id_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_ == IntPtr.Zero)
				id_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_ = JNIEnv.GetMethodID (class_ref, "setOnTtsListener", "(Lcom/cyradex/sdk/remoteapi/OnTtsListener;)V");
			// Same packing as SetOnSoundListener. The Tts event's remove path passes null through
			// here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnTtsListener_Lcom_elvitix_remoteapi_OnTtsListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTtsListener", "(Lcom/cyradex/sdk/remoteapi/OnTtsListener;)V"), __args);
		}
		/// <summary>
		/// Delegate cache for SetSoundMutex. The delegate carries the boolean argument straight
		/// through.
		/// </summary>
		static Delegate cb_setSoundMutex_Z;
		#pragma warning disable 0169
		static Delegate GetSetSoundMutex_ZHandler ()
		{
			if (cb_setSoundMutex_Z == null)
				cb_setSoundMutex_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSoundMutex_Z);
			return cb_setSoundMutex_Z;
		}

		/// <summary>
		/// Java calls with a boolean argument on a managed subclass land here and are forwarded to
		/// the override.
		/// </summary>
		static void n_SetSoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSoundMutex (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_setSoundMutex_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='setSoundMutex' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSoundMutex", "(Z)V", "GetSetSoundMutex_ZHandler")]
		public virtual unsafe void SetSoundMutex (bool p0)
		{
			if (id_setSoundMutex_Z == IntPtr.Zero)
				id_setSoundMutex_Z = JNIEnv.GetMethodID (class_ref, "setSoundMutex", "(Z)V");
			// The bool is packed as a Java boolean in a one-slot array before the type test.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSoundMutex_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSoundMutex", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cache for Show, used only on the Java-to-managed path.
		/// </summary>
		static Delegate cb_show_Z;
		#pragma warning disable 0169
		static Delegate GetShow_ZHandler ()
		{
			if (cb_show_Z == null)
				cb_show_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Show_Z);
			return cb_show_Z;
		}

		/// <summary>
		/// Forwards the boolean from a Java show call to the virtual managed Show.
		/// </summary>
		static void n_Show_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_show_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='show' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("show", "(Z)V", "GetShow_ZHandler")]
		public virtual unsafe void Show (bool p0)
		{
			if (id_show_Z == IntPtr.Zero)
				id_show_Z = JNIEnv.GetMethodID (class_ref, "show", "(Z)V");
			// Same boolean packing as SetSoundMutex, followed by the usual direct or nonvirtual
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_show_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the parameterless service-stop method declared below.
		/// </summary>
		static Delegate cb_stopCyradexService;
		#pragma warning disable 0169
		static Delegate GetStopCyradexServiceHandler ()
		{
			if (cb_stopCyradexService == null)
				cb_stopCyradexService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopCyradexService);
			return cb_stopCyradexService;
		}

		/// <summary>
		/// Java-to-managed forwarder for the service-stop method, so managed overrides receive
		/// calls made from Java.
		/// </summary>
		static void n_StopCyradexService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopCyradexService ();
		}
		#pragma warning restore 0169

		static IntPtr id_stopCyradexService;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='stopCyradexService' and count(parameter)=0]"
		[Register ("stopCyradexService", "()V", "GetStopCyradexServiceHandler")]
		public virtual unsafe void StopCyradexService ()
		{
			// Lazy ID lookup, then a direct or base call chosen by exact type. It takes no
			// arguments.
			if (id_stopCyradexService == IntPtr.Zero)
				id_stopCyradexService = JNIEnv.GetMethodID (class_ref, "stopCyradexService", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopCyradexService);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopCyradexService", "()V"));
		}
		/// <summary>
		/// Delegate cache for UnregisterCallback. It mirrors the RegisterCallback pair.
		/// </summary>
		static Delegate cb_unregisterCallback;
		#pragma warning disable 0169
		static Delegate GetUnregisterCallbackHandler ()
		{
			if (cb_unregisterCallback == null)
				cb_unregisterCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterCallback);
			return cb_unregisterCallback;
		}

		/// <summary>
		/// Forwards Java unregisterCallback calls to the virtual managed method.
		/// </summary>
		static void n_UnregisterCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Api __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Api> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterCallback ();
		}
		#pragma warning restore 0169

		static IntPtr id_unregisterCallback;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='Api']/method[@name='unregisterCallback' and count(parameter)=0]"
		[Register ("unregisterCallback", "()V", "GetUnregisterCallbackHandler")]
		public virtual unsafe void UnregisterCallback ()
		{
			// Same dispatch as RegisterCallback, with its own cached method ID.
			if (id_unregisterCallback == IntPtr.Zero)
				id_unregisterCallback = JNIEnv.GetMethodID (class_ref, "unregisterCallback", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregisterCallback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterCallback", "()V"));
		}
		/// <summary>
		/// Weak handle to the listener implementor currently set through SetOnSoundListener. The
		/// Sound event reuses it while it is alive instead of making a new one.
		/// </summary>
		WeakReference weak_implementor_SetOnSoundListener; // Java.Lang.Object

		/// <summary>
		/// Adapts .NET handlers to the Java sound listener. All subscribers share one implementor
		/// object whose Handler delegate collects them.
		/// </summary>
		public event EventHandler<global::Com.Cyradex.Sdk.Remoteapi.SoundEventArgs> Sound {
			add {
				// When no live implementor is held, EventHelper creates one with
				// __CreateIOnSoundListenerImplementor and installs it through SetOnSoundListener.
				// It then adds the handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListener, global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerImplementor>(
						ref weak_implementor_SetOnSoundListener,
						__CreateIOnSoundListenerImplementor,
						SetOnSoundListener,
						__h => __h.Handler += value);
			}
			// Removes the handler. If the implementor then reports __IsEmpty,
			// SetOnSoundListener(null) clears the Java listener, so no empty listener stays
			// installed.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListener, global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerImplementor>(
						ref weak_implementor_SetOnSoundListener,
						global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerImplementor.__IsEmpty,
						__v => SetOnSoundListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper. Each new implementor receives this Api.
		/// </summary>
		global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerImplementor __CreateIOnSoundListenerImplementor ()
		{
			return new global::Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerImplementor (this);
		}
		/// <summary>
		/// Weak handle to the TTS listener implementor, playing the same role for the Tts event
		/// that the sound field plays for Sound.
		/// </summary>
		WeakReference weak_implementor_SetOnTtsListener; // Java.Lang.Object

		/// <summary>
		/// Same add and remove flow as Sound, routed through SetOnTtsListener. The last handler
		/// removed clears the Java listener with null.
		/// </summary>
		public event EventHandler<global::Com.Cyradex.Sdk.Remoteapi.TtsEventArgs> Tts {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListener, global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerImplementor>(
						ref weak_implementor_SetOnTtsListener,
						__CreateIOnTtsListenerImplementor,
						SetOnTtsListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListener, global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerImplementor>(
						ref weak_implementor_SetOnTtsListener,
						global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerImplementor.__IsEmpty,
						__v => SetOnTtsListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for TTS implementors, called by EventHelper only when no live implementor is
		/// held.
		/// </summary>
		global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerImplementor __CreateIOnTtsListenerImplementor ()
		{
			return new global::Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerImplementor (this);
		}
	}
}
