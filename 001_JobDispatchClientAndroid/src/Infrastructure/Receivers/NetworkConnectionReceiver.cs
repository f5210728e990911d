/*
 * Raises ConnectionChanged for every broadcast received, ignoring the intent's contents.
 */
using System;
using Android.Content;

namespace JobDispatch.Client.Android.Infrastructure.Receivers
{
    [BroadcastReceiver]
    public sealed class NetworkConnectionReceiver : BroadcastReceiver 
    {
        public event Action ConnectionChanged;

        private void OnConnectionChanged()
        {
            var handler = ConnectionChanged;
            if (handler != null) handler();    
        }

        public override void OnReceive(Context context, Intent intent)
        {
            OnConnectionChanged();
        }

    }
}
