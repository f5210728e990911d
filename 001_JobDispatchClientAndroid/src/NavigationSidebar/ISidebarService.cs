/*
 * Sidebar contract: connect for a Job, manage its widgets, report connection state, and raise
 * CallRoutingEvent carrying a Job.
 */
using System;
using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.NavigationSidebar
{
    public interface ISidebarService
    {
        event Action<Job> CallRoutingEvent;
        void Connect(Job task);
        void ShowBackWidget();
        void UpdateTaskWidget(Job task);
        void RefreshTaskWidget();
        void RemoveAllWidgets();
        bool IsSidebarConnected();
    }
}
