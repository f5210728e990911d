/*
 * Wraps a Java connection object, together with its nested result class and listener interface,
 * for .NET callers. Each wrapped member resolves the Java class through class_ref, keeps its JNI
 * method id in a static field after the first lookup, and then calls through JNIEnv on this
 * object's Handle. .NET code cannot construct a connection, because the only constructor is
 * internal, so it reaches one through the static Instance property.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/SidebarConnection", DoNotGenerateAcw=true)]
	public sealed class SidebarConnection : global::Java.Lang.Object {

		/// <summary>
		/// FindClass receives this field by ref, so the class lookup result is kept and reused on
		/// later reads of class_ref.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/SidebarConnection", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and .NET type
		/// this wrapper corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SidebarConnection); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// tells the wrapper whether it takes over the passed reference.
		/// </summary>
		internal SidebarConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The outcome of a connect request, handed to the listener together with the sidebar.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection.ConnectionResult']"
		[global::Android.Runtime.Register ("com/cyradex/sidebar/SidebarConnection$ConnectionResult", DoNotGenerateAcw=true)]
		public sealed class ConnectionResult : global::Java.Lang.Object {

			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/cyradex/sidebar/SidebarConnection$ConnectionResult", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ConnectionResult); }
			}

			internal ConnectionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The id starts as IntPtr.Zero, and the zero check below runs the GetMethodID lookup
			/// only until an id has been stored.
			/// </summary>
			static IntPtr id_getErrorMessage;
			public unsafe string ErrorMessage {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection.ConnectionResult']/method[@name='getErrorMessage' and count(parameter)=0]"
				[Register ("getErrorMessage", "()Ljava/lang/String;", "")]
				get {
					if (id_getErrorMessage == IntPtr.Zero)
						id_getErrorMessage = JNIEnv.GetMethodID (class_ref, "getErrorMessage", "()Ljava/lang/String;");
					// With TransferLocalRef, GetString releases the local reference the call
					// returned once it has built the .NET string.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getErrorMessage), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_isConnected;
			public unsafe bool IsConnected {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection.ConnectionResult']/method[@name='isConnected' and count(parameter)=0]"
				[Register ("isConnected", "()Z", "")]
				get {
					if (id_isConnected == IntPtr.Zero)
						id_isConnected = JNIEnv.GetMethodID (class_ref, "isConnected", "()Z");
					// A boolean comes back by value, so there is no reference to release, unlike
					// ErrorMessage.
					return JNIEnv.CallBooleanMethod (Handle, id_isConnected);
				}
			}
		}

		/// <summary>
		/// Told when the navigation app has taken the connection (with the sidebar to put widgets
		/// on) and when the sidebar has gone away.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sidebar']/interface[@name='SidebarConnection.SidebarConnectionListener']"
		[Register ("com/cyradex/sidebar/SidebarConnection$SidebarConnectionListener", "", "Com.Cyradex.Sidebar.SidebarConnection/ISidebarConnectionListenerInvoker")]
		public interface ISidebarConnectionListener : IJavaObject, IDisposable {

			[Register ("onSidebarConnected", "(Lcom/cyradex/sidebar/SidebarConnection$ConnectionResult;Lcom/cyradex/sidebar/Sidebar;)V", "GetOnSidebarConnected_Lcom_cyradex_sidebar_SidebarConnection_ConnectionResult_Lcom_cyradex_sidebar_Sidebar_Handler:Com.Cyradex.Sidebar.SidebarConnection/ISidebarConnectionListenerInvoker, Com.Cyradex.Sidebar")]
			void OnSidebarConnected (global::Com.Cyradex.Sidebar.SidebarConnection.ConnectionResult p0, global::Com.Cyradex.Sidebar.Sidebar p1);

			[Register ("onSidebarDisconnected", "()V", "GetOnSidebarDisconnectedHandler:Com.Cyradex.Sidebar.SidebarConnection/ISidebarConnectionListenerInvoker, Com.Cyradex.Sidebar")]
			void OnSidebarDisconnected ();
		}

		static IntPtr id_getInstance;
		/// <summary>
		/// Each read calls Java's static getInstance, and GetObject returns a .NET wrapper for the
		/// object it returns.
		/// </summary>
		public static global::Com.Cyradex.Sidebar.SidebarConnection Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/cyradex/sidebar/SidebarConnection;", "")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/cyradex/sidebar/SidebarConnection;");
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sidebar.SidebarConnection> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the connect method id once it has been looked up.
		/// </summary>
		static IntPtr id_connect_Landroid_content_Context_Lcom_cyradex_sidebar_Sidebar_NaviType_Ljava_lang_String_Lcom_cyradex_sidebar_SidebarConnection_SidebarConnectionListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar']/class[@name='SidebarConnection']/method[@name='connect' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.cyradex.sidebar.Sidebar.NaviType'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cyradex.sidebar.SidebarConnection.SidebarConnectionListener']]"
		[Register ("connect", "(Landroid/content/Context;Lcom/cyradex/sidebar/Sidebar$NaviType;Ljava/lang/String;Lcom/cyradex/sidebar/SidebarConnection$SidebarConnectionListener;)V", "")]
		public unsafe void Connect (global::Android.Content.Context p0, global::Com.Cyradex.Sidebar.Sidebar.NaviType p1, string p2, global::Com.Cyradex.Sidebar.SidebarConnection.ISidebarConnectionListener p3)
		{
			// The lookup uses the full signature, so it finds the four-argument connect method: a
			// Context, a NaviType, a String and the listener.
			if (id_connect_Landroid_content_Context_Lcom_cyradex_sidebar_Sidebar_NaviType_Ljava_lang_String_Lcom_cyradex_sidebar_SidebarConnection_SidebarConnectionListener_ == IntPtr.Zero)
				id_connect_Landroid_content_Context_Lcom_cyradex_sidebar_Sidebar_NaviType_Ljava_lang_String_Lcom_cyradex_sidebar_SidebarConnection_SidebarConnectionListener_ = JNIEnv.GetMethodID (class_ref, "connect", "(Landroid/content/Context;Lcom/cyradex/sidebar/Sidebar$NaviType;Ljava/lang/String;Lcom/cyradex/sidebar/SidebarConnection$SidebarConnectionListener;)V");
			// The client id is the only argument that needs a new Java string; the others are
			// passed by their existing handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The finally block deletes the string's local reference even if the Java call throws.
			try {
				// The four arguments go into a stack buffer, and their order must match the order
				// in the JNI signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_connect_Landroid_content_Context_Lcom_cyradex_sidebar_Sidebar_NaviType_Ljava_lang_String_Lcom_cyradex_sidebar_SidebarConnection_SidebarConnectionListener_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
