/*
 * Lets .NET code act as, and talk to, the Java binder stub and proxy for the callback interface
 * that carries events, sound-mutex flags and TTS text. Java calls into .NET through the static n_
 * methods; the handler getters named in each Register attribute hand those methods to the runtime
 * as delegates. Each n_ method finds the managed peer of the Java object and forwards to
 * SendEvent, SoundMutex or TtsData, which concrete subclasses of the abstract stub implement.
 * Calls from .NET go the other way: each looks up its JNI method ID on first use, caches it in a
 * static field and reuses it after that. Proxy and RemoteServiceCallbackStubInvoker wrap existing
 * Java objects and forward each callback to the Java method.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Graphics;
using Java.Interop;
using Java.Lang;
using Java.IO;

namespace Com.Cyradex.Sdk.Aidl
{
	/// <summary>
	/// <para>Local-side IPC implementation stub class.</para>
	/// </summary>
	/// <java-name>
	/// com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub
	/// </java-name>
	[Register ("com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub", DoNotGenerateAcw = true)]
	public abstract class RemoteServiceCallbackStub : global::Android.OS.Binder, global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback
	{
		/// <summary>
		/// Cached class reference; JNIEnv.FindClass fills it on the first read of class_ref and
		/// reuses it on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI method ID of the no-argument Java constructor, looked up only when the constructor
		/// is building this exact type.
		/// </summary>
		private static IntPtr id_ctor;
		/// <summary>
		/// The cb_ delegates are created once and kept in static fields, so every request to a
		/// handler getter returns the same delegate and it stays referenced while Java may call it.
		/// </summary>
		private static global::System.Delegate cb_asBinder;
		/// <summary>
		/// The id_ fields start as IntPtr.Zero and mean "not looked up yet"; each method checks for
		/// zero before calling JNIEnv.GetMethodID.
		/// </summary>
		private static IntPtr id_asBinder;
		private static IntPtr id_asInterface_Landroid_os_IBinder_;
		private static global::System.Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		private static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		private static global::System.Delegate cb_sendEvent_ILjava_lang_String_;
		private static global::System.Delegate cb_soundMutex_Z;
		private static global::System.Delegate cb_ttsData_Ljava_lang_String_;

		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass ("com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide how the wrappers below call Java: an
		/// exact match on the runtime type means a normal virtual call, and anything else means a
		/// nonvirtual call to this Java class's method.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof (RemoteServiceCallbackStub);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected RemoteServiceCallbackStub (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object for a new managed instance; Java calls then reach this object
		/// through its handle.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public RemoteServiceCallbackStub ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already exists for this managed instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java type, so the instance is created from that type
			// rather than from this class's Java class.
			if (GetType () != typeof (RemoteServiceCallbackStub)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle runs between the start and finish calls, so the managed peer is registered
			// before the Java constructor body runs and can take any call the constructor makes.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
		}

		private static global::System.Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_AsBinder));
			return cb_asBinder;
		}

		/// <summary>
		/// Runs when Java calls asBinder on the object; DoNotTransfer leaves the incoming reference
		/// owned by the caller, and ToLocalJniHandle gives Java a fresh local reference to the
		/// result.
		/// </summary>
		private static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			RemoteServiceCallbackStub self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.AsBinder ());
		}

		/// <java-name>
		/// asBinder
		/// </java-name>
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");

			IntPtr result;
			// For a managed subclass, a virtual Java call would come back to the subclass
			// override. That override may call the base method, which would then loop, so the
			// nonvirtual call goes straight to the Java implementation.
			if (GetType () == ThresholdType)
				result = JNIEnv.CallObjectMethod (Handle, id_asBinder);
			else
				result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;"));
			// TransferLocalRef hands the local reference returned by Java to the wrapper, which
			// releases it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (result, JniHandleOwnership.TransferLocalRef);
		}

		/// <java-name>
		/// asInterface
		/// </java-name>
		[Register ("asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;", "")]
		public static global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback AsInterface (global::Android.OS.IBinder p0)
		{
			// Static Java method, so it needs no Threshold check; p0 is passed as the single
			// argument and the returned object is wrapped as IRemoteServiceCallback.
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;");

			JValue[] args = new JValue[] { new JValue (p0) };
			IntPtr result = JNIEnv.CallStaticObjectMethod (class_ref, id_asInterface_Landroid_os_IBinder_, args);
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback> (result, JniHandleOwnership.TransferLocalRef);
		}

		private static global::System.Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool> (n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I));
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Entry point for Java onTransact: p0 is the transaction code, the two parcels are the
		/// incoming data and the reply, and p3 carries the flags. The parcels are wrapped without
		/// taking ownership because the caller still owns them.
		/// </summary>
		private static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			RemoteServiceCallbackStub self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			return self.OnTransact (p0, data, reply, p3);
		}

		/// <java-name>
		/// onTransact
		/// </java-name>
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public new virtual bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");

			JValue[] args = new JValue[] {
				new JValue (p0),
				new JValue (p1),
				new JValue (p2),
				new JValue (p3)
			};
			// Same dispatch rule as AsBinder: a subclass that overrides this and calls the base
			// gets the Java implementation, not itself again.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, args);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), args);
		}

		private static global::System.Delegate GetSendEvent_ILjava_lang_String_Handler ()
		{
			if (cb_sendEvent_ILjava_lang_String_ == null)
				cb_sendEvent_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_SendEvent_ILjava_lang_String_));
			return cb_sendEvent_ILjava_lang_String_;
		}

		/// <summary>
		/// Java passes the event code in p0 and the text as a jstring. The jstring is copied to a
		/// .NET string without taking ownership and forwarded to the subclass implementation.
		/// </summary>
		private static void n_SendEvent_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			RemoteServiceCallbackStub self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			self.SendEvent (p0, message);
		}

		/// <java-name>
		/// sendEvent
		/// </java-name>
		[Register ("sendEvent", "(ILjava/lang/String;)V", "GetSendEvent_ILjava_lang_String_Handler")]
		public abstract void SendEvent (int p0, string p1);

		private static global::System.Delegate GetSoundMutex_ZHandler ()
		{
			if (cb_soundMutex_Z == null)
				cb_soundMutex_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SoundMutex_Z));
			return cb_soundMutex_Z;
		}

		/// <summary>
		/// The boolean needs no conversion and goes straight to the subclass.
		/// </summary>
		private static void n_SoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			RemoteServiceCallbackStub self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SoundMutex (p0);
		}

		/// <java-name>
		/// soundMutex
		/// </java-name>
		[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
		public abstract void SoundMutex (bool p0);

		private static global::System.Delegate GetTtsData_Ljava_lang_String_Handler ()
		{
			if (cb_ttsData_Ljava_lang_String_ == null)
				cb_ttsData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_TtsData_Ljava_lang_String_));
			return cb_ttsData_Ljava_lang_String_;
		}

		/// <summary>
		/// Same flow as the sendEvent entry: the text arrives as a jstring owned by the caller.
		/// </summary>
		private static void n_TtsData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RemoteServiceCallbackStub self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string text = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			self.TtsData (text);
		}

		/// <java-name>
		/// ttsData
		/// </java-name>
		[Register ("ttsData", "(Ljava/lang/String;)V", "GetTtsData_Ljava_lang_String_Handler")]
		public abstract void TtsData (string p0);

		/// <java-name>
		/// com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub$Proxy
		/// </java-name>
		[Register ("com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub$Proxy", DoNotGenerateAcw = true)]
		public class Proxy : global::Java.Lang.Object, global::Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback
		{
			/// <summary>
			/// Proxy keeps its own class handle and method IDs, separate from the outer class,
			/// because its methods are looked up on the proxy class.
			/// </summary>
			internal static IntPtr java_class_handle;
			private static global::System.Delegate cb_getInterfaceDescriptor;
			private static IntPtr id_getInterfaceDescriptor;
			private static global::System.Delegate cb_asBinder;
			private static IntPtr id_asBinder;
			private static global::System.Delegate cb_sendEvent_ILjava_lang_String_;
			private static IntPtr id_sendEvent_ILjava_lang_String_;
			private static global::System.Delegate cb_soundMutex_Z;
			private static IntPtr id_soundMutex_Z;
			private static global::System.Delegate cb_ttsData_Ljava_lang_String_;
			private static IntPtr id_ttsData_Ljava_lang_String_;

			internal static IntPtr class_ref
			{
				get
				{
					return JNIEnv.FindClass ("com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub$Proxy", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass
			{
				get
				{
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType
			{
				get
				{
					return typeof (RemoteServiceCallbackStub.Proxy);
				}
			}

			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			private static global::System.Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetInterfaceDescriptor));
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// NewString makes a new local reference that goes back to Java as the return value.
			/// </summary>
			private static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				RemoteServiceCallbackStub.Proxy self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (self.InterfaceDescriptor);
			}

			/// <java-name>
			/// getInterfaceDescriptor
			/// </java-name>
			public virtual string InterfaceDescriptor
			{
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get
				{
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");

					IntPtr result;
					if (GetType () == ThresholdType)
						result = JNIEnv.CallObjectMethod (Handle, id_getInterfaceDescriptor);
					else
						result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;"));
					// The string reference from Java is converted and released here.
					return JNIEnv.GetString (result, JniHandleOwnership.TransferLocalRef);
				}
			}

			private static global::System.Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_AsBinder));
				return cb_asBinder;
			}

			private static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				RemoteServiceCallbackStub.Proxy self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (self.AsBinder ());
			}

			/// <java-name>
			/// asBinder
			/// </java-name>
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual global::Android.OS.IBinder AsBinder ()
			{
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");

				IntPtr result;
				if (GetType () == ThresholdType)
					result = JNIEnv.CallObjectMethod (Handle, id_asBinder);
				else
					result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;"));
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (result, JniHandleOwnership.TransferLocalRef);
			}

			private static global::System.Delegate GetSendEvent_ILjava_lang_String_Handler ()
			{
				if (cb_sendEvent_ILjava_lang_String_ == null)
					cb_sendEvent_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_SendEvent_ILjava_lang_String_));
				return cb_sendEvent_ILjava_lang_String_;
			}

			private static void n_SendEvent_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				RemoteServiceCallbackStub.Proxy self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string message = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				self.SendEvent (p0, message);
			}

			/// <java-name>
			/// sendEvent
			/// </java-name>
			[Register ("sendEvent", "(ILjava/lang/String;)V", "GetSendEvent_ILjava_lang_String_Handler")]
			public virtual void SendEvent (int p0, string p1)
			{
				// Unlike the abstract stub, Proxy forwards the call into Java instead of leaving
				// it to a subclass.
				if (id_sendEvent_ILjava_lang_String_ == IntPtr.Zero)
					id_sendEvent_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(ILjava/lang/String;)V");

				// The .NET string must become a Java string before it can go in a JValue; the
				// local reference is deleted in finally even if the Java call throws, so repeated
				// calls do not fill the local reference table.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue[] args = new JValue[] {
						new JValue (p0),
						new JValue (native_p1)
					};
					// Same threshold rule: a managed subclass of Proxy gets a nonvirtual call to
					// the Java proxy method.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_sendEvent_ILjava_lang_String_, args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendEvent", "(ILjava/lang/String;)V"), args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			private static global::System.Delegate GetSoundMutex_ZHandler ()
			{
				if (cb_soundMutex_Z == null)
					cb_soundMutex_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SoundMutex_Z));
				return cb_soundMutex_Z;
			}

			private static void n_SoundMutex_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				RemoteServiceCallbackStub.Proxy self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.SoundMutex (p0);
			}

			/// <java-name>
			/// soundMutex
			/// </java-name>
			[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
			public virtual void SoundMutex (bool p0)
			{
				if (id_soundMutex_Z == IntPtr.Zero)
					id_soundMutex_Z = JNIEnv.GetMethodID (class_ref, "soundMutex", "(Z)V");

				// A bool goes into a JValue directly, so no reference needs cleaning up here.
				JValue[] args = new JValue[] { new JValue (p0) };
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_soundMutex_Z, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "soundMutex", "(Z)V"), args);
			}

			private static global::System.Delegate GetTtsData_Ljava_lang_String_Handler ()
			{
				if (cb_ttsData_Ljava_lang_String_ == null)
					cb_ttsData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_TtsData_Ljava_lang_String_));
				return cb_ttsData_Ljava_lang_String_;
			}

			private static void n_TtsData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				RemoteServiceCallbackStub.Proxy self = global::Java.Lang.Object.GetObject<RemoteServiceCallbackStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string text = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				self.TtsData (text);
			}

			/// <java-name>
			/// ttsData
			/// </java-name>
			[Register ("ttsData", "(Ljava/lang/String;)V", "GetTtsData_Ljava_lang_String_Handler")]
			public virtual void TtsData (string p0)
			{
				if (id_ttsData_Ljava_lang_String_ == IntPtr.Zero)
					id_ttsData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ttsData", "(Ljava/lang/String;)V");

				// Same ownership pattern as SendEvent: create the local reference, use it, and
				// always delete it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue[] args = new JValue[] { new JValue (native_p0) };
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_ttsData_Ljava_lang_String_, args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ttsData", "(Ljava/lang/String;)V"), args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}

	/// <java-name>
	/// com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub
	/// </java-name>
	[Register ("com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub", DoNotGenerateAcw = true)]
	internal class RemoteServiceCallbackStubInvoker : global::Com.Cyradex.Sdk.Aidl.RemoteServiceCallbackStub
	{
		/// <summary>
		/// The base class has no method IDs for the three callbacks because it leaves them
		/// abstract, so they are cached here.
		/// </summary>
		private static IntPtr id_sendEvent_ILjava_lang_String_;
		private static IntPtr id_soundMutex_Z;
		private static IntPtr id_ttsData_Ljava_lang_String_;

		public RemoteServiceCallbackStubInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning this type makes the GetType check in the inherited AsBinder and OnTransact
		/// true for an invoker. For example, an invoker calling AsBinder takes the virtual
		/// CallObjectMethod path instead of the nonvirtual one.
		/// </summary>
		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof (RemoteServiceCallbackStubInvoker);
			}
		}

		/// <java-name>
		/// sendEvent
		/// </java-name>
		[Register ("sendEvent", "(ILjava/lang/String;)V", "GetSendEvent_ILjava_lang_String_Handler")]
		public override void SendEvent (int p0, string p1)
		{
			// The ID is looked up on the stub's Java class, and the call at the end is virtual, so
			// it reaches whatever Java class the wrapped object really is.
			if (id_sendEvent_ILjava_lang_String_ == IntPtr.Zero)
				id_sendEvent_ILjava_lang_String_ = JNIEnv.GetMethodID (RemoteServiceCallbackStub.class_ref, "sendEvent", "(ILjava/lang/String;)V");

			// The Java string is freed in finally whether or not the call succeeds.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue[] args = new JValue[] {
					new JValue (p0),
					new JValue (native_p1)
				};
				// No Threshold check: an invoker always makes a virtual call, because it exists
				// only to forward to the Java implementation.
				JNIEnv.CallVoidMethod (Handle, id_sendEvent_ILjava_lang_String_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <java-name>
		/// soundMutex
		/// </java-name>
		[Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler")]
		public override void SoundMutex (bool p0)
		{
			if (id_soundMutex_Z == IntPtr.Zero)
				id_soundMutex_Z = JNIEnv.GetMethodID (RemoteServiceCallbackStub.class_ref, "soundMutex", "(Z)V");

			JValue[] args = new JValue[] { new JValue (p0) };
			// The flag goes to the Java method by a virtual call, with no conversion needed.
			JNIEnv.CallVoidMethod (Handle, id_soundMutex_Z, args);
		}

		/// <java-name>
		/// ttsData
		/// </java-name>
		[Register ("ttsData", "(Ljava/lang/String;)V", "GetTtsData_Ljava_lang_String_Handler")]
		public override void TtsData (string p0)
		{
			if (id_ttsData_Ljava_lang_String_ == IntPtr.Zero)
				id_ttsData_Ljava_lang_String_ = JNIEnv.GetMethodID (RemoteServiceCallbackStub.class_ref, "ttsData", "(Ljava/lang/String;)V");

			// Same ownership pattern as SendEvent in this class: the local reference lives only
			// for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] args = new JValue[] { new JValue (native_p0) };
				JNIEnv.CallVoidMethod (Handle, id_ttsData_Ljava_lang_String_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
