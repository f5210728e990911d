/*
 * The two sidebar widget kinds; Navigation is the zero default.
 */
namespace JobDispatch.Client.Android.NavigationSidebar
{
    public enum SidebarWidgetType
    {
        Navigation,
        Task
    }
}
