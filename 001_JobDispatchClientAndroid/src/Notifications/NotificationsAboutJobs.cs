/*
 * Job notification kinds; NoNotification is zero, the default value.
 */
namespace JobDispatch.Client.Android.Notifications
{
    public enum NotificationsAboutJobs
    {
        NoNotification,
        NewJob,
        JobUpdate,
        JobDelete
    }
}
