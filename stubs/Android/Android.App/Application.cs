// Stand-in of android.app.Application (Mono.Android): the app's process-wide context, created first at boot.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public static Android.Content.Context Context => AndroidHost.Application;

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }
    }
}
