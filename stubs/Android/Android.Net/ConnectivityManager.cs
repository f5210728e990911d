// Stand-in of android.net.ConnectivityManager and NetworkInfo (Mono.Android): the phone's network is up or down
// as the Device sets it (AndroidHost.SetNetwork).
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        public const string ExtraNoConnectivity = "noConnectivity";

        internal ConnectivityManager()
        {
        }

        /// <summary>The network in use, or null when the phone has none.</summary>
        public NetworkInfo ActiveNetworkInfo => Android.App.AndroidHost.NetworkUp ? new NetworkInfo(true) : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected)
        {
            IsConnected = connected;
        }

        public bool IsConnected { get; }
    }
}
