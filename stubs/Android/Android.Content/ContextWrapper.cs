// Stand-in of android.content.ContextWrapper (Mono.Android): a context that hands its calls to a base context.
namespace Android.Content
{
    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        /// <summary>The context this one wraps; here the phone's own context unless one was given.</summary>
        public Context BaseContext { get; private set; } = Android.App.AndroidHost.SystemContext;
    }
}
