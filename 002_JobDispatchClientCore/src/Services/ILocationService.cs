/*
 * Turns position tracking on or off with a bool result, reads the current CyradexLocation, and
 * disposes the service.
 */
using Android.Content;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Core.Services
{
    public interface ILocationService
    {
        bool PositionTracking(bool enable);
        CyradexLocation GetLocation();
        void DisposeLocationService();
    }
}
