// Stand-in of android.app.PendingIntent (Mono.Android): an intent the phone sends later for the app (alarms,
// notifications). As on Android, asking again for an equal one (same kind, request code and intent by
// Intent.FilterEquals) gives back the same object; UpdateCurrent replaces its extras, OneShot lets it be sent once.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    public sealed class PendingIntent : Java.Lang.Object
    {
        private static readonly List<PendingIntent> Registry = new List<PendingIntent>();

        private readonly Kind _kind;
        private readonly int _requestCode;
        private Intent[] _intents;
        private readonly PendingIntentFlags _flags;
        private bool _canceled;

        private PendingIntent(Kind kind, int requestCode, Intent[] intents, PendingIntentFlags flags)
        {
            _kind = kind;
            _requestCode = requestCode;
            _intents = intents;
            _flags = flags;
        }

        private enum Kind
        {
            Activity,
            Broadcast,
        }

        /// <summary>Stand-in only: the intent it sends (the last one for a stack of activities).</summary>
        public Intent Intent => new Intent(_intents[_intents.Length - 1]);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Get(Kind.Activity, requestCode, new[] { intent }, flags);
        }

        /// <summary>Starts the intents as a stack, the last one on top (what TaskStackBuilder hands out).</summary>
        public static PendingIntent GetActivities(Context context, int requestCode, Intent[] intents, PendingIntentFlags flags)
        {
            return Get(Kind.Activity, requestCode, intents, flags);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Get(Kind.Broadcast, requestCode, new[] { intent }, flags);
        }

        private static PendingIntent Get(Kind kind, int requestCode, Intent[] intents, PendingIntentFlags flags)
        {
            var copies = intents.Select(i => new Intent(i)).ToArray();
            lock (Registry)
            {
                var existing = Registry.FirstOrDefault(p => p._kind == kind && p._requestCode == requestCode
                                                             && p._intents[p._intents.Length - 1].FilterEquals(copies[copies.Length - 1]));
                if (existing != null && (flags & PendingIntentFlags.CancelCurrent) != 0)
                {
                    existing.Cancel();
                    existing = null;
                }
                if (existing != null)
                {
                    if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
                    {
                        // Swaps in the new intents whole, including their flags and any earlier
                        // intents of a stack, where Android keeps the existing intent and replaces
                        // only its extras.
                        existing._intents = copies;
                    }
                    return existing;
                }
                if ((flags & PendingIntentFlags.NoCreate) != 0)
                {
                    return null;
                }
                var created = new PendingIntent(kind, requestCode, copies, flags);
                Registry.Add(created);
                return created;
            }
        }

        internal static void Reset()
        {
            lock (Registry) Registry.Clear();
        }

        public void Cancel()
        {
            lock (Registry)
            {
                _canceled = true;
                Registry.Remove(this);
            }
        }

        /// <summary>Sends the intent as the app would: starts the activities or sends the broadcast.</summary>
        public void Send()
        {
            Intent[] intents;
            lock (Registry)
            {
                if (_canceled)
                {
                    throw new CanceledException();
                }
                intents = _intents.Select(i => new Intent(i)).ToArray();
                if ((_flags & PendingIntentFlags.OneShot) != 0)
                {
                    _canceled = true;
                    Registry.Remove(this);
                }
            }
            if (_kind == Kind.Broadcast)
            {
                AndroidHost.SendBroadcast(intents[0]);
            }
            else
            {
                foreach (var intent in intents)
                {
                    AndroidHost.StartActivity(AndroidHost.Application, intent, -1);
                }
            }
        }

        public override string ToString()
        {
            return "PendingIntent{" + _kind + " " + _requestCode + ": " + Intent + "}";
        }

        public class CanceledException : Exception
        {
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x08000000,
    }
}
