// Stand-in of android.content.BroadcastReceiver (Mono.Android): told of each broadcast its filter takes, on the UI thread.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
