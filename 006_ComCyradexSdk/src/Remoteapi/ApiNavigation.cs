/*
 * Exposes the Java class com/cyradex/sdk/remoteapi/ApiNavigation to C# as static methods that
 * forward each call through JNI. The class reference is looked up once and cached. Each method
 * resolves its Java method ID on first use, packs its arguments into a stack array of JValue, and
 * invokes the static Java method. Two methods return Java objects wrapped as GpsPosition and
 * RouteInfo; the others return nothing, and those taking a string create a Java string for the
 * call and release it afterwards. The integer constants are distinct powers of two from 2 to 64,
 * so OR-ing any of them keeps each bit apart, e.g. 4 | 8 = 12.
 */
using Android.Runtime;
using System;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sdk.Remoteapi.Model;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiNavigation", DoNotGenerateAcw=true)]
	public class ApiNavigation : Java.Lang.Object {
		/// <summary>
		/// Global reference to the Java class, filled by JNIEnv.FindClass on the first read of
		/// class_ref and reused afterwards; it stays IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every static method below goes through this property, so the first call to any of them
		/// triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiNavigation", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiNavigation); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer decides whether the
		/// wrapper takes over, copies or leaves the given reference.
		/// </summary>
		protected ApiNavigation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='ASK_DELETE_ROUTE']"
		[Register ("ASK_DELETE_ROUTE")]
		public const int AskDeleteRoute = 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='MESSAGE_AVOID_FERRIES_ENABLE']"
		[Register ("MESSAGE_AVOID_FERRIES_ENABLE")]
		public const int MessageAvoidFerriesEnable = 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='MESSAGE_AVOID_MOTORWAYS_ENABLE']"
		[Register ("MESSAGE_AVOID_MOTORWAYS_ENABLE")]
		public const int MessageAvoidMotorwaysEnable = 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='MESSAGE_AVOID_TOLL_ROADS_ENABLE']"
		[Register ("MESSAGE_AVOID_TOLL_ROADS_ENABLE")]
		public const int MessageAvoidTollRoadsEnable = 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='MESSAGE_ROUTE_ENABLE']"
		[Register ("MESSAGE_ROUTE_ENABLE")]
		public const int MessageRouteEnable = 32;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/field[@name='MESSAGE_WAYPOINTS_DISTANT']"
		[Register ("MESSAGE_WAYPOINTS_DISTANT")]
		public const int MessageWaypointsDistant = 64;
		/// <summary>
		/// Method ID cache for getActualGpsPosition, where zero means not yet resolved; every
		/// method below follows the same lazy pattern with its own field.
		/// </summary>
		static IntPtr id_getActualGpsPosition_ZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='getActualGpsPosition' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("getActualGpsPosition", "(ZI)Lcom/cyradex/sdk/remoteapi/model/GpsPosition;", "")]
		public static unsafe GpsPosition GetActualGpsPosition (bool p0, int p1)
		{
			// Checked without a lock: two threads racing on the first call both resolve the same
			// ID and store the same value.
			if (id_getActualGpsPosition_ZI == IntPtr.Zero)
				id_getActualGpsPosition_ZI = JNIEnv.GetStaticMethodID (class_ref, "getActualGpsPosition", "(ZI)Lcom/cyradex/sdk/remoteapi/model/GpsPosition;");
			// The arguments live on the stack only for this call, in the order the (ZI) signature
			// expects: boolean, then int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// and releases it; a null Java result gives a null GpsPosition.
			return GetObject<GpsPosition> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getActualGpsPosition_ZI, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getRouteInfo_ZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='getRouteInfo' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("getRouteInfo", "(ZI)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;", "")]
		public static unsafe RouteInfo GetRouteInfo (bool p0, int p1)
		{
			if (id_getRouteInfo_ZI == IntPtr.Zero)
				id_getRouteInfo_ZI = JNIEnv.GetStaticMethodID (class_ref, "getRouteInfo", "(ZI)Lcom/cyradex/sdk/remoteapi/model/RouteInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Same wrapping as GetActualGpsPosition, here producing a RouteInfo from the returned
			// reference.
			return GetObject<RouteInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRouteInfo_ZI, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_loadComputedRoute_Ljava_lang_String_II;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='loadComputedRoute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("loadComputedRoute", "(Ljava/lang/String;II)V", "")]
		public static unsafe void LoadComputedRoute (string p0, int p1, int p2)
		{
			if (id_loadComputedRoute_Ljava_lang_String_II == IntPtr.Zero)
				id_loadComputedRoute_Ljava_lang_String_II = JNIEnv.GetStaticMethodID (class_ref, "loadComputedRoute", "(Ljava/lang/String;II)V");
			// Creates a Java string local reference for p0; the finally block deletes it even when
			// the Java call throws, so repeated calls do not fill the thread's local reference
			// table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod (class_ref, id_loadComputedRoute_Ljava_lang_String_II, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_navigateToAddress_Ljava_lang_String_ZII;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='navigateToAddress' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("navigateToAddress", "(Ljava/lang/String;ZII)V", "")]
		public static unsafe void NavigateToAddress (string p0, bool p1, int p2, int p3)
		{
			if (id_navigateToAddress_Ljava_lang_String_ZII == IntPtr.Zero)
				id_navigateToAddress_Ljava_lang_String_ZII = JNIEnv.GetStaticMethodID (class_ref, "navigateToAddress", "(Ljava/lang/String;ZII)V");
			// Same string handling as LoadComputedRoute; the boolean and both ints follow in the
			// order of the (Ljava/lang/String;ZII) signature.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod (class_ref, id_navigateToAddress_Ljava_lang_String_ZII, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_startNavigation_Lcom_elvitix_remoteapi_model_WayPoint_IZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='startNavigation' and count(parameter)=4 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.WayPoint'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("startNavigation", "(Lcom/cyradex/sdk/remoteapi/model/WayPoint;IZI)V", "")]
		public static unsafe void StartNavigation (WayPoint p0, int p1, bool p2, int p3)
		{
			if (id_startNavigation_Lcom_elvitix_remoteapi_model_WayPoint_IZI == IntPtr.Zero)
				id_startNavigation_Lcom_elvitix_remoteapi_model_WayPoint_IZI = JNIEnv.GetStaticMethodID (class_ref, "startNavigation", "(Lcom/cyradex/sdk/remoteapi/model/WayPoint;IZI)V");
			JValue* __args = stackalloc JValue [4];
			// JValue takes the WayPoint wrapper's existing handle, so no new reference is created
			// here and nothing needs deleting afterwards.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallStaticVoidMethod (class_ref, id_startNavigation_Lcom_elvitix_remoteapi_model_WayPoint_IZI, __args);
		}

		static IntPtr id_stopNavigation_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiNavigation']/method[@name='stopNavigation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("stopNavigation", "(I)V", "")]
		public static unsafe void StopNavigation (int p0)
		{
			if (id_stopNavigation_I == IntPtr.Zero)
				id_stopNavigation_I = JNIEnv.GetStaticMethodID (class_ref, "stopNavigation", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Void call with a single int; a Java exception raised by stopNavigation surfaces as a
			// managed exception from this line.
			JNIEnv.CallStaticVoidMethod (class_ref, id_stopNavigation_I, __args);
		}

	}
}
