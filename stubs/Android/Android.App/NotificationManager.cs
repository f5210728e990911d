// Stand-in of android.app.NotificationManager (Mono.Android): posts to and cancels from the phone's status bar
// (AndroidHost.Notifications), which the Device lists, opens and dismisses.
namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager()
        {
        }

        public void Notify(int id, Notification notification)
        {
            AndroidHost.PostNotification(id, notification);
        }

        public void Cancel(int id)
        {
            AndroidHost.CancelNotification(id);
        }

        public void CancelAll()
        {
            AndroidHost.CancelAllNotifications();
        }
    }
}
