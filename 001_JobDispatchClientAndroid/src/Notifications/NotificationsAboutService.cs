/*
 * Communication status notifications; CommunicationActive is zero, so it is the default.
 */
namespace JobDispatch.Client.Android.Notifications
{
    public enum NotificationsAboutService
    {
        CommunicationActive,
        CommunicationNotActive
    }
}
