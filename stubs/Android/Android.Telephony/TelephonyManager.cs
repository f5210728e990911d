// Stand-in of android.telephony.TelephonyManager (Mono.Android): the stand-in phone is a GSM phone whose IMEI is
// AndroidHost.DeviceImei.
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager()
        {
        }

        public string DeviceId => Android.App.AndroidHost.DeviceImei;

        public PhoneType PhoneType => PhoneType.Gsm;
    }

    public enum PhoneType
    {
        None = 0,
        Gsm = 1,
        Cdma = 2,
        Sip = 3,
    }
}
