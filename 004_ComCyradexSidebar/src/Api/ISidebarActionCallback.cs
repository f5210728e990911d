using System;
using Android.Runtime;

namespace Com.Cyradex.Sidebar.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sidebar.api']/interface[@name='ISidebarActionCallback']"
	[Register ("com/cyradex/sidebar/api/ISidebarActionCallback", "", "Com.Cyradex.Sidebar.Api.ISidebarActionCallbackInvoker")]
	public interface ISidebarActionCallback : global::Android.OS.IInterface {
	}
}
