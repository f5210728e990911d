/*
 * Clears pending-notification bookkeeping when a notification is dismissed. The
 * NOTIFICATION_DELETE_BROADCAST key present in the intent extras decides what gets cleared. The
 * set and dictionaries are the caller's own objects passed in by reference, so clearing and
 * removing here change the caller's state directly. Only the first matching key in the order below
 * is handled.
 */
using System.Collections.Generic;
using Android.Content;

namespace JobDispatch.Client.Android.Infrastructure.Receivers
{
    using JobDispatch.Client.Android.AppService;
    using JobDispatch.Client.Android.Infrastructure.Constants;

    [BroadcastReceiver]
    public sealed class NotificationDeleteReceiver : BroadcastReceiver
    {
        /// <summary>
        /// This is an int copied from the caller, so the deleted count is reset through the service
        /// that registered this receiver instead.
        /// </summary>
        private int _pendingDeletedNotifications = 0;
        private readonly HashSet<long> _pendingNewNotifications;
        /// <summary>
        /// Keyed by notification id. The values are never read here.
        /// </summary>
        private readonly Dictionary<int, int> _pendingUpdateNotifications;
        private readonly Dictionary<int, int> _pendingMessagesNotifications;
        public NotificationDeleteReceiver() 
        {
        }

        public NotificationDeleteReceiver(int pendingDeletedNotifications, HashSet<long> pendingNewNotifications, Dictionary<int, int> pendingUpdateNotifications, Dictionary<int, int> pendingMessagesNotifications)
        {
            _pendingDeletedNotifications = pendingDeletedNotifications;
            _pendingNewNotifications = pendingNewNotifications;
            _pendingUpdateNotifications = pendingUpdateNotifications;
            _pendingMessagesNotifications = pendingMessagesNotifications;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Intents without extras are ignored.
            if (intent.Extras != null)
            {
                //clear all new jobs
                if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_NEW))
                {
                    _pendingNewNotifications.Clear();
                }
                //clear all deleted jobs
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_DELETED))
                {
                    ((JobDispatchAppService)context).ClearDeletedNotifications();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_UPDATED))
                {
                    // The id comes as an int under the same key. A missing value gives -1, which
                    // Remove finds only if -1 was stored.
                    int updateId = intent.Extras.GetInt(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_UPDATED, -1);
                    _pendingUpdateNotifications.Remove(updateId);
                }
                else if(intent.Extras.ContainsKey(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_MESSAGES))
                {
                    // Same rule as for updates: a missing id becomes -1, and nothing is removed
                    // unless that key exists.
                    int messagesId = intent.Extras.GetInt(Constants.JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_MESSAGES, -1);
                    _pendingMessagesNotifications.Remove(messagesId);
                }
            }
        }
    }
}
