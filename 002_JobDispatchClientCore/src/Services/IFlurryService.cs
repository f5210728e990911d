/*
 * Initialises and starts sessions with an Android Context and an API key, ends a session with the
 * Context alone, and logs events by name.
 */
namespace JobDispatch.Client.Core.Services
{
    public interface IFlurryService
    {
        void Init(Android.Content.Context context, string apiKey);
        void LogEvent(string eventName);
        void OnStartSession(Android.Content.Context context, string apiKey);
        void OnEndSession(Android.Content.Context context);
    }
}
