/*
 * Wraps the Java class com/cyradex/sdk/remoteapi/model/RouteInfo and its nested RouteInfoTime so
 * that managed code can create instances and read their values through JNI. Every property getter
 * works the same way: it looks up the Java method id against the cached class reference and caches
 * it, then calls the method on the wrapped handle. The call is virtual when the runtime type is
 * exactly the bound type, and nonvirtual against ThresholdClass when it is a managed subclass.
 * Each getter has a lazily built static delegate and an n_ callback, named in its Register
 * attribute, so that Java calls can reach an override in a managed subclass. ReadBundle and
 * WriteBundle convert between an Android Bundle and a RouteInfo through the Java class's static
 * methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi.Model {
	/// <summary>
	/// The Register attribute ties this managed type to the Java class name. DoNotGenerateAcw=true
	/// means no Java callable wrapper is produced for this type itself, because the Java class
	/// already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/RouteInfo", DoNotGenerateAcw=true)]
	public class RouteInfo : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI id of the parameterless Java constructor. It stays zero until the first
		/// construction of an exact RouteInfo, and is then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/constructor[@name='RouteInfo' and count(parameter)=0]"
		[Android.Runtime.Register (".ctor", "()V", "")]
		public RouteInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the runtime has already attached a Java instance to
			// this wrapper before the body ran. Creating a second Java object would detach the
			// wrapper from the one Java is actually using.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type, so that its overrides are reachable from Java.
				// StartCreateInstance allocates that object and SetHandle attaches it, taking
				// ownership of the local reference. Only after that does FinishCreateInstance run
				// the Java "()V" constructor, so callbacks made during construction already find
				// this wrapper.
				if (GetType () != typeof (RouteInfo)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor id is resolved once against class_ref and then
				// reused for every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI id of the twelve-argument Java constructor, filled on first exact-type
		/// construction.
		/// </summary>
		static IntPtr id_ctor_IIIIIIIIIIarrayIarrayI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/constructor[@name='RouteInfo' and count(parameter)=12 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int[]'] and parameter[12][@type='int[]']]"
		[Android.Runtime.Register (".ctor", "(IIIIIIIIII[I[I)V", "")]
		public unsafe RouteInfo (int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int[] p10, int[] p11) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both Java int arrays are built before the try block so that the finally block can
			// always release them. Each one holds a copy of the managed array's contents at this
			// moment.
			IntPtr native_p10 = JNIEnv.NewArray (p10);
			IntPtr native_p11 = JNIEnv.NewArray (p11);
			try {
				JValue* __args = stackalloc JValue [12];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				__args [7] = new JValue (p7);
				__args [8] = new JValue (p8);
				__args [9] = new JValue (p9);
				// These slots carry JNI references to the Java arrays, not the managed arrays, so
				// they depend on the NewArray calls above.
				__args [10] = new JValue (native_p10);
				__args [11] = new JValue (native_p11);
				// Same split as the parameterless constructor: a subclass creates its own Java
				// type with the signature string, while the exact type uses the cached id on
				// class_ref.
				if (GetType () != typeof (RouteInfo)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(IIIIIIIIII[I[I)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(IIIIIIIIII[I[I)V", __args);
					return;
				}

				if (id_ctor_IIIIIIIIIIarrayIarrayI == IntPtr.Zero)
					id_ctor_IIIIIIIIIIarrayIarrayI = JNIEnv.GetMethodID (class_ref, "<init>", "(IIIIIIIIII[I[I)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_IIIIIIIIIIarrayIarrayI, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIIIIIIIIIarrayIarrayI, __args);
			} finally {
				// This runs whether construction succeeded or threw. Any element the Java
				// constructor changed is copied back into the managed array, and then the local
				// reference is freed. For example, if p10 is {3, 4} and Java writes 9 into index
				// 0, the caller sees {9, 4} afterward. A null managed array skips both the copy
				// and the release.
				if (p10 != null) {
					JNIEnv.CopyArray (native_p10, p10);
					JNIEnv.DeleteLocalRef (native_p10);
				}
				if (p11 != null) {
					JNIEnv.CopyArray (native_p11, p11);
					JNIEnv.DeleteLocalRef (native_p11);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getBoundaryRectangle callback. It is created on
		/// first request and shared by all instances.
		/// </summary>
		static Delegate cb_getBoundaryRectangle;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the property's
		/// Register attribute when it registers natives for a managed subclass. It wraps
		/// n_GetBoundaryRectangle once through JNINativeWrapper.CreateDelegate and hands back the
		/// same delegate afterward.
		/// </summary>
		static Delegate GetGetBoundaryRectangleHandler ()
		{
			if (cb_getBoundaryRectangle == null)
				cb_getBoundaryRectangle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundaryRectangle);
			return cb_getBoundaryRectangle;
		}

		/// <summary>
		/// Entry point used when Java calls getBoundaryRectangle on an instance backed by a managed
		/// subclass. It returns a JNI handle to the result instead of a managed object.
		/// </summary>
		static IntPtr n_GetBoundaryRectangle (IntPtr jnienv, IntPtr native__this)
		{
			// The managed peer is looked up with DoNotTransfer because the incoming reference
			// belongs to the JNI call frame, not to the wrapper.
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property dispatches to a subclass override if there is one. The
			// result is then handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.BoundaryRectangle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id of getBoundaryRectangle, used only on the exact-type (virtual) path.
		/// </summary>
		static IntPtr id_getBoundaryRectangle;
		public virtual unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle BoundaryRectangle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getBoundaryRectangle' and count(parameter)=0]"
			[Register ("getBoundaryRectangle", "()Lcom/cyradex/sdk/remoteapi/model/Rectangle;", "GetGetBoundaryRectangleHandler")]
			get {
				// The id is resolved once against class_ref and then reused. The subclass branch
				// below does not use this cache.
				if (id_getBoundaryRectangle == IntPtr.Zero)
					id_getBoundaryRectangle = JNIEnv.GetMethodID (class_ref, "getBoundaryRectangle", "()Lcom/cyradex/sdk/remoteapi/model/Rectangle;");
				try {

					// On the exact type, a normal virtual call lets Java dispatch. For a managed
					// subclass the call is nonvirtual against RouteInfo's own Java method. A
					// virtual call would reach the subclass's Java override, which forwards to the
					// managed override, and a base call from there would loop forever. The
					// nonvirtual id is looked up again on every call. The returned local reference
					// is wrapped as a Rectangle, and the wrapper takes ownership of it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle> (JNIEnv.CallObjectMethod  (Handle, id_getBoundaryRectangle), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Rectangle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundaryRectangle", "()Lcom/cyradex/sdk/remoteapi/model/Rectangle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getEstimatedTimeArrival, built on first request.
		/// </summary>
		static Delegate cb_getEstimatedTimeArrival;
#pragma warning disable 0169
		static Delegate GetGetEstimatedTimeArrivalHandler ()
		{
			if (cb_getEstimatedTimeArrival == null)
				cb_getEstimatedTimeArrival = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEstimatedTimeArrival);
			return cb_getEstimatedTimeArrival;
		}

		/// <summary>
		/// Java-to-managed entry for getEstimatedTimeArrival. It returns the managed result, a
		/// RouteInfoTime, as a local JNI handle.
		/// </summary>
		static IntPtr n_GetEstimatedTimeArrival (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EstimatedTimeArrival);
		}
#pragma warning restore 0169

		static IntPtr id_getEstimatedTimeArrival;
		/// <summary>
		/// Follows the same cached-id and virtual/nonvirtual dispatch as BoundaryRectangle. The
		/// Java result is wrapped as the nested RouteInfoTime type, whose signature is written with
		/// '$' for the inner class.
		/// </summary>
		public virtual unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime EstimatedTimeArrival {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getEstimatedTimeArrival' and count(parameter)=0]"
			[Register ("getEstimatedTimeArrival", "()Lcom/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime;", "GetGetEstimatedTimeArrivalHandler")]
			get {
				if (id_getEstimatedTimeArrival == IntPtr.Zero)
					id_getEstimatedTimeArrival = JNIEnv.GetMethodID (class_ref, "getEstimatedTimeArrival", "()Lcom/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (JNIEnv.CallObjectMethod  (Handle, id_getEstimatedTimeArrival), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEstimatedTimeArrival", "()Lcom/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getRemainingDistance. Its Func signature returns int, so no JNI
		/// reference is involved.
		/// </summary>
		static Delegate cb_getRemainingDistance;
#pragma warning disable 0169
		static Delegate GetGetRemainingDistanceHandler ()
		{
			if (cb_getRemainingDistance == null)
				cb_getRemainingDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemainingDistance);
			return cb_getRemainingDistance;
		}

		/// <summary>
		/// Java-to-managed entry for getRemainingDistance. The int result is returned to Java as
		/// is.
		/// </summary>
		static int n_GetRemainingDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemainingDistance;
		}
#pragma warning restore 0169

		static IntPtr id_getRemainingDistance;
		/// <summary>
		/// Int getter following the shared dispatch pattern. CallIntMethod returns the value
		/// directly, so there is no reference to wrap or release.
		/// </summary>
		public virtual unsafe int RemainingDistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getRemainingDistance' and count(parameter)=0]"
			[Register ("getRemainingDistance", "()I", "GetGetRemainingDistanceHandler")]
			get {
				if (id_getRemainingDistance == IntPtr.Zero)
					id_getRemainingDistance = JNIEnv.GetMethodID (class_ref, "getRemainingDistance", "()I");
				try {

					// Nonvirtual on a subclass, for the same recursion reason as
					// BoundaryRectangle.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRemainingDistance);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRemainingDistance", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getRemainingTime, created lazily.
		/// </summary>
		static Delegate cb_getRemainingTime;
#pragma warning disable 0169
		static Delegate GetGetRemainingTimeHandler ()
		{
			if (cb_getRemainingTime == null)
				cb_getRemainingTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemainingTime);
			return cb_getRemainingTime;
		}

		static int n_GetRemainingTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemainingTime;
		}
#pragma warning restore 0169

		static IntPtr id_getRemainingTime;
		/// <summary>
		/// Int getter with the same dispatch as RemainingDistance. The value comes straight from
		/// Java's getRemainingTime.
		/// </summary>
		public virtual unsafe int RemainingTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getRemainingTime' and count(parameter)=0]"
			[Register ("getRemainingTime", "()I", "GetGetRemainingTimeHandler")]
			get {
				if (id_getRemainingTime == IntPtr.Zero)
					id_getRemainingTime = JNIEnv.GetMethodID (class_ref, "getRemainingTime", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRemainingTime);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRemainingTime", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getStatus, created lazily.
		/// </summary>
		static Delegate cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}
#pragma warning restore 0169

		static IntPtr id_getStatus;
		/// <summary>
		/// Int getter with the shared dispatch. The meaning of each number is decided by the Java
		/// getStatus method.
		/// </summary>
		public virtual unsafe int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()I", "GetGetStatusHandler")]
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getTotalDistance, created lazily.
		/// </summary>
		static Delegate cb_getTotalDistance;
#pragma warning disable 0169
		static Delegate GetGetTotalDistanceHandler ()
		{
			if (cb_getTotalDistance == null)
				cb_getTotalDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotalDistance);
			return cb_getTotalDistance;
		}

		static int n_GetTotalDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalDistance;
		}
#pragma warning restore 0169

		static IntPtr id_getTotalDistance;
		/// <summary>
		/// Int getter with the shared dispatch, reading Java's getTotalDistance.
		/// </summary>
		public virtual unsafe int TotalDistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getTotalDistance' and count(parameter)=0]"
			[Register ("getTotalDistance", "()I", "GetGetTotalDistanceHandler")]
			get {
				if (id_getTotalDistance == IntPtr.Zero)
					id_getTotalDistance = JNIEnv.GetMethodID (class_ref, "getTotalDistance", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTotalDistance);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalDistance", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getTotalTime, created lazily.
		/// </summary>
		static Delegate cb_getTotalTime;
#pragma warning disable 0169
		static Delegate GetGetTotalTimeHandler ()
		{
			if (cb_getTotalTime == null)
				cb_getTotalTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotalTime);
			return cb_getTotalTime;
		}

		static int n_GetTotalTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalTime;
		}
#pragma warning restore 0169

		static IntPtr id_getTotalTime;
		/// <summary>
		/// Int getter with the shared dispatch, reading Java's getTotalTime.
		/// </summary>
		public virtual unsafe int TotalTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getTotalTime' and count(parameter)=0]"
			[Register ("getTotalTime", "()I", "GetGetTotalTimeHandler")]
			get {
				if (id_getTotalTime == IntPtr.Zero)
					id_getTotalTime = JNIEnv.GetMethodID (class_ref, "getTotalTime", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTotalTime);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalTime", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getDistanceToWp. It returns IntPtr because Java expects an int[]
		/// reference.
		/// </summary>
		static Delegate cb_getDistanceToWp;
#pragma warning disable 0169
		static Delegate GetGetDistanceToWpHandler ()
		{
			if (cb_getDistanceToWp == null)
				cb_getDistanceToWp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDistanceToWp);
			return cb_getDistanceToWp;
		}

		/// <summary>
		/// Java-to-managed entry for getDistanceToWp.
		/// </summary>
		static IntPtr n_GetDistanceToWp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java int array from the managed result and returns its reference. Later
			// changes Java makes to that array do not reach the managed array.
			return JNIEnv.NewArray (__this.GetDistanceToWp ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id for the virtual path of getDistanceToWp.
		/// </summary>
		static IntPtr id_getDistanceToWp;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getDistanceToWp' and count(parameter)=0]"
		[Register ("getDistanceToWp", "()[I", "GetGetDistanceToWpHandler")]
		public virtual unsafe int[] GetDistanceToWp ()
		{
			// The id is resolved once against class_ref, like the property getters.
			if (id_getDistanceToWp == IntPtr.Zero)
				id_getDistanceToWp = JNIEnv.GetMethodID (class_ref, "getDistanceToWp", "()[I");
			try {

				// GetArray copies the returned Java int[] into a new managed int[].
				// TransferLocalRef lets it release the local reference afterward, so the caller
				// owns a detached copy.
				if (GetType () == ThresholdType)
					return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getDistanceToWp), JniHandleOwnership.TransferLocalRef, typeof (int));
				else
					return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDistanceToWp", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getTimeToWp, created lazily.
		/// </summary>
		static Delegate cb_getTimeToWp;
#pragma warning disable 0169
		static Delegate GetGetTimeToWpHandler ()
		{
			if (cb_getTimeToWp == null)
				cb_getTimeToWp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeToWp);
			return cb_getTimeToWp;
		}

		/// <summary>
		/// Java-to-managed entry for getTimeToWp.
		/// </summary>
		static IntPtr n_GetTimeToWp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a freshly built Java copy of the managed array, as for GetDistanceToWp.
			return JNIEnv.NewArray (__this.GetTimeToWp ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id for the virtual path of getTimeToWp.
		/// </summary>
		static IntPtr id_getTimeToWp;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='getTimeToWp' and count(parameter)=0]"
		[Register ("getTimeToWp", "()[I", "GetGetTimeToWpHandler")]
		public virtual unsafe int[] GetTimeToWp ()
		{
			// The id is resolved once against class_ref.
			if (id_getTimeToWp == IntPtr.Zero)
				id_getTimeToWp = JNIEnv.GetMethodID (class_ref, "getTimeToWp", "()[I");
			try {

				// Same array conversion as GetDistanceToWp: the result is a managed copy, and the
				// local reference is released.
				if (GetType () == ThresholdType)
					return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTimeToWp), JniHandleOwnership.TransferLocalRef, typeof (int));
				else
					return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeToWp", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		/// <summary>
		/// Cached id of the static Java readBundle method. It is resolved with GetStaticMethodID
		/// because there is no instance to dispatch on.
		/// </summary>
		static IntPtr id_readBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo ReadBundle (global::Android.OS.Bundle p0)
		{
			// Resolved once on first use, then reused for every call.
			if (id_readBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_readBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;");
			try {
				// Single argument slot holding the Bundle reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Static call on the class itself, so there is no virtual/nonvirtual choice. The
				// returned local reference is wrapped as a RouteInfo, and the wrapper takes
				// ownership of it.
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_readBundle_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached id of the static Java writeBundle method.
		/// </summary>
		static IntPtr id_writeBundle_Lcom_elvitix_remoteapi_model_RouteInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.RouteInfo']]"
		[Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/RouteInfo;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo p0)
		{
			// Resolved once against class_ref with the static-method lookup.
			if (id_writeBundle_Lcom_elvitix_remoteapi_model_RouteInfo_ == IntPtr.Zero)
				id_writeBundle_Lcom_elvitix_remoteapi_model_RouteInfo_ = JNIEnv.GetStaticMethodID (class_ref, "writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/RouteInfo;)Landroid/os/Bundle;");
			try {
				// Single argument slot holding the RouteInfo reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The returned local reference is wrapped as a Bundle that owns it. What goes into
				// the Bundle is decided on the Java side.
				global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_writeBundle_Lcom_elvitix_remoteapi_model_RouteInfo_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Holds the Java class handle once FindClass has filled it. Every id lookup and every
		/// exact-type construction depends on it through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every access goes through FindClass with the cache field passed by ref. The first access
		/// looks the class up and stores the handle, and later accesses reuse it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/RouteInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters pass this class to the nonvirtual calls, so a subclass still reaches
		/// RouteInfo's own Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The getters compare GetType() with this value to choose between virtual and nonvirtual
		/// calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RouteInfo); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example results of
		/// GetObject. No Java instance is created here, and transfer decides whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected RouteInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Wrapper for the inner Java class RouteInfo$RouteInfoTime. It exposes read-only int
		/// getters and no public constructor, so managed code gets instances from Java, for example
		/// through EstimatedTimeArrival.
		/// </summary>
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime", DoNotGenerateAcw=true)]
		public class RouteInfoTime : global::Java.Lang.Object {

			/// <summary>
			/// Callback delegate for getDay, created lazily.
			/// </summary>
			static Delegate cb_getDay;
#pragma warning disable 0169
			static Delegate GetGetDayHandler ()
			{
				if (cb_getDay == null)
					cb_getDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDay);
				return cb_getDay;
			}

			/// <summary>
			/// Java-to-managed entry for getDay on an instance backed by a managed subclass of
			/// RouteInfoTime.
			/// </summary>
			static int n_GetDay (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Day;
			}
#pragma warning restore 0169

			static IntPtr id_getDay;
			/// <summary>
			/// Int getter using this nested class's own id cache and class_ref, with the same
			/// virtual/nonvirtual dispatch as the outer class.
			/// </summary>
			public virtual unsafe int Day {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getDay' and count(parameter)=0]"
				[Register ("getDay", "()I", "GetGetDayHandler")]
				get {
					if (id_getDay == IntPtr.Zero)
						id_getDay = JNIEnv.GetMethodID (class_ref, "getDay", "()I");
					try {

						// On a subclass the call is nonvirtual to RouteInfoTime's Java method,
						// which avoids the callback loop through a managed override.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getDay);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDay", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getHour, created lazily.
			/// </summary>
			static Delegate cb_getHour;
#pragma warning disable 0169
			static Delegate GetGetHourHandler ()
			{
				if (cb_getHour == null)
					cb_getHour = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHour);
				return cb_getHour;
			}

			static int n_GetHour (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Hour;
			}
#pragma warning restore 0169

			static IntPtr id_getHour;
			/// <summary>
			/// Int getter for getHour, with the same dispatch as Day.
			/// </summary>
			public virtual unsafe int Hour {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getHour' and count(parameter)=0]"
				[Register ("getHour", "()I", "GetGetHourHandler")]
				get {
					if (id_getHour == IntPtr.Zero)
						id_getHour = JNIEnv.GetMethodID (class_ref, "getHour", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getHour);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHour", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getMinute, created lazily.
			/// </summary>
			static Delegate cb_getMinute;
#pragma warning disable 0169
			static Delegate GetGetMinuteHandler ()
			{
				if (cb_getMinute == null)
					cb_getMinute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinute);
				return cb_getMinute;
			}

			static int n_GetMinute (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Minute;
			}
#pragma warning restore 0169

			static IntPtr id_getMinute;
			/// <summary>
			/// Int getter for getMinute, with the same dispatch as Day.
			/// </summary>
			public virtual unsafe int Minute {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getMinute' and count(parameter)=0]"
				[Register ("getMinute", "()I", "GetGetMinuteHandler")]
				get {
					if (id_getMinute == IntPtr.Zero)
						id_getMinute = JNIEnv.GetMethodID (class_ref, "getMinute", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getMinute);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinute", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getMonth, created lazily.
			/// </summary>
			static Delegate cb_getMonth;
#pragma warning disable 0169
			static Delegate GetGetMonthHandler ()
			{
				if (cb_getMonth == null)
					cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonth);
				return cb_getMonth;
			}

			static int n_GetMonth (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Month;
			}
#pragma warning restore 0169

			static IntPtr id_getMonth;
			/// <summary>
			/// Int getter for getMonth. Any numbering convention for months is decided by the Java
			/// side.
			/// </summary>
			public virtual unsafe int Month {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getMonth' and count(parameter)=0]"
				[Register ("getMonth", "()I", "GetGetMonthHandler")]
				get {
					if (id_getMonth == IntPtr.Zero)
						id_getMonth = JNIEnv.GetMethodID (class_ref, "getMonth", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getMonth);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonth", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getSecond, created lazily.
			/// </summary>
			static Delegate cb_getSecond;
#pragma warning disable 0169
			static Delegate GetGetSecondHandler ()
			{
				if (cb_getSecond == null)
					cb_getSecond = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSecond);
				return cb_getSecond;
			}

			static int n_GetSecond (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Second;
			}
#pragma warning restore 0169

			static IntPtr id_getSecond;
			/// <summary>
			/// Int getter for getSecond, with the same dispatch as Day.
			/// </summary>
			public virtual unsafe int Second {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getSecond' and count(parameter)=0]"
				[Register ("getSecond", "()I", "GetGetSecondHandler")]
				get {
					if (id_getSecond == IntPtr.Zero)
						id_getSecond = JNIEnv.GetMethodID (class_ref, "getSecond", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getSecond);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSecond", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getYear, created lazily.
			/// </summary>
			static Delegate cb_getYear;
#pragma warning disable 0169
			static Delegate GetGetYearHandler ()
			{
				if (cb_getYear == null)
					cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetYear);
				return cb_getYear;
			}

			static int n_GetYear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.RouteInfo.RouteInfoTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Year;
			}
#pragma warning restore 0169

			static IntPtr id_getYear;
			/// <summary>
			/// Int getter for getYear, with the same dispatch as Day.
			/// </summary>
			public virtual unsafe int Year {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='RouteInfo.RouteInfoTime']/method[@name='getYear' and count(parameter)=0]"
				[Register ("getYear", "()I", "GetGetYearHandler")]
				get {
					if (id_getYear == IntPtr.Zero)
						id_getYear = JNIEnv.GetMethodID (class_ref, "getYear", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getYear);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYear", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// This nested class has its own class-handle cache, so the id lookups inside it
			/// resolve against RouteInfo$RouteInfoTime rather than the outer RouteInfo class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// The first access looks up the inner class by its '$' name and stores the
					// handle, and later accesses reuse it.
					return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/RouteInfo$RouteInfoTime", ref java_class_handle);
				}
			}

			/// <summary>
			/// Nonvirtual calls in this class target RouteInfoTime's own Java methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The getters in this class compare GetType() with this value.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (RouteInfoTime); }
			}

			/// <summary>
			/// The runtime wraps existing Java RouteInfoTime objects through this constructor. No
			/// Java instance is created, and transfer decides whether the wrapper owns the
			/// reference.
			/// </summary>
			protected RouteInfoTime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
