// Stand-in of Android's status bar (no Mono.Android counterpart): the app's posted notifications, newest first;
// the Device lists them, opens one (its content intent; AutoCancel removes it) or dismisses one (its delete intent).
using System.Collections.Generic;
using System.Linq;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly List<(int Id, Notification Notification)> NotificationList = new List<(int, Notification)>();

        /// <summary>The notifications in the status bar, newest first.</summary>
        public static IList<(int Id, Notification Notification)> Notifications
        {
            get { lock (NotificationList) return NotificationList.ToList(); }
        }

        internal static void PostNotification(int id, Notification notification)
        {
            lock (NotificationList)
            {
                NotificationList.RemoveAll(n => n.Id == id);
                NotificationList.Insert(0, (id, notification));
            }
        }

        internal static void CancelNotification(int id)
        {
            lock (NotificationList) NotificationList.RemoveAll(n => n.Id == id);
        }

        internal static void CancelAllNotifications()
        {
            lock (NotificationList) NotificationList.Clear();
        }

        /// <summary>The user taps the notification: its content intent is sent; an AutoCancel one leaves the bar.</summary>
        public static bool OpenNotification(int id)
        {
            Notification notification;
            lock (NotificationList)
            {
                notification = NotificationList.FirstOrDefault(n => n.Id == id).Notification;
                if (notification == null)
                {
                    return false;
                }
                if ((notification.Flags & NotificationFlags.AutoCancel) != 0)
                {
                    NotificationList.RemoveAll(n => n.Id == id);
                }
            }
            notification.ContentIntent?.Send();
            return true;
        }

        /// <summary>The user swipes the notification away: not for ongoing ones; its delete intent is sent.</summary>
        public static bool DismissNotification(int id)
        {
            Notification notification;
            lock (NotificationList)
            {
                notification = NotificationList.FirstOrDefault(n => n.Id == id).Notification;
                if (notification == null || (notification.Flags & (NotificationFlags.OngoingEvent | NotificationFlags.NoClear)) != 0)
                {
                    return false;
                }
                NotificationList.RemoveAll(n => n.Id == id);
            }
            notification.DeleteIntent?.Send();
            return true;
        }
    }
}
