/*
 * Turns every broadcast it receives into a CheckConnectionEvent call, without reading the intent.
 * Whoever registers it must subscribe.
 */
using System;
using Android.Content;

namespace JobDispatch.Client.Android.Infrastructure.Receivers
{
    [BroadcastReceiver]
    public sealed class CheckConnectionReceiver : BroadcastReceiver
    {
        public event Action CheckConnectionEvent;

        private void OnCheckConnectionEvent()
        {
            var handler = CheckConnectionEvent;
            if (handler != null) handler();    
        }

        public override void OnReceive(Context context, Intent intent)
        {
            OnCheckConnectionEvent();
        }

    }
}
