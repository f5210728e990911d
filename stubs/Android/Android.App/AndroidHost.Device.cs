// Stand-in of the phone's system services and hardware (no Mono.Android counterpart): what GetSystemService hands
// out, the phone's identity (IMEI, Android id), and the sensors the Device drives (network, GPS).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static AlarmManager _alarmManager;
        private static ConnectivityManager _connectivityManager;
        private static NotificationManager _notificationManager;
        private static Android.Telephony.TelephonyManager _telephonyManager;
        private static PowerManager _powerManager;
        private static Android.Net.Wifi.WifiManager _wifiManager;
        private static LocationManager _locationManager;
        private static Android.Views.InputMethods.InputMethodManager _inputMethodManager;
        private static volatile bool _networkUp = true;

        internal static ContentResolver ContentResolver { get; private set; } = new ContentResolver();

        internal static ApplicationInfo ApplicationInfo { get; private set; } = new ApplicationInfo();

        /// <summary>The app's label ([Application] Label or the manifest's android:label), or null.</summary>
        internal static string ApplicationLabel { get; private set; }

        /// <summary>The phone's IMEI (what TelephonyManager.DeviceId answers), kept with the phone's data.</summary>
        public static string DeviceImei { get; private set; }

        /// <summary>The phone's Android id (Settings.Secure.AndroidId), kept with the phone's data.</summary>
        public static string AndroidId { get; private set; }

        public static bool NetworkUp => _networkUp;

        internal static Java.Lang.Object GetSystemService(Context context, string name)
        {
            switch (name)
            {
                case Context.AlarmService: return _alarmManager;
                case Context.ConnectivityService: return _connectivityManager;
                case Context.NotificationService: return _notificationManager;
                case Context.TelephonyService: return _telephonyManager;
                case Context.PowerService: return _powerManager;
                case Context.WifiService: return _wifiManager;
                case Context.LocationService: return _locationManager;
                case Context.LayoutInflaterService: return Android.Views.LayoutInflater.From(context);
                case Context.InputMethodService: return _inputMethodManager;
                // Any other name gives null, including services Android does provide, such as the
                // vibrator, clipboard or audio manager.
                default: return null;
            }
        }

        private static void StartSystemServices()
        {
            _alarmManager = new AlarmManager();
            _connectivityManager = new ConnectivityManager();
            _notificationManager = new NotificationManager();
            _telephonyManager = new Android.Telephony.TelephonyManager();
            _powerManager = new PowerManager();
            _wifiManager = new Android.Net.Wifi.WifiManager();
            _locationManager = new LocationManager();
            _inputMethodManager = new Android.Views.InputMethods.InputMethodManager();
            ContentResolver = new ContentResolver();
            CancelAllNotifications();
            PendingIntent.Reset();
            lock (Receivers)
            {
                Receivers.Clear();
                StickyBroadcasts.Clear();
            }
            StartAlarms();
            StartNetwork();
            SendConnectivityChange();
        }

        /// <summary>
        /// Reads the phone's own state from DATA/phone.xml (IMEI, Android id, whether the network is up, the packages
        /// installed besides the app, the app's sticky services that were running), making a new phone the first time. It outlives a reboot, as a phone's does.
        /// </summary>
        private static void LoadPhone()
        {
            var path = Path.Combine(DataDirectory, "phone.xml");
            lock (Packages)
            {
                Packages.Clear();
                if (File.Exists(path))
                {
                    var phone = XDocument.Load(path).Root;
                    DeviceImei = (string)phone.Attribute("imei");
                    AndroidId = (string)phone.Attribute("androidId");
                    _networkUp = (bool?)phone.Attribute("network") ?? true;
                    foreach (var package in phone.Elements("package"))
                    {
                        Packages[(string)package.Attribute("name")] = (string)package.Attribute("version");
                    }
                    lock (StickyServices)
                    {
                        StickyServices.Clear();
                        StickyServices.UnionWith(phone.Elements("stickyService").Select(e => (string)e.Attribute("class")));
                    }
                    return;
                }
            }
            var digits = Enumerable.Range(0, 14).Select(_ => RandomNumberGenerator.GetInt32(10)).ToArray();
            var sum = 0;
            for (var i = 0; i < 14; i++)
            {
                var digit = i % 2 == 1 ? digits[i] * 2 : digits[i];
                sum += digit > 9 ? digit - 9 : digit;
            }
            DeviceImei = string.Concat(digits) + (10 - sum % 10) % 10;
            AndroidId = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
            _networkUp = true;
            lock (StickyServices) StickyServices.Clear();
            SavePhone();
        }

        private static void SavePhone()
        {
            if (DataDirectory == null)
            {
                return;
            }
            lock (Packages)
            lock (StickyServices)
            {
                new XElement("phone",
                    new XAttribute("imei", DeviceImei),
                    new XAttribute("androidId", AndroidId),
                    new XAttribute("network", _networkUp),
                    Packages.Select(p => new XElement("package", new XAttribute("name", p.Key), new XAttribute("version", p.Value))),
                    StickyServices.Select(s => new XElement("stickyService", new XAttribute("class", s))))
                    .Save(Path.Combine(DataDirectory, "phone.xml"));
            }
        }

        /// <summary>The phone's network goes up or down; receivers of the connectivity change are told.</summary>
        public static void SetNetwork(bool up)
        {
            _networkUp = up;
            if (!up)
            {
                CutConnections();
            }
            SavePhone();
            SendConnectivityChange();
        }

        private static void SendConnectivityChange()
        {
            var intent = new Intent(ConnectivityManager.ConnectivityAction);
            if (!_networkUp)
            {
                intent.PutExtra(ConnectivityManager.ExtraNoConnectivity, true);
            }
            SendStickyBroadcast(intent);
        }

        /// <summary>A GPS fix: listeners of the "gps" provider are told, and it becomes the last known location.</summary>
        public static void SetLocation(double latitude, double longitude, float accuracy = 5, float? speed = null, float? bearing = null)
        {
            var location = new Location(LocationManager.GpsProvider)
            {
                Latitude = latitude,
                Longitude = longitude,
                Accuracy = accuracy,
                Time = SystemClock.CurrentTimeMillis(),
            };
            if (speed.HasValue)
            {
                location.Speed = speed.Value;
            }
            if (bearing.HasValue)
            {
                location.Bearing = bearing.Value;
            }
            _locationManager.Report(location);
        }
    }
}

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly System.Collections.Generic.List<string> SoundList = new System.Collections.Generic.List<string>();

        /// <summary>The sound files the app played, in order.</summary>
        public static System.Collections.Generic.IList<string> PlayedSounds
        {
            get { lock (SoundList) return SoundList.ToArray(); }
        }

        internal static void RecordSound(string file)
        {
            lock (SoundList) SoundList.Add(file);
        }
    }
}
