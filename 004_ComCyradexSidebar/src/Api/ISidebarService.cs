/*
 * Binds a Java service interface to .NET, so .NET code can control the sidebar through it. Each
 * Register attribute maps a member to its Java method name and JNI signature, and names the
 * invoker type and handler that carry calls across to Java. Because the interface extends
 * Android's IInterface, it is a Binder-style interface.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarService']"
	[Register ("com/cyradex/sidebar/api/ISidebarService", "", "Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker")]
	public interface ISidebarService : global::Android.OS.IInterface {

		/// <summary>
		/// This is a read-only property bound to the Java getter isNaviRunning; ()Z means it takes
		/// no arguments and returns a boolean.
		/// </summary>
		bool IsNaviRunning {
			[Register ("isNaviRunning", "()Z", "GetIsNaviRunningHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")] get;
		}

		/// <summary>
		/// The signature (Ljava/lang/String;IIII)V means the method takes one string and four ints
		/// and returns nothing; the parameter names carry no meaning beyond their position.
		/// </summary>
		[Register ("addLogo", "(Ljava/lang/String;IIII)V", "GetAddLogo_Ljava_lang_String_IIIIHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		void AddLogo (string p0, int p1, int p2, int p3, int p4);

		[Register ("checkLicense", "(Ljava/lang/String;)Z", "GetCheckLicense_Ljava_lang_String_Handler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		bool CheckLicense (string p0);

		[Register ("deinit", "()V", "GetDeinitHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		void Deinit ();

		/// <summary>
		/// The result is an array of Widget wrappers, so callers receive the base type and not
		/// ButtonWidget or TextWidget.
		/// </summary>
		[Register ("getWidgets", "()[Lcom/cyradex/sidebar/widgets/Widget;", "GetGetWidgetsHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		global::Com.Cyradex.Sidebar.Widgets.Widget[] GetWidgets ();

		[Register ("registerSidebarActionCallback", "(Lcom/cyradex/sidebar/api/ISidebarActionCallback;)V", "GetRegisterSidebarActionCallback_Lcom_cyradex_sidebar_api_ISidebarActionCallback_Handler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		void RegisterSidebarActionCallback (global::Com.Cyradex.Sidebar.Api.ISidebarActionCallback p0);

		[Register ("removeLogos", "()V", "GetRemoveLogosHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		void RemoveLogos ();

		/// <summary>
		/// The method takes an int and a Widget, in that order, and returns an int.
		/// </summary>
		[Register ("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I", "GetSetWidget_ILcom_cyradex_sidebar_widgets_Widget_Handler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		int SetWidget (int p0, global::Com.Cyradex.Sidebar.Widgets.Widget p1);

		[Register ("show", "(Z)V", "GetShow_ZHandler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		void Show (bool p0);

		/// <summary>
		/// Unlike SetWidget, this takes only the widget, but it still returns an int.
		/// </summary>
		[Register ("updateWidget", "(Lcom/cyradex/sidebar/widgets/Widget;)I", "GetUpdateWidget_Lcom_cyradex_sidebar_widgets_Widget_Handler:Com.Cyradex.Sidebar.Api.ISidebarServiceInvoker, Com.Cyradex.Sidebar")]
		int UpdateWidget (global::Com.Cyradex.Sidebar.Widgets.Widget p0);
	}
}
