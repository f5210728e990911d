using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	public partial class TtsEventArgs : global::System.EventArgs {

		public TtsEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The Java listener behind the Api.Tts event: Java calls OnTts on it and it raises the event
	/// with the Api as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/cyradex/sdk/remoteapi/OnTtsListenerImplementor")]
	internal sealed partial class IOnTtsListenerImplementor : global::Java.Lang.Object, IOnTtsListener {

		object sender;

		public IOnTtsListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<TtsEventArgs> Handler;
#pragma warning restore 0649

		public void OnTts (string p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new TtsEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnTtsListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
