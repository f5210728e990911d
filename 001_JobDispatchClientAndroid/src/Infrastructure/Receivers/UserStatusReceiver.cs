/*
 * On any broadcast, posts an auto-cancelling notification. Its title includes the app name from
 * IAppSettings, and tapping it opens JobListActivity. Settings come from App.Container, so that
 * container must be set up before this receiver runs.
 */
using System;
using JobDispatch.Client.Android.JobList;
using JobDispatch.Client.Core.Settings;
using Microsoft.Practices.Unity;
using Android.App;
using Android.Content;

namespace JobDispatch.Client.Android.Infrastructure.Receivers
{
    [BroadcastReceiver]
    public sealed class UserStatusReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var jobListIntent = new Intent(context, typeof (JobListActivity));

            // OneShot makes the pending intent usable only once.
            var pendingIntent = PendingIntent.GetActivity(context, 0, jobListIntent, PendingIntentFlags.OneShot);

            IAppSettings appSettings = App.Container.Resolve<IAppSettings>();
            Notification.Builder nBuilder = new Notification.Builder(context).SetContentTitle(string.Format(context.Resources.GetString(Resource.String.notification_status_title), appSettings.ApplicationName)).SetContentIntent(pendingIntent).SetAutoCancel(true).SetContentText(context.Resources.GetString(Resource.String.notification_status_text)).SetSmallIcon(Resource.Drawable.notification_small_white);
            Notification notification = nBuilder.Build();
            NotificationManager nManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            // A fixed id from settings makes a new status notification replace the previous one
            // instead of stacking. .Value throws if that id is unset.
            if (nManager != null) nManager.Notify(appSettings.UserStatusNotificationId.Value, notification);
        }
    }
}
