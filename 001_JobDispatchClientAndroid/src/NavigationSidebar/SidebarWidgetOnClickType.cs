/*
 * Click actions a sidebar widget can carry, for tasks or jobs; None is the default.
 */
namespace JobDispatch.Client.Android.NavigationSidebar
{
    public enum SidebarWidgetOnClickType
    {
        None,
        TaskAccept,
        TaskReject,
        TaskStart,
        TaskDone,
        TaskResume,
        TaskDescription,
        JobAccept,
        JobDecline
    }
}
