using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='ApiCallback']"
	[Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiCallback", "", "Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker")]
	public interface IApiCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='ApiCallback']/method[@name='onEvent' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onEvent", "(ILjava/lang/String;)V", "GetOnEvent_ILjava_lang_String_Handler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, ElviTix")]
		void OnEvent (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='ApiCallback']/method[@name='onServiceConnected' and count(parameter)=0]"
		[Register ("onServiceConnected", "()V", "GetOnServiceConnectedHandler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, ElviTix")]
		void OnServiceConnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='ApiCallback']/method[@name='onServiceDisconnected' and count(parameter)=0]"
		[Register ("onServiceDisconnected", "()V", "GetOnServiceDisconnectedHandler:Com.Cyradex.Sdk.Remoteapi.IApiCallbackInvoker, ElviTix")]
		void OnServiceDisconnected ();

	}
}
