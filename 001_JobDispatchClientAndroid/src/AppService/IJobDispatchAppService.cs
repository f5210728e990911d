using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Android.AppService
{
    /// <summary>
    /// What the screens ask of the running service through its binder: the login, connection and
    /// sync state, the pending notification counters, a forced sync, position tracking, the last
    /// location, and stopping.
    /// </summary>
    public interface IJobDispatchAppService
    {
        bool IsLogged();
        bool IsConnected();
        bool IsSynchronizing();
        void ClearNewNotifications();
        void ClearDeletedNotifications();
        void ClearUpdatedNotifications(int notificationId);
        void ClearMessagesNotifications(int notificationId);
        void ForceSync();
        void PositionTracking(bool enable);
        CyradexLocation GetLocation();
        void StopService();
    }
}
