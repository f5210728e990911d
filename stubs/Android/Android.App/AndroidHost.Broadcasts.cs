// Stand-in of Android's broadcast delivery (no Mono.Android counterpart): receivers registered at run time with
// their filters, the app's [BroadcastReceiver] classes for explicit intents (and their [IntentFilter]s), sticky
// broadcasts (the connectivity change) told to a receiver as it registers. Delivery runs on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> Receivers =
            new List<(Context, BroadcastReceiver, IntentFilter)>();
        private static readonly Dictionary<string, Intent> StickyBroadcasts = new Dictionary<string, Intent>();

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            Intent sticky;
            lock (Receivers)
            {
                Receivers.Add((context, receiver, filter));
                sticky = StickyBroadcasts.Values.FirstOrDefault(filter.Matches);
            }
            if (sticky != null)
            {
                Post(() =>
                {
                    lock (Receivers)
                    {
                        if (!Receivers.Any(r => r.Receiver == receiver))
                        {
                            return;
                        }
                    }
                    receiver.OnReceive(context, new Intent(sticky));
                });
            }
            return sticky == null ? null : new Intent(sticky);
        }

        /// <summary>Throws as Android does for a receiver that is not registered.</summary>
        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (Receivers)
            {
                if (Receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                {
                    throw new ArgumentException("Receiver not registered: " + receiver);
                }
            }
        }

        internal static void SendBroadcast(Intent intent)
        {
            intent = new Intent(intent);
            Post(() => Deliver(intent));
        }

        /// <summary>Sends a broadcast that stays for receivers that register later (e.g. the connectivity change).</summary>
        internal static void SendStickyBroadcast(Intent intent)
        {
            intent = new Intent(intent);
            lock (Receivers) StickyBroadcasts[intent.Action] = intent;
            Post(() => Deliver(intent));
        }

        private static void Deliver(Intent intent)
        {
            var types = AppAssembly?.GetTypes() ?? new Type[0];
            var declared = types.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
                                            && t.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true);
            if (intent.Component != null)
            {
                var type = declared.FirstOrDefault(t => t == intent.Component.Type || t.FullName == intent.Component.ClassName
                                                        || t.GetCustomAttribute<BroadcastReceiverAttribute>().Name == intent.Component.ClassName);
                if (type != null)
                {
                    ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application, intent);
                }
                return;
            }

            List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> matching;
            lock (Receivers) matching = Receivers.Where(r => r.Filter.Matches(intent)).ToList();
            foreach (var registration in matching)
            {
                lock (Receivers)
                {
                    if (!Receivers.Contains(registration))
                    {
                        continue;
                    }
                }
                registration.Receiver.OnReceive(registration.Context, new Intent(intent));
            }
            // Declared receivers get every implicit broadcast whose action their filter lists, the
            // connectivity change included, whereas Android 8 and later deliver most implicit
            // broadcasts only to receivers registered at run time, and the connectivity change
            // from Android 7.
            foreach (var type in declared.Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
            {
                ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application, new Intent(intent));
            }
        }
    }
}
