// Stand-in of android.app.Service (Mono.Android): started and bound by the stand-in phone (AndroidHost.Services);
// its lifecycle calls run on the UI thread, as on Android.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        /// <summary>
        /// Both arguments are ignored: no Java peer object exists here, whereas Mono.Android binds
        /// the service to the given Java reference.
        /// </summary>
        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public Application Application => AndroidHost.Application;

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual bool OnUnbind(Intent intent)
        {
            return false;
        }

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            AndroidHost.StopService(GetType());
        }
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }
}
