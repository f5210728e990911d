/*
 * Wraps a Java class so managed code can create instances, read five satellite values, and convert
 * instances to and from an Android Bundle, all through JNI. Each member looks up a JNI method ID
 * once, caches it in a static field, then calls through JNIEnv; the Java class reference is
 * resolved lazily through class_ref and shared by every member. The static n_ methods and their
 * Get...Handler factories form the reverse path: Java calls into them, they find the managed
 * wrapper for the Java object and read the matching managed property. ReadBundle and WriteBundle
 * are static and need no instance.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/SatelliteInfo", DoNotGenerateAcw=true)]
	public class SatelliteInfo : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference; FindClass fills it through the ref argument on first
		/// use and returns the cached value afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/SatelliteInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds; the property getters compare against them to detect a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SatelliteInfo); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the passed reference.
		/// </summary>
		protected SatelliteInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument constructor, filled only when exactly SatelliteInfo is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/constructor[@name='SatelliteInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SatelliteInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this wrapper, so nothing
			// more is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own
			// registered Java type using the signature string, not the cached ID, so the Java
			// object matches the subclass.
			if (GetType () != typeof (SatelliteInfo)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the object and FinishCreateInstance runs its Java
			// constructor on that handle; the local reference is handed to this wrapper.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID of the four-int, one-boolean constructor, cached on first direct construction.
		/// </summary>
		static IntPtr id_ctor_IIIIZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/constructor[@name='SatelliteInfo' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(IIIIZ)V", "")]
		public unsafe SatelliteInfo (int p0, int p1, int p2, int p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The five arguments are packed on the stack in JNI order, four ints then the boolean,
			// matching "(IIIIZ)V"; the same buffer feeds both creation paths below.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			if (GetType () != typeof (SatelliteInfo)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(IIIIZ)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(IIIIZ)V", __args);
				return;
			}

			if (id_ctor_IIIIZ == IntPtr.Zero)
				id_ctor_IIIIZ = JNIEnv.GetMethodID (class_ref, "<init>", "(IIIIZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_IIIIZ, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIIIZ, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Built once and reused; the Register attribute on Azimuth names GetGetAzimuthHandler as
		/// its source when Java binds getAzimuth to managed code.
		/// </summary>
		static Delegate cb_getAzimuth;
#pragma warning restore 0169
		static Delegate GetGetAzimuthHandler ()
		{
			if (cb_getAzimuth == null)
				cb_getAzimuth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAzimuth);
			return cb_getAzimuth;
		}

		/// <summary>
		/// Called from Java: finds the managed wrapper for the native object without taking
		/// ownership, then reads the managed property, so a managed override of Azimuth is what
		/// Java receives.
		/// </summary>
		static int n_GetAzimuth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Azimuth;
		}

		/// <summary>
		/// Method ID for getAzimuth, looked up on first read and reused for direct instances.
		/// </summary>
		static IntPtr id_getAzimuth;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getAzimuth' and count(parameter)=0]"
		public virtual int Azimuth {
			[Register ("getAzimuth", "()I", "GetGetAzimuthHandler")]
			get {
				if (id_getAzimuth == IntPtr.Zero)
					id_getAzimuth = JNIEnv.GetMethodID (class_ref, "getAzimuth", "()I");
				// For an object of exactly this type a normal virtual call is made. For a subclass
				// the call is nonvirtual on ThresholdClass, so this class's Java implementation
				// runs instead of dispatching back into a managed override; that branch looks up
				// its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAzimuth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAzimuth", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern as Azimuth, for getElevation.
		/// </summary>
		static Delegate cb_getElevation;
#pragma warning restore 0169
		static Delegate GetGetElevationHandler ()
		{
			if (cb_getElevation == null)
				cb_getElevation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetElevation);
			return cb_getElevation;
		}

		/// <summary>
		/// Java-to-managed bridge for getElevation, reading the managed Elevation property.
		/// </summary>
		static int n_GetElevation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Elevation;
		}

		static IntPtr id_getElevation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getElevation' and count(parameter)=0]"
		public virtual int Elevation {
			[Register ("getElevation", "()I", "GetGetElevationHandler")]
			get {
				if (id_getElevation == IntPtr.Zero)
					id_getElevation = JNIEnv.GetMethodID (class_ref, "getElevation", "()I");
				// Virtual call for direct instances, nonvirtual call on the bound Java class for
				// subclasses, as in Azimuth.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getElevation);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getElevation", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler delegate for isUsedForFix; its signature returns bool to match the "()Z" Java
		/// signature.
		/// </summary>
		static Delegate cb_isUsedForFix;
#pragma warning restore 0169
		static Delegate GetIsUsedForFixHandler ()
		{
			if (cb_isUsedForFix == null)
				cb_isUsedForFix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUsedForFix);
			return cb_isUsedForFix;
		}

		/// <summary>
		/// Java-to-managed bridge for isUsedForFix, returning the managed IsUsedForFix value.
		/// </summary>
		static bool n_IsUsedForFix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUsedForFix;
		}

		static IntPtr id_isUsedForFix;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='isUsedForFix' and count(parameter)=0]"
		public virtual bool IsUsedForFix {
			[Register ("isUsedForFix", "()Z", "GetIsUsedForFixHandler")]
			get {
				if (id_isUsedForFix == IntPtr.Zero)
					id_isUsedForFix = JNIEnv.GetMethodID (class_ref, "isUsedForFix", "()Z");
				// Uses the boolean JNI call variants because the Java method returns a boolean.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isUsedForFix);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUsedForFix", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern, for getQuality.
		/// </summary>
		static Delegate cb_getQuality;
#pragma warning restore 0169
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality == null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuality);
			return cb_getQuality;
		}

		/// <summary>
		/// Java-to-managed bridge for getQuality, reading the managed Quality property.
		/// </summary>
		static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Quality;
		}

		static IntPtr id_getQuality;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getQuality' and count(parameter)=0]"
		public virtual int Quality {
			[Register ("getQuality", "()I", "GetGetQualityHandler")]
			get {
				if (id_getQuality == IntPtr.Zero)
					id_getQuality = JNIEnv.GetMethodID (class_ref, "getQuality", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getQuality);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQuality", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern, for getSatelliteId.
		/// </summary>
		static Delegate cb_getSatelliteId;
#pragma warning restore 0169
		static Delegate GetGetSatelliteIdHandler ()
		{
			if (cb_getSatelliteId == null)
				cb_getSatelliteId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSatelliteId);
			return cb_getSatelliteId;
		}

		/// <summary>
		/// Java-to-managed bridge for getSatelliteId, reading the managed SatelliteId property.
		/// </summary>
		static int n_GetSatelliteId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SatelliteId;
		}

		static IntPtr id_getSatelliteId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='getSatelliteId' and count(parameter)=0]"
		public virtual int SatelliteId {
			[Register ("getSatelliteId", "()I", "GetGetSatelliteIdHandler")]
			get {
				if (id_getSatelliteId == IntPtr.Zero)
					id_getSatelliteId = JNIEnv.GetMethodID (class_ref, "getSatelliteId", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSatelliteId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSatelliteId", "()I"));
			}
		}

		/// <summary>
		/// Static method ID for readBundle, looked up through GetStaticMethodID on first call since
		/// no instance is involved.
		/// </summary>
		static IntPtr id_readBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo ReadBundle (global::Android.OS.Bundle p0)
		{
			if (id_readBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_readBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;");
			// The Bundle wrapper is passed to Java as a single object argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallStaticObjectMethod returns a local reference to the Java result;
			// TransferLocalRef makes the returned managed wrapper own it.
			global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo __ret = global::Java.Lang.Object.GetObject<Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_readBundle_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Static method ID for writeBundle, cached on first call under this field name.
		/// </summary>
		static IntPtr id_writeBundle_Lcom_elvitix_remoteapi_model_SatelliteInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='SatelliteInfo']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.SatelliteInfo']]"
		[Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.SatelliteInfo p0)
		{
			if (id_writeBundle_Lcom_elvitix_remoteapi_model_SatelliteInfo_ == IntPtr.Zero)
				id_writeBundle_Lcom_elvitix_remoteapi_model_SatelliteInfo_ = JNIEnv.GetStaticMethodID (class_ref, "writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/SatelliteInfo;)Landroid/os/Bundle;");
			// The SatelliteInfo wrapper given as p0 is passed to Java as the one object argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java result is wrapped as an Android Bundle that takes over the local reference.
			global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<Android.OS.Bundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_writeBundle_Lcom_elvitix_remoteapi_model_SatelliteInfo_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
