using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnTtsListener']"
	[Android.Runtime.Register ("com/cyradex/sdk/remoteapi/OnTtsListener", "", "Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerInvoker")]
	public interface IOnTtsListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnTtsListener']/method[@name='onTts' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onTts", "(Ljava/lang/String;)V", "GetOnTts_Ljava_lang_String_Handler:Com.Cyradex.Sdk.Remoteapi.IOnTtsListenerInvoker, ElviTix")]
		void OnTts (string p0);

	}
}
