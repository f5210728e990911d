using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnSoundListener']"
	[Android.Runtime.Register ("com/cyradex/sdk/remoteapi/OnSoundListener", "", "Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerInvoker")]
	public interface IOnSoundListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/interface[@name='OnSoundListener']/method[@name='onSound' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onSound", "(Z)V", "GetOnSound_ZHandler:Com.Cyradex.Sdk.Remoteapi.IOnSoundListenerInvoker, ElviTix")]
		void OnSound (bool p0);

	}
}
