/*
 * Kinds of navigation target; None is the zero default value.
 */
namespace JobDispatch.Client.Android.Navigation
{
    public enum NavigateToEnum
    {
        None,
        Address,
        GuidedRoute,
        Task,
        MissedSegment,
    }
}
