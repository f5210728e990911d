/*
 * Produces one identifier for the device by trying several sources in a fixed order and returning
 * the first non-empty one. The order is the telephony device ID, the Android ID setting, the Wi-Fi
 * MAC address, and then three system properties read through reflection. Each source method
 * returns an empty string rather than null when its value is missing, so GetDeviceSpecialId only
 * has to test for emptiness. The Wi-Fi step may switch Wi-Fi on and off and block the calling
 * thread for up to about a second.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Android.Provider;
using Android.Telephony;
using JobDispatch.Client.Core.Utils;
using Java.Lang;
using Object = Java.Lang.Object;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    public class AndroidDeviceInfoService : IAndroidDeviceInfoService
    {
        private readonly Context _context;
        private static readonly Logger Log = Logger.Create(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);


        public AndroidDeviceInfoService(Context context)
        {
            _context = context;
        }
        
        #region IAndroidDeviceInfoService methods

        /// <summary>
        /// Returns the first non-empty value. If all six sources are empty, it falls through to the
        /// last system-property result, which is then an empty string.
        /// </summary>
        public string GetDeviceSpecialId()
        {
            //first - try to use UniqueDeviceId which required READ_PHONE_STATE permission
            var deviceId = TelephonyDeviceId();
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;


            //second - try to use AndroidId
            deviceId = AndroidId();
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;

            //next - try to use wifi MAC address
            deviceId = WifiMacAddress();
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;


            //next - try to use hardware uuid system property
            deviceId = GetSystemProperty("tcc.hwinfo.uuid");
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;

            //next - try to use serial number
            deviceId = GetSystemProperty("ril.serialnumber");
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;

            //next - try to use system serial number
            deviceId = GetSystemProperty("sys.serialnumber");
            if (!string.IsNullOrEmpty(deviceId))
                return deviceId;

            return deviceId;
        }


        #region Device tokens
        //<uses-permission android:name="android.permission.READ_PHONE_STATE" />
        public string TelephonyDeviceId()
        {
            // If GetSystemService returns null, the null-conditional and ?? turn that into an
            // empty string.
            var telephonyManager = (TelephonyManager)_context.GetSystemService(Context.TelephonyService);
            return telephonyManager?.DeviceId ?? string.Empty;
        }

        //<uses-permission android:name="android.permission.CHANGE_WIFI_STATE" />
        //<uses-permission android:name="android.permission.ACCESS_WIFI_STATE" />
        public string WifiMacAddress()
        {
            // Stays empty unless a MAC is read, and colons are stripped, so 01:23:45:67:89:ab
            // becomes 0123456789ab.
            var deviceMac = string.Empty;

            var manager = (WifiManager)_context.GetSystemService(Context.WifiService);
            // Wi-Fi is switched on and back off only when no MAC was read and the state was
            // Disabled, so a device with Wi-Fi already on is left as it was.
            if (manager != null)
            {

                var info = manager.ConnectionInfo;
                if (info != null && info.MacAddress != null)
                    deviceMac = info.MacAddress.Replace(":", "");

                // Wifi usually needs to be "on" to get Mac
                if (deviceMac.Length == 0 && manager.WifiState == WifiState.Disabled)
                {
                    // We need to temporarily enable wifi to get Mac
                    manager.SetWifiEnabled(true);
                    // Checks the state up to 10 times with a 100 ms sleep after each failed check,
                    // about one second at most. It stops at the first Enabled reading whether or
                    // not a MAC was obtained.
                    for (var i = 0; i < 10; i++) // Try every 100ms up to 1 second
                    {
                        if (manager.WifiState == WifiState.Enabled)
                        {
                            info = manager.ConnectionInfo;
                            // A null connection info or MAC ends polling with the result still
                            // empty.
                            if (info == null) break;
                            if (info.MacAddress == null) break;
                            deviceMac = info.MacAddress.Replace(":", "");
                            break;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }

                    // Don't forget to put Wifi back to sleep if it was sleeping
                    manager.SetWifiEnabled(false);
                }
            }

            return deviceMac;
        }

        public string AndroidId()
        {
            return Settings.Secure.GetString(this._context.ContentResolver, Settings.Secure.AndroidId) ?? string.Empty;
        }

        public string GetSystemProperty(string key)
        {
            string value = string.Empty;
            try
            {
                // Loads SystemProperties by name through the context's class loader and invokes
                // its static get(String) by reflection; the class object passed as target is
                // ignored for a static method.
                Java.Lang.Class c = _context.ClassLoader.LoadClass("android.os.SystemProperties");
                Class[] paramTypes = { Class.FromType(typeof(Java.Lang.String)) };

                Java.Lang.Reflect.Method getter = c.GetMethod("get", paramTypes);

                Object[] parameters = { new Java.Lang.String(key) };
                Java.Lang.String propertyValue = (Java.Lang.String)getter.Invoke(c, parameters);

                // A null result keeps the empty default, and any exception is logged and also
                // yields empty, so callers get a string, not an exception.
                if (propertyValue != null)
                {
                    value = propertyValue.ToString();
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e.ToString());
            }

            return value;
        }
        #endregion

        #endregion
    }
}
