/*
 * Contract for a navigation service: it holds a current Job, starts, exits or stops navigation,
 * and updates, refreshes or removes navigation widgets.
 */
using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.Navigation
{
    public interface INavigationService
    {
        Job Task { get; set; }
        
        void StopService();
        void StartNavigation(Job task);
        void ExitNavigation();
        void ShowInstance();   

        void RemoveAllNavigationWidgets();
        void UpdateNavigationWidget(Job task);
        void RefreshNavigationWidgets();
        void CallRouting(Job task);
    }
}
