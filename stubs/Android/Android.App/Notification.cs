// Stand-in of android.app.Notification and Notification.Builder (Mono.Android): what the app posts to the status bar.
using System;
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public string ContentTitle;
        public string ContentText;
        public string ContentInfo;
        public PendingIntent ContentIntent;
        public PendingIntent DeleteIntent;
        public NotificationFlags Flags;
        public int Icon;
        public Android.Net.Uri Sound;
        public long[] Vibrate;
        public int LedARGB;
        public int LedOnMS;
        public int LedOffMS;
        public long When = Android.OS.SystemClock.CurrentTimeMillis();

        /// <summary>
        /// Android's Notification.toString dumps internal fields such as channel, priority and
        /// flags. This one gives a readable "title: text (info)" line instead.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}{2}", ContentTitle, ContentText, string.IsNullOrEmpty(ContentInfo) ? "" : " (" + ContentInfo + ")");
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title) { _notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _notification.ContentText = text; return this; }
            public Builder SetContentInfo(string info) { _notification.ContentInfo = info; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetDeleteIntent(PendingIntent intent) { _notification.DeleteIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) { _notification.Icon = icon; return this; }
            public Builder SetSound(Android.Net.Uri sound) { _notification.Sound = sound; return this; }
            public Builder SetVibrate(long[] pattern) { _notification.Vibrate = pattern; return this; }

            public Builder SetAutoCancel(bool autoCancel) => SetFlag(NotificationFlags.AutoCancel, autoCancel);

            public Builder SetOngoing(bool ongoing) => SetFlag(NotificationFlags.OngoingEvent, ongoing);

            public Builder SetLights(int argb, int onMs, int offMs)
            {
                _notification.LedARGB = argb;
                _notification.LedOnMS = onMs;
                _notification.LedOffMS = offMs;
                return SetFlag(NotificationFlags.ShowLights, onMs != 0 && offMs != 0);
            }

            private Builder SetFlag(NotificationFlags flag, bool on)
            {
                _notification.Flags = on ? _notification.Flags | flag : _notification.Flags & ~flag;
                return this;
            }

            public Notification Build()
            {
                var built = (Notification)_notification.MemberwiseClone();
                built.When = Android.OS.SystemClock.CurrentTimeMillis();
                return built;
            }
        }
    }

    /// <summary>
    /// Android also defines Insistent (4), OnlyAlertOnce (8) and ForegroundService (64), which are
    /// absent here; the values shown match Android's.
    /// </summary>
    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        AutoCancel = 16,
        NoClear = 32,
    }
}
