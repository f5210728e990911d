// Stand-in of android.net.wifi.WifiManager and WifiInfo (Mono.Android): the phone's Wi-Fi radio. As on Android 6 and
// later, an app reads the fixed MAC 02:00:00:00:00:00, never the hardware address.
namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        private bool _enabled = true;

        internal WifiManager()
        {
        }

        public WifiState WifiState => _enabled ? WifiState.Enabled : WifiState.Disabled;

        public WifiInfo ConnectionInfo => new WifiInfo();

        public bool SetWifiEnabled(bool enabled)
        {
            _enabled = enabled;
            return true;
        }
    }

    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo()
        {
        }

        public string MacAddress => "02:00:00:00:00:00";
    }

    public enum WifiState
    {
        Disabling = 0,
        Disabled = 1,
        Enabling = 2,
        Enabled = 3,
        Unknown = 4,
    }
}
