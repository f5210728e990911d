// Stand-in of android.support.v4.app.NotificationCompat (Xamarin.Android.Support.v4): builds the
// platform notification (Android.App.Notification.Builder).
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Notification.Builder _builder;

            public Builder(Context context)
            {
                _builder = new Notification.Builder(context);
            }

            public Builder SetContentTitle(string title) { _builder.SetContentTitle(title); return this; }

            public Builder SetContentText(string text) { _builder.SetContentText(text); return this; }

            public Builder SetContentInfo(string info) { _builder.SetContentInfo(info); return this; }

            public Builder SetContentIntent(PendingIntent intent) { _builder.SetContentIntent(intent); return this; }

            public Builder SetDeleteIntent(PendingIntent intent) { _builder.SetDeleteIntent(intent); return this; }

            public Builder SetSmallIcon(int icon) { _builder.SetSmallIcon(icon); return this; }

            public Builder SetSound(Android.Net.Uri sound) { _builder.SetSound(sound); return this; }

            public Builder SetVibrate(long[] pattern) { _builder.SetVibrate(pattern); return this; }

            public Builder SetAutoCancel(bool autoCancel) { _builder.SetAutoCancel(autoCancel); return this; }

            public Builder SetOngoing(bool ongoing) { _builder.SetOngoing(ongoing); return this; }

            public Builder SetLights(int argb, int onMs, int offMs) { _builder.SetLights(argb, onMs, offMs); return this; }

            public Notification Build()
            {
                return _builder.Build();
            }
        }
    }
}
