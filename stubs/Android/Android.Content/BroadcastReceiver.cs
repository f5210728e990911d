// Stand-in of android.content.BroadcastReceiver (Mono.Android): told of each broadcast its filter takes, on the UI thread.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        /// <summary>True while the receiver is told of a sticky broadcast as it registers.</summary>
        public bool IsInitialStickyBroadcast { get; internal set; }

        public abstract void OnReceive(Context context, Intent intent);
    }
}
