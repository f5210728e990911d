/*
 * Contract returning device identifiers and a system property value by key, each as a string.
 */
namespace JobDispatch.Client.Android.Infrastructure.Services
{
    public interface IAndroidDeviceInfoService
    {
        string GetDeviceSpecialId();
        string TelephonyDeviceId();
        string WifiMacAddress();
        string AndroidId();
        string GetSystemProperty(string key);
    }
}
