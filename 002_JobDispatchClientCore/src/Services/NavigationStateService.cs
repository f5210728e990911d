/*
 * Reads, saves and deletes one navigation state record per user through JobDispatchDatabase,
 * running the calls inside the UseDatabase wrapper from BaseDatabaseService. Saving first looks up
 * the user's record with GetNavigationState, then either updates that record under its stored Id
 * or inserts a new one.
 */
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class NavigationStateService : BaseDatabaseService, INavigationStateService
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        public NavigationStateService()
            : base(Log)
        {
        }

        public NavigationState GetNavigationState(long userId)
        {
            // The caller gets whatever the lambda assigns, which may be null when no record
            // exists; this empty instance is returned only if the lambda never assigns.
            NavigationState navigationState = new NavigationState();

            UseDatabase(() => { navigationState = JobDispatchDatabase.GetNavigationState(userId); });

            return navigationState;
        }

        public bool InsertUpdateNavigationState(NavigationState navigationState)
        {
            if (navigationState != null)
            {
                NavigationState dbNavigationState = GetNavigationState(navigationState.UserId);
                if (dbNavigationState != null)
                {
                    UseDatabase(() =>
                    {
                            // Copying the stored Id makes the update target the user's existing
                            // row rather than any Id the caller set.
                            navigationState.Id = dbNavigationState.Id;
                            JobDispatchDatabase.UpdateNavigationState(navigationState);
                    });

                }
                else
                {
                    long result = JobDispatchDatabase.InsertNavigationState(navigationState);
                    // An insert counts as saved only when the call returns exactly 1; any other
                    // value reports failure.
                    if (result != 1)
                        return false;
                }
                return true;
            }

            // A null state returns false without any database call.
            return false;
        }

        public void DeleteNavigationState(long userId)
        {
            UseDatabase(() => { JobDispatchDatabase.DeleteNavigationState(userId); });
        }
    }
}
