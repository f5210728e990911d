using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi
{
	public partial class SoundEventArgs : global::System.EventArgs {

		public SoundEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The Java listener behind the Api.Sound event: Java calls OnSound on it and it raises the event
	/// with the Api as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/cyradex/sdk/remoteapi/OnSoundListenerImplementor")]
	internal sealed partial class IOnSoundListenerImplementor : global::Java.Lang.Object, IOnSoundListener {

		object sender;

		public IOnSoundListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<SoundEventArgs> Handler;
#pragma warning restore 0649

		public void OnSound (bool p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new SoundEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnSoundListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
