/*
 * Receives bind and unbind callbacks for the app service and reports them to the activity through
 * IsBounded and OnActivityBind or OnActivityUnbind.
 */
using Android.Content;
using Android.OS;
using JobDispatch.Client.Android.Base;


namespace JobDispatch.Client.Android.AppService
{
    public class JobDispatchAppServiceConnection : Java.Lang.Object, IServiceConnection
    {
        private readonly IJobDispatchBoundedActivity _activity;
        public JobDispatchAppServiceBinder Binder { get; private set; }

        public JobDispatchAppServiceConnection(IJobDispatchBoundedActivity activity)
        {
            _activity = activity;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // A binder of any other type is ignored and IsBounded stays unchanged. Binder is set
            // before OnActivityBind, so the callback can already use it.
            if (service is JobDispatchAppServiceBinder)
            {
                Binder = (JobDispatchAppServiceBinder)service;
                _activity.IsBounded = true;
                _activity.OnActivityBind();
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            _activity.IsBounded = false;
            _activity.OnActivityUnbind();
        }
    }
}
