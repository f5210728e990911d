using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.Navigation
{
    /// <summary>
    /// Describes one navigation target. NavigateTo tells which of the three properties is set; the
    /// other two stay null.
    /// </summary>
    public class NavigationStartModel
    {
        public NavigateToEnum NavigateTo { get; set; }
        public Job Task { get; set; }
        public GuidedRoute GuidedRoute { get; set; }
        public Address Address { get; set; }

        /// <summary>
        /// Initalization of NavigationStartModel.
        /// </summary>
        public NavigationStartModel()
        {
            this.NavigateTo = NavigateToEnum.None;
            this.Task = null;
            this.GuidedRoute = null;
            this.Address = null;
        }

        /// <summary>
        /// Initalization of NavigationStartModel with navigation from task.
        /// </summary>
        /// <param name="task">Task will be navigated</param>
        public NavigationStartModel(Job task)
        {
            this.NavigateTo = NavigateToEnum.Task;
            this.Task = task;
            this.GuidedRoute = null;
            this.Address = null;
        }

        /// <summary>
        /// Initalization of NavigationStartModel with navigation from guided route.
        /// </summary>
        /// <param name="guidedRoute">GuidedRoute will be navigated</param>
        public NavigationStartModel(GuidedRoute guidedRoute)
        {
            this.NavigateTo = NavigateToEnum.GuidedRoute;
            this.Task = null;
            this.GuidedRoute = guidedRoute;
            this.Address = null;
        }

        /// <summary>
        /// Initalization of NavigationStartModel with navigation to address.
        /// </summary>
        /// <param name="address">Address which will be navigated</param>
        public NavigationStartModel(Address address)
        {
            this.NavigateTo = NavigateToEnum.Address;
            this.Task = null;
            this.GuidedRoute = null;
            this.Address = address;
        }
    }
}
