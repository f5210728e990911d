namespace JobDispatch.Client.Core.Services
{
    public interface INavigationStateService
    {
        /// <summary>
        /// Get navigation state
        /// </summary>
        Business.Model.NavigationState GetNavigationState(long userId);

        /// <summary>
        /// Insert/Update navigation state
        /// </summary>
        bool InsertUpdateNavigationState(Business.Model.NavigationState navigationState);

        /// <summary>
        /// Navigation state is kept once per user.
        /// </summary>
        void DeleteNavigationState(long userId);
    }
}
