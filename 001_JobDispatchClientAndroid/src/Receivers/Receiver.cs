/*
 * Forwards broadcasts to the activity it was constructed with, choosing the callback from the
 * Constants key present in the intent extras. With a PreferencesActivity it handles only the
 * offline state and hiding the progress dialog. With a JobDispatchActivity it maps each key to an
 * On* callback. Built with the parameterless constructor, both activities are null and every
 * intent is ignored.
 */
using Android.Content;

namespace JobDispatch.Client.Android.Receivers
{
    using JobDispatch.Client.Android.Base;
    using JobDispatch.Client.Android.Infrastructure.Constants;
    using JobDispatch.Client.Android.Preferences;
    using JobDispatch.Client.Core.Services;

    [BroadcastReceiver]
    public sealed class Receiver : BroadcastReceiver
    {
        private readonly JobDispatchActivity _jobDispatchActivity;
        private readonly PreferencesActivity _preferencesActivity;

        public Receiver()
        {
            
        }

        public Receiver(JobDispatchActivity activity)
        {
            _jobDispatchActivity = activity; 
        }

        public Receiver(PreferencesActivity activity)
        {
            _preferencesActivity = activity; 
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Both branches ignore intents without extras.
            if (_preferencesActivity != null && intent.Extras != null) 
            {
                if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_CONNECTION_STATE_BROADCAST_IS_OFFLINE))
                {
                    bool isOffline = intent.GetBooleanExtra(Constants.JOB_DISPATCH_CONNECTION_STATE_BROADCAST_IS_OFFLINE, false);
                    _preferencesActivity.SetOfflineState(isOffline);
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_PROGRESSBAR_VISIBILITY))
                {
                    bool visible = intent.GetBooleanExtra(Constants.JOB_DISPATCH_PROGRESSBAR_VISIBILITY, false);
                    // For preferences only the hide case acts. A true value is ignored.
                    if (!visible)
                    {
                        _preferencesActivity.DismissProgressDialog();
                    }
                }
            }

            if (_jobDispatchActivity != null && intent.Extras != null)
            {
                if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_CONNECTION_STATE_BROADCAST_IS_OFFLINE))
                {
                    bool isOffline = intent.GetBooleanExtra(Constants.JOB_DISPATCH_CONNECTION_STATE_BROADCAST_IS_OFFLINE, false);
                    _jobDispatchActivity.SetOfflineState(isOffline);
                    // Going back online also calls OnUserAuthorized, after the offline state has
                    // been updated.
                    if (!isOffline)
                    {
                        _jobDispatchActivity.OnUserAuthorized();
                    }
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_CONNECTED))
                {
                    // If the id is missing, -1 is passed on.
                    int userId = (int)intent.GetLongExtra(Constants.JOB_DISPATCH_CONNECTED, -1);
                    _jobDispatchActivity.OnConnected(userId);
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_USER_UNAUTHORIZED))
                {
                    // A missing value defaults to 0 before the cast to UnauthorizedEnum.
                    int unauthorizedType = intent.GetIntExtra(Constants.JOB_DISPATCH_USER_UNAUTHORIZED, 0);
                    _jobDispatchActivity.OnUserUnauthorized((UnauthorizedEnum)unauthorizedType);
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_JOBS))
                {
                    _jobDispatchActivity.OnModifiedJobs();
                }
                // A second if-chain starts here, independent of the first. An intent carrying both
                // MODIFIED_JOBS and MODIFIED_JOBTEMPLATE calls OnModifiedJobs and then
                // OnModifiedJobTemplate. Within each chain only the first matching key in this
                // order runs.
                if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_JOBTEMPLATE))
                {
                    _jobDispatchActivity.OnModifiedJobTemplate();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_JOB_MESSAGES))
                {
                    _jobDispatchActivity.OnModifiedMessages();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_PROGRESSBAR_VISIBILITY))
                {
                    bool visible = intent.GetBooleanExtra(Constants.JOB_DISPATCH_PROGRESSBAR_VISIBILITY, false);
                    // Unlike the preferences branch, both true and false are passed on here.
                    _jobDispatchActivity.SetSynchronizingState(visible);
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_BARCODES))
                {
                    _jobDispatchActivity.OnModifiedBarcodes();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_USER_PROFILE_MODIFIED))
                {
                    _jobDispatchActivity.OnModifiedUserProfile();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_CUSTOMFIELDS))
                {
                    _jobDispatchActivity.OnModifiedCustomFields();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_GUIDEDROUTES))
                {
                    _jobDispatchActivity.OnModifiedGuidedRoutes();
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_OFFLINEJOB))
                {
                    // Each id is read from its own key, and a missing one becomes 0.
                    var offlineJobId = intent.GetLongExtra(Constants.JOB_DISPATCH_MODIFIED_OFFLINEJOBID, 0);
                    var jobId = intent.GetLongExtra(Constants.JOB_DISPATCH_MODIFIED_SERVERJOBID, 0);
                    _jobDispatchActivity.OnModifiedOfflineJob(offlineJobId, jobId);
                }
                else if (intent.Extras.ContainsKey(Constants.JOB_DISPATCH_MODIFIED_ADDRESS))
                {
                    _jobDispatchActivity.OnModifiedAddress();
                }
            }
        }
    }
}
