// Stand-in of android.app.AlarmManager (Mono.Android): alarms on the phone's clock (AndroidHost.Alarms) that send
// their PendingIntent when due; one alarm per PendingIntent, as on Android.
namespace Android.App
{
    public class AlarmManager : Java.Lang.Object
    {
        internal AlarmManager()
        {
        }

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            AndroidHost.SetAlarm(type, triggerAtMillis, 0, operation);
        }

        public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            AndroidHost.SetAlarm(type, triggerAtMillis, intervalMillis, operation);
        }

        public void Cancel(PendingIntent operation)
        {
            AndroidHost.CancelAlarm(operation);
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }
}
