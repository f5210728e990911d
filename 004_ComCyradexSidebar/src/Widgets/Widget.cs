/*
 * Serves as the base wrapper for the Java Widget class, which is the type the service's widget
 * methods take and return. It turns the Java action listener into the .NET SidebarAction event.
 * Adding the first handler creates an implementor, a Java-visible object that forwards
 * onSidebarAction to its Handler delegate, and registers it through SetOnSidebarActionListener.
 * Removing the last handler clears the Java listener by setting it to null. The constructor is
 * protected, so only subclasses and the runtime create wrappers.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Widgets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='Widget']"
	[global::Android.Runtime.Register ("com/cyradex/sidebar/widgets/Widget", DoNotGenerateAcw=true)]
	public class Widget : global::Java.Lang.Object {

		/// <summary>
		/// FindClass keeps its lookup result in this field across reads of class_ref; subclasses
		/// hide class_ref with their own.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sidebar/widgets/Widget", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Widget); }
		}

		/// <summary>
		/// Subclass constructors pass IntPtr.Zero through this constructor and then create the Java
		/// object themselves.
		/// </summary>
		protected Widget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Called by the navigation app when the driver presses the widget in the sidebar; p1 is
		/// the number of the pressed button, from 1.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/interface[@name='Widget.OnSidebarActionListener']"
		[Register ("com/cyradex/sidebar/widgets/Widget$OnSidebarActionListener", "", "Com.Cyradex.Sidebar.Widgets.Widget/IOnSidebarActionListenerInvoker")]
		public interface IOnSidebarActionListener : IJavaObject, IDisposable {

			[Register ("onSidebarAction", "(Lcom/cyradex/sidebar/widgets/Widget;I)V", "GetOnSidebarAction_Lcom_cyradex_sidebar_widgets_Widget_IHandler:Com.Cyradex.Sidebar.Widgets.Widget/IOnSidebarActionListenerInvoker, Com.Cyradex.Sidebar")]
			void OnSidebarAction (global::Com.Cyradex.Sidebar.Widgets.Widget p0, int p1);
		}

		public partial class SidebarActionEventArgs : global::System.EventArgs {

			/// <summary>
			/// The event arguments carry the widget and the int exactly as the listener received
			/// them.
			/// </summary>
			public SidebarActionEventArgs (global::Com.Cyradex.Sidebar.Widgets.Widget p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Cyradex.Sidebar.Widgets.Widget p0;
			public global::Com.Cyradex.Sidebar.Widgets.Widget P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/cyradex/sidebar/widgets/Widget_OnSidebarActionListenerImplementor")]
		internal sealed partial class IOnSidebarActionListenerImplementor : global::Java.Lang.Object, IOnSidebarActionListener {

			/// <summary>
			/// The sender is the Widget that created this implementor, so every event reports that
			/// widget as its sender.
			/// </summary>
			object sender;

			public IOnSidebarActionListenerImplementor (object sender)
			{
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handlers are combined into this field with += and -=; it becomes null again when the
			/// last one is removed.
			/// </summary>
			public EventHandler<SidebarActionEventArgs> Handler;
#pragma warning restore 0649

			public void OnSidebarAction (global::Com.Cyradex.Sidebar.Widgets.Widget p0, int p1)
			{
				// Handler is copied to a local before the null check, so a handler removed after
				// the check does not lead to a call on null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new SidebarActionEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true once no handlers are left; RemoveEventHandler uses it to decide whether
			/// to clear the Java listener.
			/// </summary>
			internal static bool __IsEmpty (IOnSidebarActionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		static IntPtr id_setOnSidebarActionListener_Lcom_cyradex_sidebar_widgets_Widget_OnSidebarActionListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sidebar.widgets']/class[@name='Widget']/method[@name='setOnSidebarActionListener' and count(parameter)=1 and parameter[1][@type='com.cyradex.sidebar.widgets.Widget.OnSidebarActionListener']]"
		[Register ("setOnSidebarActionListener", "(Lcom/cyradex/sidebar/widgets/Widget$OnSidebarActionListener;)V", "")]
		public unsafe void SetOnSidebarActionListener (global::Com.Cyradex.Sidebar.Widgets.Widget.IOnSidebarActionListener p0)
		{
			if (id_setOnSidebarActionListener_Lcom_cyradex_sidebar_widgets_Widget_OnSidebarActionListener_ == IntPtr.Zero)
				id_setOnSidebarActionListener_Lcom_cyradex_sidebar_widgets_Widget_OnSidebarActionListener_ = JNIEnv.GetMethodID (class_ref, "setOnSidebarActionListener", "(Lcom/cyradex/sidebar/widgets/Widget$OnSidebarActionListener;)V");
			// A null listener clears it on the Java side, which the SidebarAction event relies on
			// when its last handler is removed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setOnSidebarActionListener_Lcom_cyradex_sidebar_widgets_Widget_OnSidebarActionListener_, __args);
		}

		/// <summary>
		/// Only a weak reference to the implementor is kept here; Java holds the listener once it
		/// is set, as for Api.Sound.
		/// </summary>
		WeakReference weak_implementor_SetOnSidebarActionListener;

		public event EventHandler<SidebarActionEventArgs> SidebarAction {
			add {
				// The first add creates an implementor and passes it to
				// SetOnSidebarActionListener. Later adds reuse the implementor the weak reference
				// still points to and only append value to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<IOnSidebarActionListener, IOnSidebarActionListenerImplementor>(
						ref weak_implementor_SetOnSidebarActionListener,
						__CreateIOnSidebarActionListenerImplementor,
						SetOnSidebarActionListener,
						__h => __h.Handler += value);
			}
			remove {
				// Each remove takes value off Handler. When __IsEmpty then reports no handlers
				// left, SetOnSidebarActionListener(null) detaches the listener on the Java side.
				global::Java.Interop.EventHelper.RemoveEventHandler<IOnSidebarActionListener, IOnSidebarActionListenerImplementor>(
						ref weak_implementor_SetOnSidebarActionListener,
						IOnSidebarActionListenerImplementor.__IsEmpty,
						__v => SetOnSidebarActionListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passing this makes the widget the sender of each SidebarAction event it raises.
		/// </summary>
		IOnSidebarActionListenerImplementor __CreateIOnSidebarActionListenerImplementor ()
		{
			return new IOnSidebarActionListenerImplementor (this);
		}
	}
}
